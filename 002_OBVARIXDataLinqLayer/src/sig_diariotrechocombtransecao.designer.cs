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
	/// relacionamento entre transechos e combinadas aos quais o passageiro esteja relacioando. @Many-To-Many:@
	/// quando em trechos volta do roundtrip, aos quais é uma combinada aos que
	/// pertence.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechocombtransecao")]
	public partial class sig_diariotrechocombtransecao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private decimal _seqcombinada;
		
		private decimal _seqaeropdest;
		
		private decimal _nrvoo;
		
		private decimal _secao;
		
		private decimal _paxadt;
		
		private decimal _paxchd;
		
		private decimal _paxinf;
		
		private decimal _paxpad;
		
		private EntityRef<sig_diariotrechocombsecao> _sig_diariotrechocombsecao;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnseqvoodiaChanging(decimal value);
    partial void OnseqvoodiaChanged();
    partial void OnseqtrechoChanging(decimal value);
    partial void OnseqtrechoChanged();
    partial void OnseqcombinadaChanging(decimal value);
    partial void OnseqcombinadaChanged();
    partial void OnseqaeropdestChanging(decimal value);
    partial void OnseqaeropdestChanged();
    partial void OnnrvooChanging(decimal value);
    partial void OnnrvooChanged();
    partial void OnsecaoChanging(decimal value);
    partial void OnsecaoChanged();
    partial void OnpaxadtChanging(decimal value);
    partial void OnpaxadtChanged();
    partial void OnpaxchdChanging(decimal value);
    partial void OnpaxchdChanged();
    partial void OnpaxinfChanging(decimal value);
    partial void OnpaxinfChanged();
    partial void OnpaxpadChanging(decimal value);
    partial void OnpaxpadChanged();
    #endregion
		
		public sig_diariotrechocombtransecao()
		{
			this._sig_diariotrechocombsecao = default(EntityRef<sig_diariotrechocombsecao>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvoodia", DbType="Decimal(10,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqvoodia
		{
			get
			{
				return this._seqvoodia;
			}
			set
			{
				if ((this._seqvoodia != value))
				{
					if (this._sig_diariotrechocombsecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnseqvoodiaChanging(value);
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
					this.OnseqvoodiaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqtrecho", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqtrecho
		{
			get
			{
				return this._seqtrecho;
			}
			set
			{
				if ((this._seqtrecho != value))
				{
					if (this._sig_diariotrechocombsecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnseqtrechoChanging(value);
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
					this.OnseqtrechoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqcombinada", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqcombinada
		{
			get
			{
				return this._seqcombinada;
			}
			set
			{
				if ((this._seqcombinada != value))
				{
					if (this._sig_diariotrechocombsecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnseqcombinadaChanging(value);
					this.SendPropertyChanging();
					this._seqcombinada = value;
					this.SendPropertyChanged("seqcombinada");
					this.OnseqcombinadaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropdest", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqaeropdest
		{
			get
			{
				return this._seqaeropdest;
			}
			set
			{
				if ((this._seqaeropdest != value))
				{
					this.OnseqaeropdestChanging(value);
					this.SendPropertyChanging();
					this._seqaeropdest = value;
					this.SendPropertyChanged("seqaeropdest");
					this.OnseqaeropdestChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nrvoo", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal nrvoo
		{
			get
			{
				return this._nrvoo;
			}
			set
			{
				if ((this._nrvoo != value))
				{
					this.OnnrvooChanging(value);
					this.SendPropertyChanging();
					this._nrvoo = value;
					this.SendPropertyChanged("nrvoo");
					this.OnnrvooChanged();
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
					if (this._sig_diariotrechocombsecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnsecaoChanging(value);
					this.SendPropertyChanging();
					this._secao = value;
					this.SendPropertyChanged("secao");
					this.OnsecaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxadt", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxadt
		{
			get
			{
				return this._paxadt;
			}
			set
			{
				if ((this._paxadt != value))
				{
					this.OnpaxadtChanging(value);
					this.SendPropertyChanging();
					this._paxadt = value;
					this.SendPropertyChanged("paxadt");
					this.OnpaxadtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxchd", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxchd
		{
			get
			{
				return this._paxchd;
			}
			set
			{
				if ((this._paxchd != value))
				{
					this.OnpaxchdChanging(value);
					this.SendPropertyChanging();
					this._paxchd = value;
					this.SendPropertyChanged("paxchd");
					this.OnpaxchdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxinf", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxinf
		{
			get
			{
				return this._paxinf;
			}
			set
			{
				if ((this._paxinf != value))
				{
					this.OnpaxinfChanging(value);
					this.SendPropertyChanging();
					this._paxinf = value;
					this.SendPropertyChanged("paxinf");
					this.OnpaxinfChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxpad", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxpad
		{
			get
			{
				return this._paxpad;
			}
			set
			{
				if ((this._paxpad != value))
				{
					this.OnpaxpadChanging(value);
					this.SendPropertyChanging();
					this._paxpad = value;
					this.SendPropertyChanged("paxpad");
					this.OnpaxpadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechocombsecao_sig_diariotrechocombtransecao", Storage="_sig_diariotrechocombsecao", ThisKey="seqvoodia,seqtrecho,seqcombinada,secao", OtherKey="seqvoodia,seqtrecho,seqcombinada,secao", IsForeignKey=true)]
		public sig_diariotrechocombsecao sig_diariotrechocombsecao
		{
			get
			{
				return this._sig_diariotrechocombsecao.Entity;
			}
			set
			{
				sig_diariotrechocombsecao previousValue = this._sig_diariotrechocombsecao.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechocombsecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechocombsecao.Entity = null;
						previousValue.sig_diariotrechocombtransecaos = null;
					}
					this._sig_diariotrechocombsecao.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombtransecaos = this;
						this._seqvoodia = value.seqvoodia;
						this._seqtrecho = value.seqtrecho;
						this._seqcombinada = value.seqcombinada;
						this._secao = value.secao;
					}
					else
					{
						this._seqvoodia = default(decimal);
						this._seqtrecho = default(decimal);
						this._seqcombinada = default(decimal);
						this._secao = default(decimal);
					}
					this.SendPropertyChanged("sig_diariotrechocombsecao");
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
