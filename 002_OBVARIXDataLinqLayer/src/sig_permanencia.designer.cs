#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_permanencia")]
	public class sig_permanencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqaeroporto;
		
		private string _prefixo;
		
		private System.DateTime _dthrinicio;
		
		private System.DateTime _dthrfim;
		
		private string _observacao;
		
		private char _tipopermanencia;
		
		private System.DateTime _dtoper;
		
		private decimal _nrvoo;
		
		private EntityRef<sig_aeronave> _sig_aeronave;
		
		private EntityRef<sig_aeroporto> _sig_aeroporto;
		
		public sig_permanencia()
		{
			this._sig_aeronave = default(EntityRef<sig_aeronave>);
			this._sig_aeroporto = default(EntityRef<sig_aeroporto>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporto", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqaeroporto
		{
			get
			{
				return this._seqaeroporto;
			}
			set
			{
				if ((this._seqaeroporto != value))
				{
					if (this._sig_aeroporto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqaeroporto = value;
					this.SendPropertyChanged("seqaeroporto");
				}
			}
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
					this.SendPropertyChanging();
					this._prefixo = value;
					this.SendPropertyChanged("prefixo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrinicio", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime dthrinicio
		{
			get
			{
				return this._dthrinicio;
			}
			set
			{
				if ((this._dthrinicio != value))
				{
					this.SendPropertyChanging();
					this._dthrinicio = value;
					this.SendPropertyChanged("dthrinicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrfim", DbType="DateTime NOT NULL")]
		public System.DateTime dthrfim
		{
			get
			{
				return this._dthrfim;
			}
			set
			{
				if ((this._dthrfim != value))
				{
					this.SendPropertyChanging();
					this._dthrfim = value;
					this.SendPropertyChanged("dthrfim");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacao", DbType="VarChar(200)")]
		public string observacao
		{
			get
			{
				return this._observacao;
			}
			set
			{
				if ((this._observacao != value))
				{
					this.SendPropertyChanging();
					this._observacao = value;
					this.SendPropertyChanged("observacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipopermanencia", DbType="Char(1) NOT NULL")]
		public char tipopermanencia
		{
			get
			{
				return this._tipopermanencia;
			}
			set
			{
				if ((this._tipopermanencia != value))
				{
					this.SendPropertyChanging();
					this._tipopermanencia = value;
					this.SendPropertyChanged("tipopermanencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtoper", DbType="DateTime NOT NULL")]
		public System.DateTime dtoper
		{
			get
			{
				return this._dtoper;
			}
			set
			{
				if ((this._dtoper != value))
				{
					this.SendPropertyChanging();
					this._dtoper = value;
					this.SendPropertyChanged("dtoper");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nrvoo", DbType="Decimal(4,0) NOT NULL")]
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
					this.SendPropertyChanging();
					this._nrvoo = value;
					this.SendPropertyChanged("nrvoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_permanencia", Storage="_sig_aeronave", ThisKey="prefixo", OtherKey="prefixo", IsForeignKey=true)]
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
						previousValue.sig_permanencias = null;
					}
					this._sig_aeronave.Entity = value;
					if ((value != null))
					{
						value.sig_permanencias = this;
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_permanencia", Storage="_sig_aeroporto", ThisKey="seqaeroporto", OtherKey="seqaeroporto", IsForeignKey=true)]
		public sig_aeroporto sig_aeroporto
		{
			get
			{
				return this._sig_aeroporto.Entity;
			}
			set
			{
				sig_aeroporto previousValue = this._sig_aeroporto.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeroporto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeroporto.Entity = null;
						previousValue.sig_permanencias = null;
					}
					this._sig_aeroporto.Entity = value;
					if ((value != null))
					{
						value.sig_permanencias = this;
						this._seqaeroporto = value.seqaeroporto;
					}
					else
					{
						this._seqaeroporto = default(decimal);
					}
					this.SendPropertyChanged("sig_aeroporto");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_funcaobordo")]
	public class sig_funcaobordo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _codfuncaobordo;
		
		private char _codredfuncaobordo;
		
		private string _descrfuncaobordo;
		
		private char _flghora;
		
		public sig_funcaobordo()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncaobordo", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuncaobordo
		{
			get
			{
				return this._codfuncaobordo;
			}
			set
			{
				if ((this._codfuncaobordo != value))
				{
					this.SendPropertyChanging();
					this._codfuncaobordo = value;
					this.SendPropertyChanged("codfuncaobordo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codredfuncaobordo", DbType="Char(1) NOT NULL")]
		public char codredfuncaobordo
		{
			get
			{
				return this._codredfuncaobordo;
			}
			set
			{
				if ((this._codredfuncaobordo != value))
				{
					this.SendPropertyChanging();
					this._codredfuncaobordo = value;
					this.SendPropertyChanged("codredfuncaobordo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrfuncaobordo", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string descrfuncaobordo
		{
			get
			{
				return this._descrfuncaobordo;
			}
			set
			{
				if ((this._descrfuncaobordo != value))
				{
					this.SendPropertyChanging();
					this._descrfuncaobordo = value;
					this.SendPropertyChanged("descrfuncaobordo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flghora", DbType="Char(1) NOT NULL")]
		public char flghora
		{
			get
			{
				return this._flghora;
			}
			set
			{
				if ((this._flghora != value))
				{
					this.SendPropertyChanging();
					this._flghora = value;
					this.SendPropertyChanged("flghora");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechodispatchporao")]
	public class sig_diariotrechodispatchporao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private decimal _porao1;
		
		private decimal _porao2;
		
		private decimal _porao3;
		
		private decimal _porao4;
		
		private System.Nullable<System.DateTime> _dthrdispatch;
		
		private System.Nullable<decimal> _seqaeroporig;
		
		private System.Nullable<decimal> _porao5;
		
		private System.Nullable<decimal> _porao6;
		
		public sig_diariotrechodispatchporao()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao1", DbType="Decimal(6,0) NOT NULL")]
		public decimal porao1
		{
			get
			{
				return this._porao1;
			}
			set
			{
				if ((this._porao1 != value))
				{
					this.SendPropertyChanging();
					this._porao1 = value;
					this.SendPropertyChanged("porao1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao2", DbType="Decimal(6,0) NOT NULL")]
		public decimal porao2
		{
			get
			{
				return this._porao2;
			}
			set
			{
				if ((this._porao2 != value))
				{
					this.SendPropertyChanging();
					this._porao2 = value;
					this.SendPropertyChanged("porao2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao3", DbType="Decimal(6,0) NOT NULL")]
		public decimal porao3
		{
			get
			{
				return this._porao3;
			}
			set
			{
				if ((this._porao3 != value))
				{
					this.SendPropertyChanging();
					this._porao3 = value;
					this.SendPropertyChanged("porao3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao4", DbType="Decimal(6,0) NOT NULL")]
		public decimal porao4
		{
			get
			{
				return this._porao4;
			}
			set
			{
				if ((this._porao4 != value))
				{
					this.SendPropertyChanging();
					this._porao4 = value;
					this.SendPropertyChanged("porao4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrdispatch", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthrdispatch
		{
			get
			{
				return this._dthrdispatch;
			}
			set
			{
				if ((this._dthrdispatch != value))
				{
					this.SendPropertyChanging();
					this._dthrdispatch = value;
					this.SendPropertyChanged("dthrdispatch");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporig", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqaeroporig
		{
			get
			{
				return this._seqaeroporig;
			}
			set
			{
				if ((this._seqaeroporig != value))
				{
					this.SendPropertyChanging();
					this._seqaeroporig = value;
					this.SendPropertyChanged("seqaeroporig");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao5", DbType="Decimal(6,0) NOT NULL")]
		public System.Nullable<decimal> porao5
		{
			get
			{
				return this._porao5;
			}
			set
			{
				if ((this._porao5 != value))
				{
					this.SendPropertyChanging();
					this._porao5 = value;
					this.SendPropertyChanged("porao5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao6", DbType="Decimal(6,0) NOT NULL")]
		public System.Nullable<decimal> porao6
		{
			get
			{
				return this._porao6;
			}
			set
			{
				if ((this._porao6 != value))
				{
					this.SendPropertyChanging();
					this._porao6 = value;
					this.SendPropertyChanged("porao6");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechodispatchsecao")]
	public class sig_diariotrechodispatchsecao : INotifyPropertyChanging, INotifyPropertyChanged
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
		
		private System.Nullable<decimal> _seqaeroporig;
		
		public sig_diariotrechodispatchsecao()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporig", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqaeroporig
		{
			get
			{
				return this._seqaeroporig;
			}
			set
			{
				if ((this._seqaeroporig != value))
				{
					this.SendPropertyChanging();
					this._seqaeroporig = value;
					this.SendPropertyChanged("seqaeroporig");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_justificativa")]
	public class sig_justificativa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _idjustificativa;
		
		private string _codarearesp;
		
		private char _tipojustificativa;
		
		private string _descrjustificativa;
		
		private char _flgpenalizapon;
		
		private char _flgpenalizareg;
		
		private EntitySet<sig_justifinterna> _sig_justifinternas;
		
		public sig_justificativa()
		{
			this._sig_justifinternas = new EntitySet<sig_justifinterna>(new Action<sig_justifinterna>(this.attach_sig_justifinternas), new Action<sig_justifinterna>(this.detach_sig_justifinternas));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustificativa", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string idjustificativa
		{
			get
			{
				return this._idjustificativa;
			}
			set
			{
				if ((this._idjustificativa != value))
				{
					this.SendPropertyChanging();
					this._idjustificativa = value;
					this.SendPropertyChanged("idjustificativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codarearesp", DbType="Char(3)")]
		public string codarearesp
		{
			get
			{
				return this._codarearesp;
			}
			set
			{
				if ((this._codarearesp != value))
				{
					this.SendPropertyChanging();
					this._codarearesp = value;
					this.SendPropertyChanged("codarearesp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipojustificativa", DbType="Char(1) NOT NULL")]
		public char tipojustificativa
		{
			get
			{
				return this._tipojustificativa;
			}
			set
			{
				if ((this._tipojustificativa != value))
				{
					this.SendPropertyChanging();
					this._tipojustificativa = value;
					this.SendPropertyChanged("tipojustificativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrjustificativa", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string descrjustificativa
		{
			get
			{
				return this._descrjustificativa;
			}
			set
			{
				if ((this._descrjustificativa != value))
				{
					this.SendPropertyChanging();
					this._descrjustificativa = value;
					this.SendPropertyChanged("descrjustificativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpenalizapon", DbType="Char(1) NOT NULL")]
		public char flgpenalizapon
		{
			get
			{
				return this._flgpenalizapon;
			}
			set
			{
				if ((this._flgpenalizapon != value))
				{
					this.SendPropertyChanging();
					this._flgpenalizapon = value;
					this.SendPropertyChanged("flgpenalizapon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpenalizareg", DbType="Char(1) NOT NULL")]
		public char flgpenalizareg
		{
			get
			{
				return this._flgpenalizareg;
			}
			set
			{
				if ((this._flgpenalizareg != value))
				{
					this.SendPropertyChanging();
					this._flgpenalizareg = value;
					this.SendPropertyChanged("flgpenalizareg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_justificativa_sig_justifinterna", Storage="_sig_justifinternas", ThisKey="idjustificativa", OtherKey="idjustificativa")]
		public EntitySet<sig_justifinterna> sig_justifinternas
		{
			get
			{
				return this._sig_justifinternas;
			}
			set
			{
				this._sig_justifinternas.Assign(value);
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
		
		private void attach_sig_justifinternas(sig_justifinterna entity)
		{
			this.SendPropertyChanging();
			entity.sig_justificativa = this;
		}
		
		private void detach_sig_justifinternas(sig_justifinterna entity)
		{
			this.SendPropertyChanging();
			entity.sig_justificativa = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_justifinterna")]
	public class sig_justifinterna : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _idjustifinterna;
		
		private string _codarearesp;
		
		private string _idjustificativa;
		
		private string _descrjustifinterna;
		
		private System.Nullable<decimal> _idjustifiata;
		
		private char _flgbloqueado;
		
		private string _idjustifiatacod;
		
		private EntityRef<sig_justificativa> _sig_justificativa;
		
		public sig_justifinterna()
		{
			this._sig_justificativa = default(EntityRef<sig_justificativa>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifinterna", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string idjustifinterna
		{
			get
			{
				return this._idjustifinterna;
			}
			set
			{
				if ((this._idjustifinterna != value))
				{
					this.SendPropertyChanging();
					this._idjustifinterna = value;
					this.SendPropertyChanged("idjustifinterna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codarearesp", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string codarearesp
		{
			get
			{
				return this._codarearesp;
			}
			set
			{
				if ((this._codarearesp != value))
				{
					this.SendPropertyChanging();
					this._codarearesp = value;
					this.SendPropertyChanged("codarearesp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustificativa", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string idjustificativa
		{
			get
			{
				return this._idjustificativa;
			}
			set
			{
				if ((this._idjustificativa != value))
				{
					if (this._sig_justificativa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idjustificativa = value;
					this.SendPropertyChanged("idjustificativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrjustifinterna", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string descrjustifinterna
		{
			get
			{
				return this._descrjustifinterna;
			}
			set
			{
				if ((this._descrjustifinterna != value))
				{
					this.SendPropertyChanging();
					this._descrjustifinterna = value;
					this.SendPropertyChanged("descrjustifinterna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifiata", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> idjustifiata
		{
			get
			{
				return this._idjustifiata;
			}
			set
			{
				if ((this._idjustifiata != value))
				{
					this.SendPropertyChanging();
					this._idjustifiata = value;
					this.SendPropertyChanged("idjustifiata");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgbloqueado", DbType="Char(1) NOT NULL")]
		public char flgbloqueado
		{
			get
			{
				return this._flgbloqueado;
			}
			set
			{
				if ((this._flgbloqueado != value))
				{
					this.SendPropertyChanging();
					this._flgbloqueado = value;
					this.SendPropertyChanged("flgbloqueado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifiatacod", DbType="Char(2)")]
		public string idjustifiatacod
		{
			get
			{
				return this._idjustifiatacod;
			}
			set
			{
				if ((this._idjustifiatacod != value))
				{
					this.SendPropertyChanging();
					this._idjustifiatacod = value;
					this.SendPropertyChanged("idjustifiatacod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_justificativa_sig_justifinterna", Storage="_sig_justificativa", ThisKey="idjustificativa", OtherKey="idjustificativa", IsForeignKey=true)]
		public sig_justificativa sig_justificativa
		{
			get
			{
				return this._sig_justificativa.Entity;
			}
			set
			{
				sig_justificativa previousValue = this._sig_justificativa.Entity;
				if (((previousValue != value) 
							|| (this._sig_justificativa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_justificativa.Entity = null;
						previousValue.sig_justifinternas.Remove(this);
					}
					this._sig_justificativa.Entity = value;
					if ((value != null))
					{
						value.sig_justifinternas.Add(this);
						this._idjustificativa = value.idjustificativa;
					}
					else
					{
						this._idjustificativa = default(string);
					}
					this.SendPropertyChanged("sig_justificativa");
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
