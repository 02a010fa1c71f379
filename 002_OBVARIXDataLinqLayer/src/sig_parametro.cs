/*
 * Maps one row of the dbo.sig_parametros table to an object that LINQ to SQL can load, track and
 * write back. Each column is held in a private field and exposed by a property. Each setter
 * ignores a value equal to the current one; otherwise it raises PropertyChanging, stores the
 * value, then raises PropertyChanged with the property's name. A DataContext that loads this type
 * listens to those events, so the changing event must fire before the field is overwritten for the
 * old value to be captured and the row to be queued for update.
 */
namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The table mapping pairs with the ColumnAttribute on each property below; only siglaempresa
	/// is marked IsPrimaryKey, so LINQ to SQL identifies and caches each loaded row by that single
	/// Char(3) value.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_parametros")]
	public class sig_parametro : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, static instance with an empty property name is passed on every
		/// PropertyChanging raise, so a set allocates no event args for this event; handlers
		/// therefore cannot learn from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the key column, named by the Storage setting of the attribute on
		/// siglaempresa, so LINQ to SQL can write it directly when it materializes a row without
		/// going through the setter.
		/// </summary>
		private string _siglaempresa;
		
		private string _siglaredempresa;
		
		private string _nomeempresa;
		
		/// <summary>
		/// A new instance holds DateTime.MinValue here, which lies before the earliest value a SQL
		/// Server datetime column accepts, so dtfechado, dtfechadoescala and dtfechadocomb must be
		/// set before a new object is inserted.
		/// </summary>
		private System.DateTime _dtfechado;
		
		/// <summary>
		/// Nullable fields start as null and map to database NULL, which is how the columns without
		/// NOT NULL in their DbType are represented for value types.
		/// </summary>
		private System.Nullable<decimal> _seqfrotadefault;
		
		/// <summary>
		/// A plain char cannot be null, matching the NOT NULL Char(1) column; until it is set or
		/// loaded it holds the char '\0'.
		/// </summary>
		private char _flgoracle;
		
		private System.DateTime _dtfechadoescala;
		
		/// <summary>
		/// Non-nullable decimal fields start at 0, which is what gets written for these NOT NULL
		/// columns if nothing assigns them first.
		/// </summary>
		private decimal _tempoapresentacao;
		
		private decimal _fatorcombustivel;
		
		private decimal _tempocorte;
		
		private decimal _garantia;
		
		private decimal _fatordiurna;
		
		private decimal _fatornoturna;
		
		private decimal _fatorespdiurna;
		
		private decimal _fatorespnoturna;
		
		private string _cnpjempresa;
		
		private decimal _coordcor;
		
		private decimal _coordtmp;
		
		private string _versaomincoord;
		
		private string _versaominesc;
		
		private decimal _tmpjustint;
		
		private System.Nullable<decimal> _timeout;
		
		private string _direstat;
		
		private string _dirplanej;
		
		private System.Nullable<decimal> _dialimitefolga;
		
		private string _codfusoref;
		
		private string _endereco;
		
		private string _endnumero;
		
		private string _endcomplemento;
		
		private System.Nullable<decimal> _seqcidade;
		
		private string _cep;
		
		private string _coduf;
		
		private System.DateTime _dtfechadocomb;
		
		private System.Nullable<decimal> _maxfolgapedida;
		
		private string _tipotransportedefault;
		
		private string _versaominusuario;
		
		private System.Nullable<decimal> _tmpcriticacoord;
		
		private string _smtpserver;
		
		private string _passeemailfrom;
		
		private string _passeemailto;
		
		private System.Nullable<decimal> _horariovooini;
		
		private System.Nullable<decimal> _horariovoofim;
		
		private System.Nullable<char> _flgsecao;
		
		private System.Nullable<decimal> _horariolimapresent;
		
		private string _smtpserverlogin;
		
		private string _smtpserversenha;
		
		private string _senhatripemailfrom;
		
		private string _idjustifinternacld;
		
		private string _mvtemailfrom;
		
		private string _mvtemailto;
		
		private System.Nullable<decimal> _smtpport;
		
		private System.Nullable<char> _smtpsecure;
		
		private System.Nullable<decimal> _diaoper;
		
		private System.Nullable<decimal> _diasentrefolgas;
		
		private System.Nullable<decimal> _qtdagrupamentofp;
		
		private System.Nullable<char> _flgtaxi;
		
		private string _licenca;
		
		private System.Nullable<char> _flglicenca;
		
		private System.Nullable<char> _linguagem;
		
		private System.Nullable<decimal> _tmpapis;
		
		private string _dirapislog;
		
		private System.Nullable<decimal> _seqatividadefr;
		
		private System.Nullable<decimal> _seqatividadefs;
		
		private System.Nullable<decimal> _tmpcarteira;
		
		private string _versaominmobile;
		
		private System.Nullable<decimal> _qtdmesarquivo;
		
		private string _versaobd;
		
		private System.Nullable<decimal> _pesoadt;
		
		private System.Nullable<decimal> _pesochd;
		
		private System.Nullable<decimal> _pesoinf;
		
		private System.Nullable<decimal> _qtddiastransicao;
		
		private System.Nullable<decimal> _minagrupamentofolgasocial;
		
		private System.Nullable<char> _flgrecaptcha;
		
		private string _codpaisref;

		/// <summary>
		/// The constructor sets nothing, so every string field, including the ones for NOT NULL
		/// columns such as siglaempresa and nomeempresa, starts as null and must be filled in by
		/// the caller before an insert.
		/// </summary>
		public sig_parametro()
		{
		}

		/// <summary>
		/// Being the primary key, this value defines the entity's identity; LINQ to SQL rejects a
		/// change to it on an object it is already tracking when changes are submitted, so a
		/// different key means a different row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_siglaempresa", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string siglaempresa
		{
			get
			{
				return this._siglaempresa;
			}
			// Every setter in this type follows the same three steps; this one is the pattern for
			// all of them.
			set
			{
				// The string != compares contents ordinally, so assigning an equal string, even a
				// different instance, raises no events and leaves the row unmarked; null against
				// null also counts as equal.
				if ((this._siglaempresa != value))
				{
					// Raising the changing event before the assignment lets a tracking DataContext
					// snapshot the old value; swapping the order would record the new value as the
					// original and the update could be missed.
					this.SendPropertyChanging();
					this._siglaempresa = value;
					// The name passed here is a literal that must match the property's name
					// exactly, because bound listeners look properties up by it; renaming the
					// property without this string would silence their updates.
					this.SendPropertyChanged("siglaempresa");
				}
			}
		}
		
		/// <summary>
		/// A Char(2) column is fixed width, so SQL Server pads a shorter value with trailing
		/// spaces; a one-letter value written here can come back with a space appended and then
		/// compare unequal in the setter check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_siglaredempresa", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string siglaredempresa
		{
			get
			{
				return this._siglaredempresa;
			}
			set
			{
				if ((this._siglaredempresa != value))
				{
					this.SendPropertyChanging();
					this._siglaredempresa = value;
					this.SendPropertyChanged("siglaredempresa");
				}
			}
		}
		
		/// <summary>
		/// VarChar is a non-Unicode type, so characters outside the column's code page may not be
		/// stored as given; the 40-character limit is checked by the database, not by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomeempresa", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string nomeempresa
		{
			get
			{
				return this._nomeempresa;
			}
			set
			{
				if ((this._nomeempresa != value))
				{
					this.SendPropertyChanging();
					this._nomeempresa = value;
					this.SendPropertyChanged("nomeempresa");
				}
			}
		}
		
		/// <summary>
		/// Columns mapped to DateTime NOT NULL, such as this one, must receive a value inside the
		/// SQL Server datetime range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtfechado", DbType="DateTime NOT NULL")]
		public System.DateTime dtfechado
		{
			get
			{
				return this._dtfechado;
			}
			set
			{
				// DateTime inequality compares ticks only, so two values with the same clock time
				// but different Kind count as equal and the setter leaves the field as it was.
				if ((this._dtfechado != value))
				{
					this.SendPropertyChanging();
					this._dtfechado = value;
					this.SendPropertyChanged("dtfechado");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0) holds whole numbers from -999 to 999; the nullable type allows the column's
		/// NULL, and C# decimal can hold far larger values, so range is enforced only when the row
		/// reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqfrotadefault", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> seqfrotadefault
		{
			get
			{
				return this._seqfrotadefault;
			}
			set
			{
				// With Nullable<decimal> the != is lifted: null versus null is equal, while null
				// versus 0 is unequal, so clearing a value that was 0 still raises both events.
				if ((this._seqfrotadefault != value))
				{
					this.SendPropertyChanging();
					this._seqfrotadefault = value;
					this.SendPropertyChanged("seqfrotadefault");
				}
			}
		}
		
		/// <summary>
		/// Char(1) NOT NULL maps to one non-nullable char, so the property can hold exactly one
		/// character and never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgoracle", DbType="Char(1) NOT NULL")]
		public char flgoracle
		{
			get
			{
				return this._flgoracle;
			}
			set
			{
				if ((this._flgoracle != value))
				{
					this.SendPropertyChanging();
					this._flgoracle = value;
					this.SendPropertyChanged("flgoracle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtfechadoescala", DbType="DateTime NOT NULL")]
		public System.DateTime dtfechadoescala
		{
			get
			{
				return this._dtfechadoescala;
			}
			set
			{
				if ((this._dtfechadoescala != value))
				{
					this.SendPropertyChanging();
					this._dtfechadoescala = value;
					this.SendPropertyChanged("dtfechadoescala");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0) NOT NULL: whole numbers up to 999 in magnitude, and never null since the
		/// property is a plain decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tempoapresentacao", DbType="Decimal(3,0) NOT NULL")]
		public decimal tempoapresentacao
		{
			get
			{
				return this._tempoapresentacao;
			}
			set
			{
				if ((this._tempoapresentacao != value))
				{
					this.SendPropertyChanging();
					this._tempoapresentacao = value;
					this.SendPropertyChanged("tempoapresentacao");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,3) keeps five digits, three after the point, leaving two before it; the
		/// largest storable magnitude is therefore 99.999, and a value such as 100.5 is accepted
		/// here but not by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fatorcombustivel", DbType="Decimal(5,3) NOT NULL")]
		public decimal fatorcombustivel
		{
			get
			{
				return this._fatorcombustivel;
			}
			set
			{
				if ((this._fatorcombustivel != value))
				{
					this.SendPropertyChanging();
					this._fatorcombustivel = value;
					this.SendPropertyChanged("fatorcombustivel");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(3,0) NOT NULL shape as tempoapresentacao, so values run from -999 to 999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tempocorte", DbType="Decimal(3,0) NOT NULL")]
		public decimal tempocorte
		{
			get
			{
				return this._tempocorte;
			}
			set
			{
				if ((this._tempocorte != value))
				{
					this.SendPropertyChanging();
					this._tempocorte = value;
					this.SendPropertyChanged("tempocorte");
				}
			}
		}
		
		/// <summary>
		/// Decimal(6,0) NOT NULL gives whole numbers up to 999999 in magnitude.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_garantia", DbType="Decimal(6,0) NOT NULL")]
		public decimal garantia
		{
			get
			{
				return this._garantia;
			}
			set
			{
				if ((this._garantia != value))
				{
					this.SendPropertyChanging();
					this._garantia = value;
					this.SendPropertyChanged("garantia");
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,2) leaves two digits on each side of the point, so the largest magnitude is
		/// 99.99; the next three properties use the same type and limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fatordiurna", DbType="Decimal(4,2) NOT NULL")]
		public decimal fatordiurna
		{
			get
			{
				return this._fatordiurna;
			}
			set
			{
				if ((this._fatordiurna != value))
				{
					this.SendPropertyChanging();
					this._fatordiurna = value;
					this.SendPropertyChanged("fatordiurna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fatornoturna", DbType="Decimal(4,2) NOT NULL")]
		public decimal fatornoturna
		{
			get
			{
				return this._fatornoturna;
			}
			set
			{
				if ((this._fatornoturna != value))
				{
					this.SendPropertyChanging();
					this._fatornoturna = value;
					this.SendPropertyChanged("fatornoturna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fatorespdiurna", DbType="Decimal(4,2) NOT NULL")]
		public decimal fatorespdiurna
		{
			get
			{
				return this._fatorespdiurna;
			}
			set
			{
				if ((this._fatorespdiurna != value))
				{
					this.SendPropertyChanging();
					this._fatorespdiurna = value;
					this.SendPropertyChanged("fatorespdiurna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fatorespnoturna", DbType="Decimal(4,2) NOT NULL")]
		public decimal fatorespnoturna
		{
			get
			{
				return this._fatorespnoturna;
			}
			set
			{
				if ((this._fatorespnoturna != value))
				{
					this.SendPropertyChanging();
					this._fatorespnoturna = value;
					this.SendPropertyChanged("fatorespnoturna");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(20) mapped to string: null here is written as NULL, and the empty
		/// string is stored as a distinct, non-null value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cnpjempresa", DbType="VarChar(20)")]
		public string cnpjempresa
		{
			get
			{
				return this._cnpjempresa;
			}
			set
			{
				if ((this._cnpjempresa != value))
				{
					this.SendPropertyChanging();
					this._cnpjempresa = value;
					this.SendPropertyChanged("cnpjempresa");
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) NOT NULL: whole numbers up to 9999 in magnitude; coordtmp below has the
		/// same type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordcor", DbType="Decimal(4,0) NOT NULL")]
		public decimal coordcor
		{
			get
			{
				return this._coordcor;
			}
			set
			{
				if ((this._coordcor != value))
				{
					this.SendPropertyChanging();
					this._coordcor = value;
					this.SendPropertyChanged("coordcor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordtmp", DbType="Decimal(4,0) NOT NULL")]
		public decimal coordtmp
		{
			get
			{
				return this._coordtmp;
			}
			set
			{
				if ((this._coordtmp != value))
				{
					this.SendPropertyChanging();
					this._coordtmp = value;
					this.SendPropertyChanged("coordtmp");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL this string column is not nullable, matching the NOT
		/// NULL in its DbType; the setter itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_versaomincoord", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string versaomincoord
		{
			get
			{
				return this._versaomincoord;
			}
			set
			{
				if ((this._versaomincoord != value))
				{
					this.SendPropertyChanging();
					this._versaomincoord = value;
					this.SendPropertyChanged("versaomincoord");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_versaominesc", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string versaominesc
		{
			get
			{
				return this._versaominesc;
			}
			set
			{
				if ((this._versaominesc != value))
				{
					this.SendPropertyChanging();
					this._versaominesc = value;
					this.SendPropertyChanged("versaominesc");
				}
			}
		}
		
		/// <summary>
		/// Decimal(2,0) NOT NULL allows at most two digits, -99 to 99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmpjustint", DbType="Decimal(2,0) NOT NULL")]
		public decimal tmpjustint
		{
			get
			{
				return this._tmpjustint;
			}
			set
			{
				if ((this._tmpjustint != value))
				{
					this.SendPropertyChanging();
					this._tmpjustint = value;
					this.SendPropertyChanged("tmpjustint");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(6,0): null or a whole number up to 999999 in magnitude.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timeout", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> timeout
		{
			get
			{
				return this._timeout;
			}
			set
			{
				if ((this._timeout != value))
				{
					this.SendPropertyChanging();
					this._timeout = value;
					this.SendPropertyChanged("timeout");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(200); the value is stored as given, and no path checks or normalizing
		/// happen in this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_direstat", DbType="VarChar(200)")]
		public string direstat
		{
			get
			{
				return this._direstat;
			}
			set
			{
				if ((this._direstat != value))
				{
					this.SendPropertyChanging();
					this._direstat = value;
					this.SendPropertyChanged("direstat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dirplanej", DbType="VarChar(200)")]
		public string dirplanej
		{
			get
			{
				return this._dirplanej;
			}
			set
			{
				if ((this._dirplanej != value))
				{
					this.SendPropertyChanging();
					this._dirplanej = value;
					this.SendPropertyChanged("dirplanej");
				}
			}
		}
		
		/// <summary>
		/// Decimal(2,0) nullable, limited to two whole digits; the same type recurs for
		/// maxfolgapedida, diaoper, diasentrefolgas, qtdagrupamentofp, qtddiastransicao and
		/// minagrupamentofolgasocial.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dialimitefolga", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> dialimitefolga
		{
			get
			{
				return this._dialimitefolga;
			}
			set
			{
				if ((this._dialimitefolga != value))
				{
					this.SendPropertyChanging();
					this._dialimitefolga = value;
					this.SendPropertyChanged("dialimitefolga");
				}
			}
		}
		
		/// <summary>
		/// VarChar(6) nullable string; a longer value passes the setter and is refused by the
		/// database column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfusoref", DbType="VarChar(6)")]
		public string codfusoref
		{
			get
			{
				return this._codfusoref;
			}
			set
			{
				if ((this._codfusoref != value))
				{
					this.SendPropertyChanging();
					this._codfusoref = value;
					this.SendPropertyChanged("codfusoref");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endereco", DbType="VarChar(100)")]
		public string endereco
		{
			get
			{
				return this._endereco;
			}
			set
			{
				if ((this._endereco != value))
				{
					this.SendPropertyChanging();
					this._endereco = value;
					this.SendPropertyChanged("endereco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endnumero", DbType="VarChar(10)")]
		public string endnumero
		{
			get
			{
				return this._endnumero;
			}
			set
			{
				if ((this._endnumero != value))
				{
					this.SendPropertyChanging();
					this._endnumero = value;
					this.SendPropertyChanged("endnumero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endcomplemento", DbType="VarChar(20)")]
		public string endcomplemento
		{
			get
			{
				return this._endcomplemento;
			}
			set
			{
				if ((this._endcomplemento != value))
				{
					this.SendPropertyChanging();
					this._endcomplemento = value;
					this.SendPropertyChanged("endcomplemento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqcidade", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> seqcidade
		{
			get
			{
				return this._seqcidade;
			}
			set
			{
				if ((this._seqcidade != value))
				{
					this.SendPropertyChanging();
					this._seqcidade = value;
					this.SendPropertyChanged("seqcidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cep", DbType="VarChar(10)")]
		public string cep
		{
			get
			{
				return this._cep;
			}
			set
			{
				if ((this._cep != value))
				{
					this.SendPropertyChanging();
					this._cep = value;
					this.SendPropertyChanged("cep");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(2): as with siglaredempresa, shorter values come back padded with spaces,
		/// but here null is also allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coduf", DbType="Char(2)")]
		public string coduf
		{
			get
			{
				return this._coduf;
			}
			set
			{
				if ((this._coduf != value))
				{
					this.SendPropertyChanging();
					this._coduf = value;
					this.SendPropertyChanged("coduf");
				}
			}
		}
		
		/// <summary>
		/// The third DateTime NOT NULL column; like dtfechado and dtfechadoescala it needs a real
		/// date before insert, because the field starts at DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtfechadocomb", DbType="DateTime NOT NULL")]
		public System.DateTime dtfechadocomb
		{
			get
			{
				return this._dtfechadocomb;
			}
			set
			{
				if ((this._dtfechadocomb != value))
				{
					this.SendPropertyChanging();
					this._dtfechadocomb = value;
					this.SendPropertyChanged("dtfechadocomb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxfolgapedida", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> maxfolgapedida
		{
			get
			{
				return this._maxfolgapedida;
			}
			set
			{
				if ((this._maxfolgapedida != value))
				{
					this.SendPropertyChanging();
					this._maxfolgapedida = value;
					this.SendPropertyChanged("maxfolgapedida");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(3), so a stored value keeps a width of three characters with space
		/// padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipotransportedefault", DbType="Char(3)")]
		public string tipotransportedefault
		{
			get
			{
				return this._tipotransportedefault;
			}
			set
			{
				if ((this._tipotransportedefault != value))
				{
					this.SendPropertyChanging();
					this._tipotransportedefault = value;
					this.SendPropertyChanged("tipotransportedefault");
				}
			}
		}
		
		/// <summary>
		/// VarChar(8) NOT NULL with CanBeNull=false, the same mapping as versaomincoord and
		/// versaominesc.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_versaominusuario", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string versaominusuario
		{
			get
			{
				return this._versaominusuario;
			}
			set
			{
				if ((this._versaominusuario != value))
				{
					this.SendPropertyChanging();
					this._versaominusuario = value;
					this.SendPropertyChanged("versaominusuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmpcriticacoord", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> tmpcriticacoord
		{
			get
			{
				return this._tmpcriticacoord;
			}
			set
			{
				if ((this._tmpcriticacoord != value))
				{
					this.SendPropertyChanging();
					this._tmpcriticacoord = value;
					this.SendPropertyChanged("tmpcriticacoord");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smtpserver", DbType="VarChar(100)")]
		public string smtpserver
		{
			get
			{
				return this._smtpserver;
			}
			set
			{
				if ((this._smtpserver != value))
				{
					this.SendPropertyChanging();
					this._smtpserver = value;
					this.SendPropertyChanged("smtpserver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_passeemailfrom", DbType="VarChar(100)")]
		public string passeemailfrom
		{
			get
			{
				return this._passeemailfrom;
			}
			set
			{
				if ((this._passeemailfrom != value))
				{
					this.SendPropertyChanging();
					this._passeemailfrom = value;
					this.SendPropertyChanged("passeemailfrom");
				}
			}
		}
		
		/// <summary>
		/// VarChar(500) is the widest string column in this table; mvtemailto uses the same size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_passeemailto", DbType="VarChar(500)")]
		public string passeemailto
		{
			get
			{
				return this._passeemailto;
			}
			set
			{
				if ((this._passeemailto != value))
				{
					this.SendPropertyChanging();
					this._passeemailto = value;
					this.SendPropertyChanged("passeemailto");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0) nullable, so at most three whole digits, 999; horariovoofim and
		/// horariolimapresent share this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horariovooini", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> horariovooini
		{
			get
			{
				return this._horariovooini;
			}
			set
			{
				if ((this._horariovooini != value))
				{
					this.SendPropertyChanging();
					this._horariovooini = value;
					this.SendPropertyChanged("horariovooini");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horariovoofim", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> horariovoofim
		{
			get
			{
				return this._horariovoofim;
			}
			set
			{
				if ((this._horariovoofim != value))
				{
					this.SendPropertyChanging();
					this._horariovoofim = value;
					this.SendPropertyChanged("horariovoofim");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(1) maps to Nullable&lt;char&gt;: either one character or NULL, unlike the
		/// non-nullable flgoracle.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgsecao", DbType="Char(1)")]
		public System.Nullable<char> flgsecao
		{
			get
			{
				return this._flgsecao;
			}
			set
			{
				// The lifted != on Nullable<char> treats null and any character as different, so
				// switching between null and a value always raises the events.
				if ((this._flgsecao != value))
				{
					this.SendPropertyChanging();
					this._flgsecao = value;
					this.SendPropertyChanged("flgsecao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horariolimapresent", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> horariolimapresent
		{
			get
			{
				return this._horariolimapresent;
			}
			set
			{
				if ((this._horariolimapresent != value))
				{
					this.SendPropertyChanging();
					this._horariolimapresent = value;
					this.SendPropertyChanged("horariolimapresent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smtpserverlogin", DbType="VarChar(100)")]
		public string smtpserverlogin
		{
			get
			{
				return this._smtpserverlogin;
			}
			set
			{
				if ((this._smtpserverlogin != value))
				{
					this.SendPropertyChanging();
					this._smtpserverlogin = value;
					this.SendPropertyChanged("smtpserverlogin");
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) nullable string mapped like the others; the setter stores it exactly as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smtpserversenha", DbType="VarChar(50)")]
		public string smtpserversenha
		{
			get
			{
				return this._smtpserversenha;
			}
			set
			{
				if ((this._smtpserversenha != value))
				{
					this.SendPropertyChanging();
					this._smtpserversenha = value;
					this.SendPropertyChanged("smtpserversenha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_senhatripemailfrom", DbType="VarChar(100)")]
		public string senhatripemailfrom
		{
			get
			{
				return this._senhatripemailfrom;
			}
			set
			{
				if ((this._senhatripemailfrom != value))
				{
					this.SendPropertyChanging();
					this._senhatripemailfrom = value;
					this.SendPropertyChanged("senhatripemailfrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifinternacld", DbType="Char(2)")]
		public string idjustifinternacld
		{
			get
			{
				return this._idjustifinternacld;
			}
			set
			{
				if ((this._idjustifinternacld != value))
				{
					this.SendPropertyChanging();
					this._idjustifinternacld = value;
					this.SendPropertyChanged("idjustifinternacld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mvtemailfrom", DbType="VarChar(100)")]
		public string mvtemailfrom
		{
			get
			{
				return this._mvtemailfrom;
			}
			set
			{
				if ((this._mvtemailfrom != value))
				{
					this.SendPropertyChanging();
					this._mvtemailfrom = value;
					this.SendPropertyChanged("mvtemailfrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mvtemailto", DbType="VarChar(500)")]
		public string mvtemailto
		{
			get
			{
				return this._mvtemailto;
			}
			set
			{
				if ((this._mvtemailto != value))
				{
					this.SendPropertyChanging();
					this._mvtemailto = value;
					this.SendPropertyChanged("mvtemailto");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,0) nullable holds whole numbers up to 99999 in magnitude.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smtpport", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> smtpport
		{
			get
			{
				return this._smtpport;
			}
			set
			{
				if ((this._smtpport != value))
				{
					this.SendPropertyChanging();
					this._smtpport = value;
					this.SendPropertyChanged("smtpport");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(1), mapped the same way as flgsecao.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smtpsecure", DbType="Char(1)")]
		public System.Nullable<char> smtpsecure
		{
			get
			{
				return this._smtpsecure;
			}
			set
			{
				if ((this._smtpsecure != value))
				{
					this.SendPropertyChanging();
					this._smtpsecure = value;
					this.SendPropertyChanged("smtpsecure");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diaoper", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> diaoper
		{
			get
			{
				return this._diaoper;
			}
			set
			{
				if ((this._diaoper != value))
				{
					this.SendPropertyChanging();
					this._diaoper = value;
					this.SendPropertyChanged("diaoper");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diasentrefolgas", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> diasentrefolgas
		{
			get
			{
				return this._diasentrefolgas;
			}
			set
			{
				if ((this._diasentrefolgas != value))
				{
					this.SendPropertyChanging();
					this._diasentrefolgas = value;
					this.SendPropertyChanged("diasentrefolgas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdagrupamentofp", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> qtdagrupamentofp
		{
			get
			{
				return this._qtdagrupamentofp;
			}
			set
			{
				if ((this._qtdagrupamentofp != value))
				{
					this.SendPropertyChanging();
					this._qtdagrupamentofp = value;
					this.SendPropertyChanged("qtdagrupamentofp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgtaxi", DbType="Char(1)")]
		public System.Nullable<char> flgtaxi
		{
			get
			{
				return this._flgtaxi;
			}
			set
			{
				if ((this._flgtaxi != value))
				{
					this.SendPropertyChanging();
					this._flgtaxi = value;
					this.SendPropertyChanged("flgtaxi");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(50) string; the value is stored unchanged, and nothing in this type
		/// reads or interprets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_licenca", DbType="VarChar(50)")]
		public string licenca
		{
			get
			{
				return this._licenca;
			}
			set
			{
				if ((this._licenca != value))
				{
					this.SendPropertyChanging();
					this._licenca = value;
					this.SendPropertyChanged("licenca");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flglicenca", DbType="Char(1)")]
		public System.Nullable<char> flglicenca
		{
			get
			{
				return this._flglicenca;
			}
			set
			{
				if ((this._flglicenca != value))
				{
					this.SendPropertyChanging();
					this._flglicenca = value;
					this.SendPropertyChanged("flglicenca");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linguagem", DbType="Char(1)")]
		public System.Nullable<char> linguagem
		{
			get
			{
				return this._linguagem;
			}
			set
			{
				if ((this._linguagem != value))
				{
					this.SendPropertyChanging();
					this._linguagem = value;
					this.SendPropertyChanged("linguagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmpapis", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> tmpapis
		{
			get
			{
				return this._tmpapis;
			}
			set
			{
				if ((this._tmpapis != value))
				{
					this.SendPropertyChanging();
					this._tmpapis = value;
					this.SendPropertyChanged("tmpapis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dirapislog", DbType="VarChar(200)")]
		public string dirapislog
		{
			get
			{
				return this._dirapislog;
			}
			set
			{
				if ((this._dirapislog != value))
				{
					this.SendPropertyChanging();
					this._dirapislog = value;
					this.SendPropertyChanged("dirapislog");
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) nullable, up to 9999; seqatividadefs below uses the same type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqatividadefr", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqatividadefr
		{
			get
			{
				return this._seqatividadefr;
			}
			set
			{
				if ((this._seqatividadefr != value))
				{
					this.SendPropertyChanging();
					this._seqatividadefr = value;
					this.SendPropertyChanged("seqatividadefr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqatividadefs", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqatividadefs
		{
			get
			{
				return this._seqatividadefs;
			}
			set
			{
				if ((this._seqatividadefs != value))
				{
					this.SendPropertyChanging();
					this._seqatividadefs = value;
					this.SendPropertyChanged("seqatividadefs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmpcarteira", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> tmpcarteira
		{
			get
			{
				return this._tmpcarteira;
			}
			set
			{
				if ((this._tmpcarteira != value))
				{
					this.SendPropertyChanging();
					this._tmpcarteira = value;
					this.SendPropertyChanged("tmpcarteira");
				}
			}
		}
		
		/// <summary>
		/// Another NOT NULL VarChar(8) with CanBeNull=false, the fourth column of this shape in the
		/// table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_versaominmobile", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string versaominmobile
		{
			get
			{
				return this._versaominmobile;
			}
			set
			{
				if ((this._versaominmobile != value))
				{
					this.SendPropertyChanging();
					this._versaominmobile = value;
					this.SendPropertyChanged("versaominmobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdmesarquivo", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> qtdmesarquivo
		{
			get
			{
				return this._qtdmesarquivo;
			}
			set
			{
				if ((this._qtdmesarquivo != value))
				{
					this.SendPropertyChanging();
					this._qtdmesarquivo = value;
					this.SendPropertyChanged("qtdmesarquivo");
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(20) string with no further mapping rules.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_versaobd", DbType="VarChar(20)")]
		public string versaobd
		{
			get
			{
				return this._versaobd;
			}
			set
			{
				if ((this._versaobd != value))
				{
					this.SendPropertyChanging();
					this._versaobd = value;
					this.SendPropertyChanged("versaobd");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0) nullable; pesochd and pesoinf repeat this type, so each holds null or a
		/// whole number up to 999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pesoadt", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> pesoadt
		{
			get
			{
				return this._pesoadt;
			}
			set
			{
				if ((this._pesoadt != value))
				{
					this.SendPropertyChanging();
					this._pesoadt = value;
					this.SendPropertyChanged("pesoadt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pesochd", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> pesochd
		{
			get
			{
				return this._pesochd;
			}
			set
			{
				if ((this._pesochd != value))
				{
					this.SendPropertyChanging();
					this._pesochd = value;
					this.SendPropertyChanged("pesochd");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pesoinf", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> pesoinf
		{
			get
			{
				return this._pesoinf;
			}
			set
			{
				if ((this._pesoinf != value))
				{
					this.SendPropertyChanging();
					this._pesoinf = value;
					this.SendPropertyChanged("pesoinf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtddiastransicao", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> qtddiastransicao
		{
			get
			{
				return this._qtddiastransicao;
			}
			set
			{
				if ((this._qtddiastransicao != value))
				{
					this.SendPropertyChanging();
					this._qtddiastransicao = value;
					this.SendPropertyChanged("qtddiastransicao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minagrupamentofolgasocial", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> minagrupamentofolgasocial
		{
			get
			{
				return this._minagrupamentofolgasocial;
			}
			set
			{
				if ((this._minagrupamentofolgasocial != value))
				{
					this.SendPropertyChanging();
					this._minagrupamentofolgasocial = value;
					this.SendPropertyChanged("minagrupamentofolgasocial");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(1) mapped to Nullable&lt;char&gt;, the last of the single-character flag
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgrecaptcha", DbType="Char(1)")]
		public System.Nullable<char> flgrecaptcha
		{
			get
			{
				return this._flgrecaptcha;
			}
			set
			{
				if ((this._flgrecaptcha != value))
				{
					this.SendPropertyChanging();
					this._flgrecaptcha = value;
					this.SendPropertyChanged("flgrecaptcha");
				}
			}
		}
		
		/// <summary>
		/// The last NOT NULL string column; like siglaredempresa it is a fixed Char(2), so stored
		/// values are padded to two characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpaisref", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string codpaisref
		{
			get
			{
				return this._codpaisref;
			}
			set
			{
				if ((this._codpaisref != value))
				{
					this.SendPropertyChanging();
					this._codpaisref = value;
					this.SendPropertyChanged("codpaisref");
				}
			}
		}

		/// <summary>
		/// Raised by SendPropertyChanging before any column field changes; a tracking DataContext
		/// subscribes here to capture original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by SendPropertyChanged after the field is stored, carrying the property's name
		/// for listeners such as data bindings.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived type can add work around the notification; an override that skips
		/// the base call would stop tracking from seeing changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example on an object created with new and not yet attached
			// to a DataContext, a set simply assigns the field.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Receives the literal name passed by each setter and wraps it in event args for
		/// subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, a new PropertyChangedEventArgs is built on each
				// raise, because each one carries a different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
