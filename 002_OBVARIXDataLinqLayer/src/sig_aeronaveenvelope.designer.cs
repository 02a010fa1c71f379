#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Tabela que contem os envelopes com o tipo de aeronave
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_aeronaveenvelope")]
	public partial class sig_aeronaveenvelope : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _prefixo;
		
		private string _envelope;
		
		private decimal _ordem;
		
		private decimal _valorcg;
		
		private decimal _peso;
		
		private EntityRef<sig_aeronave> _sig_aeronave;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnprefixoChanging(string value);
    partial void OnprefixoChanged();
    partial void OnenvelopeChanging(string value);
    partial void OnenvelopeChanged();
    partial void OnordemChanging(decimal value);
    partial void OnordemChanged();
    partial void OnvalorcgChanging(decimal value);
    partial void OnvalorcgChanged();
    partial void OnpesoChanging(decimal value);
    partial void OnpesoChanged();
    #endregion
		
		public sig_aeronaveenvelope()
		{
			this._sig_aeronave = default(EntityRef<sig_aeronave>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prefixo", DbType="VarChar(6) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string prefixo
		{
			get
			{
				return this._prefixo;
			}
			set
			{
				if ((this._prefixo != value))
				{
					if (this._sig_aeronave.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnprefixoChanging(value);
					this.SendPropertyChanging();
					this._prefixo = value;
					this.SendPropertyChanged("prefixo");
					this.OnprefixoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_envelope", DbType="VarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string envelope
		{
			get
			{
				return this._envelope;
			}
			set
			{
				if ((this._envelope != value))
				{
					this.OnenvelopeChanging(value);
					this.SendPropertyChanging();
					this._envelope = value;
					this.SendPropertyChanged("envelope");
					this.OnenvelopeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordem", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal ordem
		{
			get
			{
				return this._ordem;
			}
			set
			{
				if ((this._ordem != value))
				{
					this.OnordemChanging(value);
					this.SendPropertyChanging();
					this._ordem = value;
					this.SendPropertyChanged("ordem");
					this.OnordemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valorcg", DbType="Decimal(8,4) NOT NULL")]
		public decimal valorcg
		{
			get
			{
				return this._valorcg;
			}
			set
			{
				if ((this._valorcg != value))
				{
					this.OnvalorcgChanging(value);
					this.SendPropertyChanging();
					this._valorcg = value;
					this.SendPropertyChanged("valorcg");
					this.OnvalorcgChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="Decimal(6,0) NOT NULL")]
		public decimal peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this.OnpesoChanging(value);
					this.SendPropertyChanging();
					this._peso = value;
					this.SendPropertyChanged("peso");
					this.OnpesoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_aeronaveenvelope", Storage="_sig_aeronave", ThisKey="prefixo", OtherKey="prefixo", IsForeignKey=true)]
		public sig_aeronave sig_aeronave
		{
			get
			{
				return this._sig_aeronave.Entity;
			}
			set
			{
				sig_aeronave previousValue = this._sig_aeronave.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeronave.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeronave.Entity = null;
						previousValue.sig_aeronaveenvelopes = null;
					}
					this._sig_aeronave.Entity = value;
					if ((value != null))
					{
						value.sig_aeronaveenvelopes = this;
						this._prefixo = value.prefixo;
					}
					else
					{
						this._prefixo = default(string);
					}
					this.SendPropertyChanged("sig_aeronave");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
