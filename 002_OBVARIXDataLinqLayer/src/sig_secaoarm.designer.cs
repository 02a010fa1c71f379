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
	/// Braço da seção em relação ao nariz da aeronave
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_secaoarm")]
	public partial class sig_secaoarm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _prefixo;
		
		private decimal _secao;
		
		private decimal _arm;
		
		private decimal _capac_pax;
		
		private EntityRef<sig_aeronave> _sig_aeronave;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnprefixoChanging(string value);
    partial void OnprefixoChanged();
    partial void OnsecaoChanging(decimal value);
    partial void OnsecaoChanged();
    partial void OnarmChanging(decimal value);
    partial void OnarmChanged();
    partial void Oncapac_paxChanging(decimal value);
    partial void Oncapac_paxChanged();
    #endregion
		
		public sig_secaoarm()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_secao", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal secao
		{
			get
			{
				return this._secao;
			}
			set
			{
				if ((this._secao != value))
				{
					this.OnsecaoChanging(value);
					this.SendPropertyChanging();
					this._secao = value;
					this.SendPropertyChanged("secao");
					this.OnsecaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arm", DbType="Decimal(8,4) NOT NULL")]
		public decimal arm
		{
			get
			{
				return this._arm;
			}
			set
			{
				if ((this._arm != value))
				{
					this.OnarmChanging(value);
					this.SendPropertyChanging();
					this._arm = value;
					this.SendPropertyChanged("arm");
					this.OnarmChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_capac_pax", DbType="Decimal(4,0) NOT NULL")]
		public decimal capac_pax
		{
			get
			{
				return this._capac_pax;
			}
			set
			{
				if ((this._capac_pax != value))
				{
					this.Oncapac_paxChanging(value);
					this.SendPropertyChanging();
					this._capac_pax = value;
					this.SendPropertyChanged("capac_pax");
					this.Oncapac_paxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_secaoarm", Storage="_sig_aeronave", ThisKey="prefixo", OtherKey="prefixo", IsForeignKey=true)]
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
						previousValue.sig_secaoarms = null;
					}
					this._sig_aeronave.Entity = value;
					if ((value != null))
					{
						value.sig_secaoarms = this;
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
