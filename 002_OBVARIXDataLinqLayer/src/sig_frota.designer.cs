#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_frota")]
	public partial class sig_frota : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqfrota;
		
		private string _codfrota;
		
		private decimal _velocmedia;
		
		private decimal _capac_pax;
		
		private decimal _capac_carga;
		
		private decimal _combustivel;
		
		private decimal _capac_pax_max;
		
		private decimal _corfrota;
		
		private decimal _qtdacftmnt;
		
		private string _codfrotaiata;
		
		private char _flgfrotaempresa;
		
		private System.Nullable<decimal> _kmsav;
		
		private System.Nullable<decimal> _kmres;
		
		private System.Nullable<decimal> _combustivel2;
		
		private System.Nullable<decimal> _combtaxi;
		
		private string _codfrotaicao;
		
		private System.Nullable<decimal> _autonomia;
		
		private char _flgjato;
		
		private string _codinterno;
		
		private System.Nullable<char> _flgmvt;
		
		private EntitySet<sig_aeronave> _sig_aeronaves;
		
		private EntitySet<sig_diariotrecho> _sig_diariotrechos;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnseqfrotaChanging(decimal value);
    partial void OnseqfrotaChanged();
    partial void OncodfrotaChanging(string value);
    partial void OncodfrotaChanged();
    partial void OnvelocmediaChanging(decimal value);
    partial void OnvelocmediaChanged();
    partial void Oncapac_paxChanging(decimal value);
    partial void Oncapac_paxChanged();
    partial void Oncapac_cargaChanging(decimal value);
    partial void Oncapac_cargaChanged();
    partial void OncombustivelChanging(decimal value);
    partial void OncombustivelChanged();
    partial void Oncapac_pax_maxChanging(decimal value);
    partial void Oncapac_pax_maxChanged();
    partial void OncorfrotaChanging(decimal value);
    partial void OncorfrotaChanged();
    partial void OnqtdacftmntChanging(decimal value);
    partial void OnqtdacftmntChanged();
    partial void OncodfrotaiataChanging(string value);
    partial void OncodfrotaiataChanged();
    partial void OnflgfrotaempresaChanging(char value);
    partial void OnflgfrotaempresaChanged();
    partial void OnkmsavChanging(System.Nullable<decimal> value);
    partial void OnkmsavChanged();
    partial void OnkmresChanging(System.Nullable<decimal> value);
    partial void OnkmresChanged();
    partial void Oncombustivel2Changing(System.Nullable<decimal> value);
    partial void Oncombustivel2Changed();
    partial void OncombtaxiChanging(System.Nullable<decimal> value);
    partial void OncombtaxiChanged();
    partial void OncodfrotaicaoChanging(string value);
    partial void OncodfrotaicaoChanged();
    partial void OnautonomiaChanging(System.Nullable<decimal> value);
    partial void OnautonomiaChanged();
    partial void OnflgjatoChanging(char value);
    partial void OnflgjatoChanged();
    partial void OncodinternoChanging(string value);
    partial void OncodinternoChanged();
    partial void OnflgmvtChanging(System.Nullable<char> value);
    partial void OnflgmvtChanged();
    #endregion

		public sig_frota()
		{
			this._sig_aeronaves = new EntitySet<sig_aeronave>(new Action<sig_aeronave>(this.attach_sig_aeronaves), new Action<sig_aeronave>(this.detach_sig_aeronaves));
			this._sig_diariotrechos = new EntitySet<sig_diariotrecho>(new Action<sig_diariotrecho>(this.attach_sig_diariotrechos), new Action<sig_diariotrecho>(this.detach_sig_diariotrechos));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqfrota", DbType="Decimal(3,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqfrota
		{
			get
			{
				return this._seqfrota;
			}
			set
			{
				if ((this._seqfrota != value))
				{
					this.OnseqfrotaChanging(value);
					this.SendPropertyChanging();
					this._seqfrota = value;
					this.SendPropertyChanged("seqfrota");
					this.OnseqfrotaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfrota", DbType="Char(4) NOT NULL", CanBeNull=false)]
		public string codfrota
		{
			get
			{
				return this._codfrota;
			}
			set
			{
				if ((this._codfrota != value))
				{
					this.OncodfrotaChanging(value);
					this.SendPropertyChanging();
					this._codfrota = value;
					this.SendPropertyChanged("codfrota");
					this.OncodfrotaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_velocmedia", DbType="Decimal(5,0) NOT NULL")]
		public decimal velocmedia
		{
			get
			{
				return this._velocmedia;
			}
			set
			{
				if ((this._velocmedia != value))
				{
					this.OnvelocmediaChanging(value);
					this.SendPropertyChanging();
					this._velocmedia = value;
					this.SendPropertyChanged("velocmedia");
					this.OnvelocmediaChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_capac_carga", DbType="Decimal(6,0) NOT NULL")]
		public decimal capac_carga
		{
			get
			{
				return this._capac_carga;
			}
			set
			{
				if ((this._capac_carga != value))
				{
					this.Oncapac_cargaChanging(value);
					this.SendPropertyChanging();
					this._capac_carga = value;
					this.SendPropertyChanged("capac_carga");
					this.Oncapac_cargaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combustivel", DbType="Decimal(6,0) NOT NULL")]
		public decimal combustivel
		{
			get
			{
				return this._combustivel;
			}
			set
			{
				if ((this._combustivel != value))
				{
					this.OncombustivelChanging(value);
					this.SendPropertyChanging();
					this._combustivel = value;
					this.SendPropertyChanged("combustivel");
					this.OncombustivelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_capac_pax_max", DbType="Decimal(4,0) NOT NULL")]
		public decimal capac_pax_max
		{
			get
			{
				return this._capac_pax_max;
			}
			set
			{
				if ((this._capac_pax_max != value))
				{
					this.Oncapac_pax_maxChanging(value);
					this.SendPropertyChanging();
					this._capac_pax_max = value;
					this.SendPropertyChanged("capac_pax_max");
					this.Oncapac_pax_maxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_corfrota", DbType="Decimal(8,0) NOT NULL")]
		public decimal corfrota
		{
			get
			{
				return this._corfrota;
			}
			set
			{
				if ((this._corfrota != value))
				{
					this.OncorfrotaChanging(value);
					this.SendPropertyChanging();
					this._corfrota = value;
					this.SendPropertyChanged("corfrota");
					this.OncorfrotaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdacftmnt", DbType="Decimal(2,0) NOT NULL")]
		public decimal qtdacftmnt
		{
			get
			{
				return this._qtdacftmnt;
			}
			set
			{
				if ((this._qtdacftmnt != value))
				{
					this.OnqtdacftmntChanging(value);
					this.SendPropertyChanging();
					this._qtdacftmnt = value;
					this.SendPropertyChanged("qtdacftmnt");
					this.OnqtdacftmntChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfrotaiata", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string codfrotaiata
		{
			get
			{
				return this._codfrotaiata;
			}
			set
			{
				if ((this._codfrotaiata != value))
				{
					this.OncodfrotaiataChanging(value);
					this.SendPropertyChanging();
					this._codfrotaiata = value;
					this.SendPropertyChanged("codfrotaiata");
					this.OncodfrotaiataChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgfrotaempresa", DbType="Char(1) NOT NULL")]
		public char flgfrotaempresa
		{
			get
			{
				return this._flgfrotaempresa;
			}
			set
			{
				if ((this._flgfrotaempresa != value))
				{
					this.OnflgfrotaempresaChanging(value);
					this.SendPropertyChanging();
					this._flgfrotaempresa = value;
					this.SendPropertyChanged("flgfrotaempresa");
					this.OnflgfrotaempresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmsav", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> kmsav
		{
			get
			{
				return this._kmsav;
			}
			set
			{
				if ((this._kmsav != value))
				{
					this.OnkmsavChanging(value);
					this.SendPropertyChanging();
					this._kmsav = value;
					this.SendPropertyChanged("kmsav");
					this.OnkmsavChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmres", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> kmres
		{
			get
			{
				return this._kmres;
			}
			set
			{
				if ((this._kmres != value))
				{
					this.OnkmresChanging(value);
					this.SendPropertyChanging();
					this._kmres = value;
					this.SendPropertyChanged("kmres");
					this.OnkmresChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combustivel2", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combustivel2
		{
			get
			{
				return this._combustivel2;
			}
			set
			{
				if ((this._combustivel2 != value))
				{
					this.Oncombustivel2Changing(value);
					this.SendPropertyChanging();
					this._combustivel2 = value;
					this.SendPropertyChanged("combustivel2");
					this.Oncombustivel2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combtaxi", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combtaxi
		{
			get
			{
				return this._combtaxi;
			}
			set
			{
				if ((this._combtaxi != value))
				{
					this.OncombtaxiChanging(value);
					this.SendPropertyChanging();
					this._combtaxi = value;
					this.SendPropertyChanged("combtaxi");
					this.OncombtaxiChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfrotaicao", DbType="Char(4) NOT NULL", CanBeNull=false)]
		public string codfrotaicao
		{
			get
			{
				return this._codfrotaicao;
			}
			set
			{
				if ((this._codfrotaicao != value))
				{
					this.OncodfrotaicaoChanging(value);
					this.SendPropertyChanging();
					this._codfrotaicao = value;
					this.SendPropertyChanged("codfrotaicao");
					this.OncodfrotaicaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_autonomia", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> autonomia
		{
			get
			{
				return this._autonomia;
			}
			set
			{
				if ((this._autonomia != value))
				{
					this.OnautonomiaChanging(value);
					this.SendPropertyChanging();
					this._autonomia = value;
					this.SendPropertyChanged("autonomia");
					this.OnautonomiaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgjato", DbType="Char(1) NOT NULL")]
		public char flgjato
		{
			get
			{
				return this._flgjato;
			}
			set
			{
				if ((this._flgjato != value))
				{
					this.OnflgjatoChanging(value);
					this.SendPropertyChanging();
					this._flgjato = value;
					this.SendPropertyChanged("flgjato");
					this.OnflgjatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codinterno", DbType="VarChar(20)")]
		public string codinterno
		{
			get
			{
				return this._codinterno;
			}
			set
			{
				if ((this._codinterno != value))
				{
					this.OncodinternoChanging(value);
					this.SendPropertyChanging();
					this._codinterno = value;
					this.SendPropertyChanged("codinterno");
					this.OncodinternoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgmvt", DbType="Char(1)")]
		public System.Nullable<char> flgmvt
		{
			get
			{
				return this._flgmvt;
			}
			set
			{
				if ((this._flgmvt != value))
				{
					this.OnflgmvtChanging(value);
					this.SendPropertyChanging();
					this._flgmvt = value;
					this.SendPropertyChanged("flgmvt");
					this.OnflgmvtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_frota_sig_aeronave", Storage="_sig_aeronaves", ThisKey="seqfrota", OtherKey="seqfrota")]
		public EntitySet<sig_aeronave> sig_aeronaves
		{
			get
			{
				return this._sig_aeronaves;
			}
			set
			{
				this._sig_aeronaves.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_frota_sig_diariotrecho", Storage="_sig_diariotrechos", ThisKey="seqfrota", OtherKey="seqfrota")]
		public EntitySet<sig_diariotrecho> sig_diariotrechos
		{
			get
			{
				return this._sig_diariotrechos;
			}
			set
			{
				this._sig_diariotrechos.Assign(value);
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
		
		private void attach_sig_aeronaves(sig_aeronave entity)
		{
			this.SendPropertyChanging();
			entity.sig_frota = this;
		}
		
		private void detach_sig_aeronaves(sig_aeronave entity)
		{
			this.SendPropertyChanging();
			entity.sig_frota = null;
		}
		
		private void attach_sig_diariotrechos(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_frota = this;
		}
		
		private void detach_sig_diariotrechos(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_frota = null;
		}
    }

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechodb")]
	public partial class sig_diariotrechodb : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private System.DateTime _partidamotor;
		
		private System.DateTime _decolagem;
		
		private System.DateTime _pouso;
		
		private System.DateTime _cortemotor;
		
		private string _nat;
		
		private string _diariobordo;
		
		private System.Nullable<decimal> _comblocal;
		
		private string _combnf;
		
		private System.Nullable<decimal> _combabastec;
		
		private System.Nullable<decimal> _combtotal;
		
		private string _combna;
		
		private string _combfat;
		
		private System.Nullable<decimal> _combvalor;
		
		private System.Nullable<decimal> _combpartidamotor;
		
		private System.Nullable<decimal> _combdecolagem;
		
		private System.Nullable<decimal> _combpouso;
		
		private System.Nullable<decimal> _combcortemotor;
		
		private System.Nullable<decimal> _combtotal1;
		
		private System.Nullable<decimal> _combtotal2;
		
		private System.Nullable<decimal> _takeoffw;
		
		private EntityRef<sig_diariotrecho> _sig_diariotrechos;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnseqvoodiaChanging(decimal value);
    partial void OnseqvoodiaChanged();
    partial void OnseqtrechoChanging(decimal value);
    partial void OnseqtrechoChanged();
    partial void OnpartidamotorChanging(System.DateTime value);
    partial void OnpartidamotorChanged();
    partial void OndecolagemChanging(System.DateTime value);
    partial void OndecolagemChanged();
    partial void OnpousoChanging(System.DateTime value);
    partial void OnpousoChanged();
    partial void OncortemotorChanging(System.DateTime value);
    partial void OncortemotorChanged();
    partial void OnnatChanging(string value);
    partial void OnnatChanged();
    partial void OndiariobordoChanging(string value);
    partial void OndiariobordoChanged();
    partial void OncomblocalChanging(System.Nullable<decimal> value);
    partial void OncomblocalChanged();
    partial void OncombnfChanging(string value);
    partial void OncombnfChanged();
    partial void OncombabastecChanging(System.Nullable<decimal> value);
    partial void OncombabastecChanged();
    partial void OncombtotalChanging(System.Nullable<decimal> value);
    partial void OncombtotalChanged();
    partial void OncombnaChanging(string value);
    partial void OncombnaChanged();
    partial void OncombfatChanging(string value);
    partial void OncombfatChanged();
    partial void OncombvalorChanging(System.Nullable<decimal> value);
    partial void OncombvalorChanged();
    partial void OncombpartidamotorChanging(System.Nullable<decimal> value);
    partial void OncombpartidamotorChanged();
    partial void OncombdecolagemChanging(System.Nullable<decimal> value);
    partial void OncombdecolagemChanged();
    partial void OncombpousoChanging(System.Nullable<decimal> value);
    partial void OncombpousoChanged();
    partial void OncombcortemotorChanging(System.Nullable<decimal> value);
    partial void OncombcortemotorChanged();
    partial void Oncombtotal1Changing(System.Nullable<decimal> value);
    partial void Oncombtotal1Changed();
    partial void Oncombtotal2Changing(System.Nullable<decimal> value);
    partial void Oncombtotal2Changed();
    partial void OntakeoffwChanging(System.Nullable<decimal> value);
    partial void OntakeoffwChanged();
    #endregion

		public sig_diariotrechodb()
		{
			this._sig_diariotrechos = default(EntityRef<sig_diariotrecho>);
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
					this.OnseqtrechoChanging(value);
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
					this.OnseqtrechoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidamotor", DbType="DateTime NOT NULL")]
		public System.DateTime partidamotor
		{
			get
			{
				return this._partidamotor;
			}
			set
			{
				if ((this._partidamotor != value))
				{
					this.OnpartidamotorChanging(value);
					this.SendPropertyChanging();
					this._partidamotor = value;
					this.SendPropertyChanged("partidamotor");
					this.OnpartidamotorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_decolagem", DbType="DateTime NOT NULL")]
		public System.DateTime decolagem
		{
			get
			{
				return this._decolagem;
			}
			set
			{
				if ((this._decolagem != value))
				{
					this.OndecolagemChanging(value);
					this.SendPropertyChanging();
					this._decolagem = value;
					this.SendPropertyChanged("decolagem");
					this.OndecolagemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pouso", DbType="DateTime NOT NULL")]
		public System.DateTime pouso
		{
			get
			{
				return this._pouso;
			}
			set
			{
				if ((this._pouso != value))
				{
					this.OnpousoChanging(value);
					this.SendPropertyChanging();
					this._pouso = value;
					this.SendPropertyChanged("pouso");
					this.OnpousoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cortemotor", DbType="DateTime NOT NULL")]
		public System.DateTime cortemotor
		{
			get
			{
				return this._cortemotor;
			}
			set
			{
				if ((this._cortemotor != value))
				{
					this.OncortemotorChanging(value);
					this.SendPropertyChanging();
					this._cortemotor = value;
					this.SendPropertyChanged("cortemotor");
					this.OncortemotorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nat", DbType="Char(3)")]
		public string nat
		{
			get
			{
				return this._nat;
			}
			set
			{
				if ((this._nat != value))
				{
					this.OnnatChanging(value);
					this.SendPropertyChanging();
					this._nat = value;
					this.SendPropertyChanged("nat");
					this.OnnatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diariobordo", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string diariobordo
		{
			get
			{
				return this._diariobordo;
			}
			set
			{
				if ((this._diariobordo != value))
				{
					this.OndiariobordoChanging(value);
					this.SendPropertyChanging();
					this._diariobordo = value;
					this.SendPropertyChanged("diariobordo");
					this.OndiariobordoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comblocal", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> comblocal
		{
			get
			{
				return this._comblocal;
			}
			set
			{
				if ((this._comblocal != value))
				{
					this.OncomblocalChanging(value);
					this.SendPropertyChanging();
					this._comblocal = value;
					this.SendPropertyChanged("comblocal");
					this.OncomblocalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combnf", DbType="VarChar(20)")]
		public string combnf
		{
			get
			{
				return this._combnf;
			}
			set
			{
				if ((this._combnf != value))
				{
					this.OncombnfChanging(value);
					this.SendPropertyChanging();
					this._combnf = value;
					this.SendPropertyChanged("combnf");
					this.OncombnfChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combabastec", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combabastec
		{
			get
			{
				return this._combabastec;
			}
			set
			{
				if ((this._combabastec != value))
				{
					this.OncombabastecChanging(value);
					this.SendPropertyChanging();
					this._combabastec = value;
					this.SendPropertyChanged("combabastec");
					this.OncombabastecChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combtotal", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combtotal
		{
			get
			{
				return this._combtotal;
			}
			set
			{
				if ((this._combtotal != value))
				{
					this.OncombtotalChanging(value);
					this.SendPropertyChanging();
					this._combtotal = value;
					this.SendPropertyChanged("combtotal");
					this.OncombtotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combna", DbType="VarChar(20)")]
		public string combna
		{
			get
			{
				return this._combna;
			}
			set
			{
				if ((this._combna != value))
				{
					this.OncombnaChanging(value);
					this.SendPropertyChanging();
					this._combna = value;
					this.SendPropertyChanged("combna");
					this.OncombnaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combfat", DbType="VarChar(20)")]
		public string combfat
		{
			get
			{
				return this._combfat;
			}
			set
			{
				if ((this._combfat != value))
				{
					this.OncombfatChanging(value);
					this.SendPropertyChanging();
					this._combfat = value;
					this.SendPropertyChanged("combfat");
					this.OncombfatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combvalor", DbType="Decimal(7,2)")]
		public System.Nullable<decimal> combvalor
		{
			get
			{
				return this._combvalor;
			}
			set
			{
				if ((this._combvalor != value))
				{
					this.OncombvalorChanging(value);
					this.SendPropertyChanging();
					this._combvalor = value;
					this.SendPropertyChanged("combvalor");
					this.OncombvalorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combpartidamotor", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combpartidamotor
		{
			get
			{
				return this._combpartidamotor;
			}
			set
			{
				if ((this._combpartidamotor != value))
				{
					this.OncombpartidamotorChanging(value);
					this.SendPropertyChanging();
					this._combpartidamotor = value;
					this.SendPropertyChanged("combpartidamotor");
					this.OncombpartidamotorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combdecolagem", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combdecolagem
		{
			get
			{
				return this._combdecolagem;
			}
			set
			{
				if ((this._combdecolagem != value))
				{
					this.OncombdecolagemChanging(value);
					this.SendPropertyChanging();
					this._combdecolagem = value;
					this.SendPropertyChanged("combdecolagem");
					this.OncombdecolagemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combpouso", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combpouso
		{
			get
			{
				return this._combpouso;
			}
			set
			{
				if ((this._combpouso != value))
				{
					this.OncombpousoChanging(value);
					this.SendPropertyChanging();
					this._combpouso = value;
					this.SendPropertyChanged("combpouso");
					this.OncombpousoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combcortemotor", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combcortemotor
		{
			get
			{
				return this._combcortemotor;
			}
			set
			{
				if ((this._combcortemotor != value))
				{
					this.OncombcortemotorChanging(value);
					this.SendPropertyChanging();
					this._combcortemotor = value;
					this.SendPropertyChanged("combcortemotor");
					this.OncombcortemotorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combtotal1", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combtotal1
		{
			get
			{
				return this._combtotal1;
			}
			set
			{
				if ((this._combtotal1 != value))
				{
					this.Oncombtotal1Changing(value);
					this.SendPropertyChanging();
					this._combtotal1 = value;
					this.SendPropertyChanged("combtotal1");
					this.Oncombtotal1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combtotal2", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combtotal2
		{
			get
			{
				return this._combtotal2;
			}
			set
			{
				if ((this._combtotal2 != value))
				{
					this.Oncombtotal2Changing(value);
					this.SendPropertyChanging();
					this._combtotal2 = value;
					this.SendPropertyChanged("combtotal2");
					this.Oncombtotal2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeoffw", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> takeoffw
		{
			get
			{
				return this._takeoffw;
			}
			set
			{
				if ((this._takeoffw != value))
				{
					this.OntakeoffwChanging(value);
					this.SendPropertyChanging();
					this._takeoffw = value;
					this.SendPropertyChanged("takeoffw");
					this.OntakeoffwChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechodb_sig_diariotrecho", Storage="_sig_diariotrechos", ThisKey="seqvoodia,seqtrecho", OtherKey="seqvoodia,seqtrecho", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrecho sig_diariotrechos
		{
			get
			{
				return this._sig_diariotrechos.Entity;
			}
			set
			{
				sig_diariotrecho previousValue = this._sig_diariotrechos.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechos.Entity = null;
						previousValue.sig_diariotrechodb = null;
					}
					this._sig_diariotrechos.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechodb = this;
					}
					this.SendPropertyChanged("sig_diariotrechos");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_arquivogrupo")]
	public partial class sig_arquivogrupo : INotifyPropertyChanging, INotifyPropertyChanged
	{
	
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqarquivogrupo;
		
		private string _nomegrupo;
		
		private EntitySet<sig_arquivogrupousuario> _sig_arquivogrupousuarios;
		
		private EntitySet<sig_arquivo> _sig_arquivos;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnseqarquivogrupoChanging(decimal value);
    partial void OnseqarquivogrupoChanged();
    partial void OnnomegrupoChanging(string value);
    partial void OnnomegrupoChanged();
    #endregion

		public sig_arquivogrupo()
		{
			this._sig_arquivogrupousuarios = new EntitySet<sig_arquivogrupousuario>(new Action<sig_arquivogrupousuario>(this.attach_sig_arquivogrupousuarios), new Action<sig_arquivogrupousuario>(this.detach_sig_arquivogrupousuarios));
			this._sig_arquivos = new EntitySet<sig_arquivo>(new Action<sig_arquivo>(this.attach_sig_arquivos), new Action<sig_arquivo>(this.detach_sig_arquivos));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqarquivogrupo", DbType="Decimal(6,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqarquivogrupo
		{
			get
			{
				return this._seqarquivogrupo;
			}
			set
			{
				if ((this._seqarquivogrupo != value))
				{
					this.OnseqarquivogrupoChanging(value);
					this.SendPropertyChanging();
					this._seqarquivogrupo = value;
					this.SendPropertyChanged("seqarquivogrupo");
					this.OnseqarquivogrupoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomegrupo", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string nomegrupo
		{
			get
			{
				return this._nomegrupo;
			}
			set
			{
				if ((this._nomegrupo != value))
				{
					this.OnnomegrupoChanging(value);
					this.SendPropertyChanging();
					this._nomegrupo = value;
					this.SendPropertyChanged("nomegrupo");
					this.OnnomegrupoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_arquivogrupo_sig_arquivogrupousuario", Storage="_sig_arquivogrupousuarios", ThisKey="seqarquivogrupo", OtherKey="seqarquivogrupo")]
		public EntitySet<sig_arquivogrupousuario> sig_arquivogrupousuarios
		{
			get
			{
				return this._sig_arquivogrupousuarios;
			}
			set
			{
				this._sig_arquivogrupousuarios.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_arquivogrupo_sig_arquivo", Storage="_sig_arquivos", ThisKey="seqarquivogrupo", OtherKey="seqarquivogrupo")]
		public EntitySet<sig_arquivo> sig_arquivos
		{
			get
			{
				return this._sig_arquivos;
			}
			set
			{
				this._sig_arquivos.Assign(value);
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

		private void attach_sig_arquivogrupousuarios(sig_arquivogrupousuario entity)
		{
			this.SendPropertyChanging();
			entity.sig_arquivogrupo = this;
		}
		
		private void detach_sig_arquivogrupousuarios(sig_arquivogrupousuario entity)
		{
			this.SendPropertyChanging();
			entity.sig_arquivogrupo = null;
		}
		
		private void attach_sig_arquivos(sig_arquivo entity)
		{
			this.SendPropertyChanging();
			entity.sig_arquivogrupo = this;
		}
		
		private void detach_sig_arquivos(sig_arquivo entity)
		{
			this.SendPropertyChanging();
			entity.sig_arquivogrupo = null;
		}
	}
}
#pragma warning restore 1591
