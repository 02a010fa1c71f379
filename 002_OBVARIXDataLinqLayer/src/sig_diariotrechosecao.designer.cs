#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechosecao")]
	public class sig_diariotrechosecao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private decimal _secao;
		
		private decimal _paxadt;
		
		private decimal _paxchd;
		
		private decimal _paxinf;
		
		private decimal _paxpad;
		
		private decimal _paxdhc;
		
		private decimal _paxcs;
		
		private decimal _paxcsres;
		
		private EntityRef<sig_diariotrechocombsecao> _sig_diariotrechocombsecaos;
		
		private EntityRef<sig_diariovoo> _sig_diariovoo;

		public sig_diariotrechosecao()
		{
			this._sig_diariotrechocombsecaos = default(EntityRef<sig_diariotrechocombsecao>);
			this._sig_diariovoo = default(EntityRef<sig_diariovoo>);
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
					if (this._sig_diariovoo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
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
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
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
					this.SendPropertyChanging();
					this._secao = value;
					this.SendPropertyChanged("secao");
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
					this.SendPropertyChanging();
					this._paxadt = value;
					this.SendPropertyChanged("paxadt");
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
					this.SendPropertyChanging();
					this._paxchd = value;
					this.SendPropertyChanged("paxchd");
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
					this.SendPropertyChanging();
					this._paxinf = value;
					this.SendPropertyChanged("paxinf");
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
					this.SendPropertyChanging();
					this._paxpad = value;
					this.SendPropertyChanged("paxpad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxdhc", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxdhc
		{
			get
			{
				return this._paxdhc;
			}
			set
			{
				if ((this._paxdhc != value))
				{
					this.SendPropertyChanging();
					this._paxdhc = value;
					this.SendPropertyChanged("paxdhc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxcs", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxcs
		{
			get
			{
				return this._paxcs;
			}
			set
			{
				if ((this._paxcs != value))
				{
					this.SendPropertyChanging();
					this._paxcs = value;
					this.SendPropertyChanged("paxcs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxcsres", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxcsres
		{
			get
			{
				return this._paxcsres;
			}
			set
			{
				if ((this._paxcsres != value))
				{
					this.SendPropertyChanging();
					this._paxcsres = value;
					this.SendPropertyChanged("paxcsres");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechosecao_sig_diariotrechocombsecao", Storage="_sig_diariotrechocombsecaos", ThisKey="seqvoodia,seqtrecho,secao", OtherKey="seqvoodia,seqtrecho,secao", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrechocombsecao sig_diariotrechocombsecaos
		{
			get
			{
				return this._sig_diariotrechocombsecaos.Entity;
			}
			set
			{
				sig_diariotrechocombsecao previousValue = this._sig_diariotrechocombsecaos.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechocombsecaos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechocombsecaos.Entity = null;
						previousValue.sig_diariotrechosecao = null;
					}
					this._sig_diariotrechocombsecaos.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechosecao = this;
					}
					this.SendPropertyChanged("sig_diariotrechocombsecaos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrechosecao", Storage="_sig_diariovoo", ThisKey="seqvoodia", OtherKey="seqvoodia", IsForeignKey=true)]
		public sig_diariovoo sig_diariovoo
		{
			get
			{
				return this._sig_diariovoo.Entity;
			}
			set
			{
				sig_diariovoo previousValue = this._sig_diariovoo.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariovoo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariovoo.Entity = null;
						previousValue.sig_diariotrechosecaos = null;
					}
					this._sig_diariovoo.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechosecaos = this;
						this._seqvoodia = value.seqvoodia;
					}
					else
					{
						this._seqvoodia = default(decimal);
					}
					this.SendPropertyChanged("sig_diariovoo");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechocombsecao")]
	public class sig_diariotrechocombsecao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private decimal _seqcombinada;
		
		private decimal _secao;
		
		private decimal _paxadt;
		
		private decimal _paxchd;
		
		private decimal _paxinf;
		
		private decimal _paxadttrc;
		
		private decimal _paxchdtrc;
		
		private decimal _paxinftrc;
		
		private decimal _paxpad;
		
		private decimal _paxdhc;
		
		private decimal _paxadttran;
		
		private decimal _paxchdtran;
		
		private decimal _paxinftran;
		
		private decimal _paxcs;
		
		private decimal _paxcsres;
		
		private decimal _paxpadtran;
		
		private EntityRef<sig_diariotrechocombtransecao> _sig_diariotrechocombtransecaos;
		
		private EntityRef<sig_diariovoo> _sig_diariovoo;
		
		private EntityRef<sig_diariotrechosecao> _sig_diariotrechosecao;

		public sig_diariotrechocombsecao()
		{
			this._sig_diariotrechocombtransecaos = default(EntityRef<sig_diariotrechocombtransecao>);
			this._sig_diariovoo = default(EntityRef<sig_diariovoo>);
			this._sig_diariotrechosecao = default(EntityRef<sig_diariotrechosecao>);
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
					if (this._sig_diariovoo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					if (this._sig_diariotrechosecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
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
					if (this._sig_diariotrechosecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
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
					this.SendPropertyChanging();
					this._seqcombinada = value;
					this.SendPropertyChanged("seqcombinada");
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
					if (this._sig_diariotrechosecao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._secao = value;
					this.SendPropertyChanged("secao");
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
					this.SendPropertyChanging();
					this._paxadt = value;
					this.SendPropertyChanged("paxadt");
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
					this.SendPropertyChanging();
					this._paxchd = value;
					this.SendPropertyChanged("paxchd");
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
					this.SendPropertyChanging();
					this._paxinf = value;
					this.SendPropertyChanged("paxinf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxadttrc", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxadttrc
		{
			get
			{
				return this._paxadttrc;
			}
			set
			{
				if ((this._paxadttrc != value))
				{
					this.SendPropertyChanging();
					this._paxadttrc = value;
					this.SendPropertyChanged("paxadttrc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxchdtrc", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxchdtrc
		{
			get
			{
				return this._paxchdtrc;
			}
			set
			{
				if ((this._paxchdtrc != value))
				{
					this.SendPropertyChanging();
					this._paxchdtrc = value;
					this.SendPropertyChanged("paxchdtrc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxinftrc", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxinftrc
		{
			get
			{
				return this._paxinftrc;
			}
			set
			{
				if ((this._paxinftrc != value))
				{
					this.SendPropertyChanging();
					this._paxinftrc = value;
					this.SendPropertyChanged("paxinftrc");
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
					this.SendPropertyChanging();
					this._paxpad = value;
					this.SendPropertyChanged("paxpad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxdhc", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxdhc
		{
			get
			{
				return this._paxdhc;
			}
			set
			{
				if ((this._paxdhc != value))
				{
					this.SendPropertyChanging();
					this._paxdhc = value;
					this.SendPropertyChanged("paxdhc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxadttran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxadttran
		{
			get
			{
				return this._paxadttran;
			}
			set
			{
				if ((this._paxadttran != value))
				{
					this.SendPropertyChanging();
					this._paxadttran = value;
					this.SendPropertyChanged("paxadttran");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxchdtran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxchdtran
		{
			get
			{
				return this._paxchdtran;
			}
			set
			{
				if ((this._paxchdtran != value))
				{
					this.SendPropertyChanging();
					this._paxchdtran = value;
					this.SendPropertyChanged("paxchdtran");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxinftran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxinftran
		{
			get
			{
				return this._paxinftran;
			}
			set
			{
				if ((this._paxinftran != value))
				{
					this.SendPropertyChanging();
					this._paxinftran = value;
					this.SendPropertyChanged("paxinftran");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxcs", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxcs
		{
			get
			{
				return this._paxcs;
			}
			set
			{
				if ((this._paxcs != value))
				{
					this.SendPropertyChanging();
					this._paxcs = value;
					this.SendPropertyChanged("paxcs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxcsres", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxcsres
		{
			get
			{
				return this._paxcsres;
			}
			set
			{
				if ((this._paxcsres != value))
				{
					this.SendPropertyChanging();
					this._paxcsres = value;
					this.SendPropertyChanged("paxcsres");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxpadtran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxpadtran
		{
			get
			{
				return this._paxpadtran;
			}
			set
			{
				if ((this._paxpadtran != value))
				{
					this.SendPropertyChanging();
					this._paxpadtran = value;
					this.SendPropertyChanged("paxpadtran");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechocombsecao_sig_diariotrechocombtransecao", Storage="_sig_diariotrechocombtransecaos", ThisKey="seqvoodia,seqtrecho,seqcombinada,secao", OtherKey="seqvoodia,seqtrecho,seqcombinada,secao", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrechocombtransecao sig_diariotrechocombtransecaos
		{
			get
			{
				return this._sig_diariotrechocombtransecaos.Entity;
			}
			set
			{
				sig_diariotrechocombtransecao previousValue = this._sig_diariotrechocombtransecaos.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechocombtransecaos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechocombtransecaos.Entity = null;
						previousValue.sig_diariotrechocombsecao = null;
					}
					this._sig_diariotrechocombtransecaos.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombsecao = this;
					}
					this.SendPropertyChanged("sig_diariotrechocombtransecaos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrechocombsecao", Storage="_sig_diariovoo", ThisKey="seqvoodia", OtherKey="seqvoodia", IsForeignKey=true)]
		public sig_diariovoo sig_diariovoo
		{
			get
			{
				return this._sig_diariovoo.Entity;
			}
			set
			{
				sig_diariovoo previousValue = this._sig_diariovoo.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariovoo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariovoo.Entity = null;
						previousValue.sig_diariotrechocombsecaos = null;
					}
					this._sig_diariovoo.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombsecaos = this;
						this._seqvoodia = value.seqvoodia;
					}
					else
					{
						this._seqvoodia = default(decimal);
					}
					this.SendPropertyChanged("sig_diariovoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechosecao_sig_diariotrechocombsecao", Storage="_sig_diariotrechosecao", ThisKey="seqvoodia,seqtrecho,secao", OtherKey="seqvoodia,seqtrecho,secao", IsForeignKey=true)]
		public sig_diariotrechosecao sig_diariotrechosecao
		{
			get
			{
				return this._sig_diariotrechosecao.Entity;
			}
			set
			{
				sig_diariotrechosecao previousValue = this._sig_diariotrechosecao.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechosecao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechosecao.Entity = null;
						previousValue.sig_diariotrechocombsecaos = null;
					}
					this._sig_diariotrechosecao.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombsecaos = this;
						this._seqvoodia = value.seqvoodia;
						this._seqtrecho = value.seqtrecho;
						this._secao = value.secao;
					}
					else
					{
						this._seqvoodia = default(decimal);
						this._seqtrecho = default(decimal);
						this._secao = default(decimal);
					}
					this.SendPropertyChanged("sig_diariotrechosecao");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_auditoria")]
	public class sig_auditoria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqauditoria;
		
		private string _nometabela;
		
		private System.DateTime _dthralteracao;
		
		private decimal _sequsuario;
		
		private char _dominio;
		
		private string _comando;
		
		private string _descricao;

		public sig_auditoria()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqauditoria", DbType="Decimal(10,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqauditoria
		{
			get
			{
				return this._seqauditoria;
			}
			set
			{
				if ((this._seqauditoria != value))
				{
					this.SendPropertyChanging();
					this._seqauditoria = value;
					this.SendPropertyChanged("seqauditoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nometabela", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string nometabela
		{
			get
			{
				return this._nometabela;
			}
			set
			{
				if ((this._nometabela != value))
				{
					this.SendPropertyChanging();
					this._nometabela = value;
					this.SendPropertyChanged("nometabela");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthralteracao", DbType="DateTime NOT NULL")]
		public System.DateTime dthralteracao
		{
			get
			{
				return this._dthralteracao;
			}
			set
			{
				if ((this._dthralteracao != value))
				{
					this.SendPropertyChanging();
					this._dthralteracao = value;
					this.SendPropertyChanged("dthralteracao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuario", DbType="Decimal(5,0) NOT NULL")]
		public decimal sequsuario
		{
			get
			{
				return this._sequsuario;
			}
			set
			{
				if ((this._sequsuario != value))
				{
					this.SendPropertyChanging();
					this._sequsuario = value;
					this.SendPropertyChanged("sequsuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dominio", DbType="Char(1) NOT NULL")]
		public char dominio
		{
			get
			{
				return this._dominio;
			}
			set
			{
				if ((this._dominio != value))
				{
					this.SendPropertyChanging();
					this._dominio = value;
					this.SendPropertyChanged("dominio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comando", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string comando
		{
			get
			{
				return this._comando;
			}
			set
			{
				if ((this._comando != value))
				{
					this.SendPropertyChanging();
					this._comando = value;
					this.SendPropertyChanged("comando");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descricao", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string descricao
		{
			get
			{
				return this._descricao;
			}
			set
			{
				if ((this._descricao != value))
				{
					this.SendPropertyChanging();
					this._descricao = value;
					this.SendPropertyChanged("descricao");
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
