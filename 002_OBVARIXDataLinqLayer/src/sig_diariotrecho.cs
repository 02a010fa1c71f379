/*
 * Maps one row of the dbo.sig_diariotrecho table to a LINQ to SQL entity that reports its changes
 * through INotifyPropertyChanging and INotifyPropertyChanged. Each column is a private field
 * behind a property. A setter does nothing when the new value equals the old one; otherwise it
 * raises PropertyChanging, writes the field and raises PropertyChanged, and change tracking in a
 * data context depends on that order. Six reference properties each own one or two scalar key
 * columns, and once a reference is loaded or assigned, the matching scalar setter refuses direct
 * changes. A child set of sig_diariotrechocomb rows keeps each child's back-reference in step
 * through attach and detach callbacks.
 */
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

	/// <summary>
	/// Binds the class to dbo.sig_diariotrecho. The two members marked IsPrimaryKey form a
	/// composite key, so a row is identified by the seqvoodia and seqtrecho pair together, and both
	/// reference setters that share those columns write into it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrecho")]
	public class sig_diariotrecho : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Built once for the whole type and passed to every PropertyChanging call, so raising that
		/// event allocates nothing. Because the same argument object is used whatever member
		/// changes, a listener cannot tell from it which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// First half of the composite key. Besides its own setter, the sig_diariovoo and
		/// sig_diariotrechodb reference setters write this field directly, which skips the guard in
		/// the seqvoodia setter.
		/// </summary>
		private decimal _seqvoodia;
		
		/// <summary>
		/// Second half of the composite key. Apart from its own setter, only the sig_diariotrechodb
		/// reference setter writes it.
		/// </summary>
		private decimal _seqtrecho;
		
		/// <summary>
		/// Key value matched against sig_frota.seqfrota. The sig_frota setter overwrites it with
		/// the assigned entity's seqfrota, or with 0 when the reference is cleared.
		/// </summary>
		private decimal _seqfrota;
		
		/// <summary>
		/// Key value for the sig_aeroportoOrigem reference. That setter writes it directly, and
		/// writes 0 when the reference is set to null.
		/// </summary>
		private decimal _seqaeroporig;
		
		/// <summary>
		/// Key value for the sig_aeroportoDestino reference, kept in step by that setter in the
		/// same way as the origin key.
		/// </summary>
		private decimal _seqaeropdest;
		
		private System.Nullable<System.DateTime> _partidamotor;
		
		private System.Nullable<System.DateTime> _decolagem;
		
		private System.Nullable<System.DateTime> _pouso;
		
		private System.Nullable<System.DateTime> _cortemotor;
		
		private System.Nullable<decimal> _combustivel;
		
		/// <summary>
		/// String key matched against sig_aeronave.prefixored. Clearing the reference sets it to
		/// null.
		/// </summary>
		private string _prefixoaeronave;
		
		private decimal _payload;
		
		private decimal _paxprimeira;
		
		private decimal _paxeconomica;
		
		private decimal _paxespecial;
		
		private decimal _paxturismo;
		
		private decimal _paxgratis;
		
		private decimal _baglivre;
		
		private decimal _bagexcesso;
		
		private decimal _cargapaga;
		
		private decimal _cargagratis;
		
		private decimal _correioao;
		
		private decimal _correiolc;
		
		private string _idjustificativa;
		
		/// <summary>
		/// Non-nullable char, so a new instance holds '\0' here until something assigns a value.
		/// </summary>
		private char _flghotran;
		
		private char _flgcancelado;
		
		private System.Nullable<decimal> _atzdec;
		
		private System.Nullable<decimal> _atzpou;
		
		/// <summary>
		/// A nullable char maps a nullable Char(1) column. Null stands for a database NULL and is
		/// distinct from every character value.
		/// </summary>
		private System.Nullable<char> _alterservico;
		
		private System.Nullable<decimal> _paxtrc;
		
		private System.Nullable<System.DateTime> _partidaprev;
		
		private System.Nullable<System.DateTime> _chegadaprev;
		
		private string _idjustifinterna;
		
		private System.Nullable<decimal> _paxpago;
		
		private System.Nullable<decimal> _paxpad;
		
		private System.Nullable<decimal> _paxdhc;
		
		private string _observacao;
		
		private System.Nullable<System.DateTime> _partidaest;
		
		private System.Nullable<System.DateTime> _chegadaest;
		
		private System.Nullable<decimal> _atzdecint;
		
		private System.Nullable<decimal> _atzpouint;
		
		private System.Nullable<System.DateTime> _partidaplanej;
		
		private System.Nullable<System.DateTime> _chegadaplanej;
		
		private System.Nullable<char> _flgcapturadec;
		
		private System.Nullable<char> _flgcapturapou;
		
		private string _idjustificativatraf;
		
		private string _idjustifinternatraf;
		
		private System.Nullable<char> _flgacertatrilho;
		
		private System.Nullable<System.DateTime> _fechamporta;
		
		private System.Nullable<decimal> _bagtrc;
		
		private System.Nullable<decimal> _cargatrc;
		
		private System.Nullable<decimal> _alowto;
		
		private System.Nullable<decimal> _pbo;
		
		private System.Nullable<decimal> _combsug;
		
		private System.Nullable<decimal> _combtaxi;
		
		private System.Nullable<decimal> _paxchd;
		
		private System.Nullable<decimal> _paxinf;
		
		private string _codcusto;
		
		private string _observacaotraf;
		
		private System.Nullable<decimal> _cargapagaexp;
		
		private System.Nullable<decimal> _paxcs;
		
		private System.Nullable<decimal> _paxcsres;
		
		private System.Nullable<decimal> _capac_pax;
		
		private System.Nullable<decimal> _porao1;
		
		private System.Nullable<decimal> _porao2;
		
		private System.Nullable<decimal> _porao3;
		
		private System.Nullable<decimal> _porao4;
		
		private System.Nullable<decimal> _porao5;
		
		private System.Nullable<decimal> _porao6;
		
		private System.Nullable<decimal> _baglivrevol;
		
		private System.Nullable<decimal> _bagexcessovol;
		
		private System.Nullable<decimal> _cargapagavol;
		
		private System.Nullable<decimal> _cargagratisvol;
		
		private string _atendespec;
		
		private string _malote;
		
		private string _agente;
		
		private string _supervisor;
		
		private string _observacaomvt;
		
		private System.Nullable<System.DateTime> _dthrdispatch;
		
		private System.Nullable<decimal> _combpartidamotor;
		
		private System.Nullable<decimal> _combcortemotor;
		
		/// <summary>
		/// Child rows whose seqvoodia and seqtrecho equal this row's pair, according to the
		/// association on sig_diariotrechocombs. The constructor gives the set its add and remove
		/// callbacks.
		/// </summary>
		private EntitySet<sig_diariotrechocomb> _sig_diariotrechocombs;
		
		/// <summary>
		/// Deferred single references. A default EntityRef holds no entity and reports
		/// HasLoadedOrAssignedValue as false until a context loads it or a setter assigns it. The
		/// scalar key setters test that flag before allowing a change.
		/// </summary>
		private EntityRef<sig_aeroporto> _sig_aeroportoDestino;
		
		private EntityRef<sig_aeroporto> _sig_aeroportoOrigem;
		
		private EntityRef<sig_aeronave> _sig_aeronave;
		
		/// <summary>
		/// One-to-one link. Its setter assigns this row to the other side's single
		/// sig_diariotrechos property instead of adding it to a collection.
		/// </summary>
		private EntityRef<sig_diariovoo> _sig_diariovoo;
		
		private EntityRef<sig_frota> _sig_frota;
		
		/// <summary>
		/// One-to-one link that covers both key columns, so it guards both the seqvoodia and the
		/// seqtrecho setters.
		/// </summary>
		private EntityRef<sig_diariotrechodb> _sig_diariotrechodb;
		
		/// <summary>
		/// Only the child set needs a real object. The references are reset to their empty default,
		/// which is the state the key setters rely on to allow direct key writes on a new row.
		/// </summary>
		public sig_diariotrecho()
		{
			// The callbacks run when an item enters or leaves the set. Registering them here is
			// the only place they are wired, and they keep each
			// sig_diariotrechocomb.sig_diariotrecho pointing at the row whose set holds it.
			this._sig_diariotrechocombs = new EntitySet<sig_diariotrechocomb>(new Action<sig_diariotrechocomb>(this.attach_sig_diariotrechocombs), new Action<sig_diariotrechocomb>(this.detach_sig_diariotrechocombs));
			this._sig_aeroportoDestino = default(EntityRef<sig_aeroporto>);
			this._sig_aeroportoOrigem = default(EntityRef<sig_aeroporto>);
			this._sig_aeronave = default(EntityRef<sig_aeronave>);
			this._sig_diariovoo = default(EntityRef<sig_diariovoo>);
			this._sig_frota = default(EntityRef<sig_frota>);
			this._sig_diariotrechodb = default(EntityRef<sig_diariotrechodb>);
		}
		
		/// <summary>
		/// Part of the composite key. Decimal(10,0) describes whole numbers of up to ten digits,
		/// but the setter performs no range or scale check, so a value such as 1.5 is kept in the
		/// field as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvoodia", DbType="Decimal(10,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqvoodia
		{
			get
			{
				return this._seqvoodia;
			}
			set
			{
				// Decimal inequality ignores trailing zeros. Assigning 5.00 while 5 is held
				// therefore counts as no change: no events fire, and the stored 5 keeps its
				// original scale.
				if ((this._seqvoodia != value))
				{
					// Once either reference that covers this column has been loaded or assigned,
					// that reference owns the value, and a direct change would put the key out of
					// step with it. The write is refused with
					// ForeignKeyReferenceAlreadyHasValueException. Setting a reference to null
					// does not lift the block, because null still counts as an assigned value.
					if (this._sig_diariovoo.HasLoadedOrAssignedValue || this._sig_diariotrechodb.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the field is written, so a tracking context that
					// copies the entity on this event captures the old value. Swapping these lines
					// would let it see the new value as the original.
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
				}
			}
		}
		
		/// <summary>
		/// Decimal(2,0) covers -99 through 99. The setter still accepts 100 or 2.5 without
		/// complaint, because nothing here checks the column bounds.
		/// </summary>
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
					// Only sig_diariotrechodb is tested here, because the sig_diariovoo
					// association joins on seqvoodia alone and does not cover this column.
					if (this._sig_diariotrechodb.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0) covers up to 999 in magnitude, and nothing in the setter enforces that
		/// bound.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqfrota", DbType="Decimal(3,0) NOT NULL")]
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
					// After sig_frota has been loaded or assigned, this value can change only by
					// assigning a different entity to sig_frota.
					if (this._sig_frota.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqfrota = value;
					this.SendPropertyChanged("seqfrota");
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0), at most 9999 in magnitude. The sig_aeroportoOrigem setter writes this
		/// value directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporig", DbType="Decimal(4,0) NOT NULL")]
		public decimal seqaeroporig
		{
			get
			{
				return this._seqaeroporig;
			}
			set
			{
				if ((this._seqaeroporig != value))
				{
					// Blocked once sig_aeroportoOrigem has been loaded or assigned. Assigning
					// another entity there changes this value instead.
					if (this._sig_aeroportoOrigem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqaeroporig = value;
					this.SendPropertyChanged("seqaeroporig");
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) key for sig_aeroportoDestino, which writes it directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropdest", DbType="Decimal(4,0) NOT NULL")]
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
					// Blocked once sig_aeroportoDestino has been loaded or assigned.
					if (this._sig_aeroportoDestino.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqaeropdest = value;
					this.SendPropertyChanged("seqaeropdest");
				}
			}
		}
		
		/// <summary>
		/// Lifted != on DateTime? treats two nulls as equal and compares non-null values by ticks
		/// alone. A value that differs only in Kind therefore counts as no change and is not
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidamotor", DbType="DateTime")]
		public System.Nullable<System.DateTime> partidamotor
		{
			get
			{
				return this._partidamotor;
			}
			set
			{
				// Moving between null and any date counts as a change in both directions, so
				// clearing a set time raises both events.
				if ((this._partidamotor != value))
				{
					this.SendPropertyChanging();
					this._partidamotor = value;
					this.SendPropertyChanged("partidamotor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_decolagem", DbType="DateTime")]
		public System.Nullable<System.DateTime> decolagem
		{
			get
			{
				return this._decolagem;
			}
			set
			{
				if ((this._decolagem != value))
				{
					this.SendPropertyChanging();
					this._decolagem = value;
					this.SendPropertyChanged("decolagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pouso", DbType="DateTime")]
		public System.Nullable<System.DateTime> pouso
		{
			get
			{
				return this._pouso;
			}
			set
			{
				if ((this._pouso != value))
				{
					this.SendPropertyChanging();
					this._pouso = value;
					this.SendPropertyChanged("pouso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cortemotor", DbType="DateTime")]
		public System.Nullable<System.DateTime> cortemotor
		{
			get
			{
				return this._cortemotor;
			}
			set
			{
				if ((this._cortemotor != value))
				{
					this.SendPropertyChanging();
					this._cortemotor = value;
					this.SendPropertyChanged("cortemotor");
				}
			}
		}
		
		/// <summary>
		/// Nullable decimal. Null and 0 are different values, so going from null to 0 raises both
		/// events and stores 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combustivel", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combustivel
		{
			get
			{
				return this._combustivel;
			}
			set
			{
				if ((this._combustivel != value))
				{
					this.SendPropertyChanging();
					this._combustivel = value;
					this.SendPropertyChanged("combustivel");
				}
			}
		}
		
		/// <summary>
		/// Char(3) column. The setter neither trims nor pads, so a two-character value stays two
		/// characters in the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prefixoaeronave", DbType="Char(3)")]
		public string prefixoaeronave
		{
			get
			{
				return this._prefixoaeronave;
			}
			set
			{
				// String != compares contents, not references, so an equal string from another
				// instance counts as no change.
				if ((this._prefixoaeronave != value))
				{
					// Once sig_aeronave has been loaded or assigned, this value follows that
					// entity's prefixored, and a direct change is refused.
					if (this._sig_aeronave.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._prefixoaeronave = value;
					this.SendPropertyChanged("prefixoaeronave");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable decimal for a NOT NULL column. A new instance holds 0 here until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payload", DbType="Decimal(6,0) NOT NULL")]
		public decimal payload
		{
			get
			{
				return this._payload;
			}
			set
			{
				if ((this._payload != value))
				{
					this.SendPropertyChanging();
					this._payload = value;
					this.SendPropertyChanged("payload");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0): at most 999 in magnitude. The same width is used by the neighbouring pax
		/// columns, and none of their setters checks it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxprimeira", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxprimeira
		{
			get
			{
				return this._paxprimeira;
			}
			set
			{
				// Only a real value change raises events, so reassigning the same count leaves the
				// row unmarked by this setter.
				if ((this._paxprimeira != value))
				{
					this.SendPropertyChanging();
					this._paxprimeira = value;
					this.SendPropertyChanged("paxprimeira");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxeconomica", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxeconomica
		{
			get
			{
				return this._paxeconomica;
			}
			set
			{
				if ((this._paxeconomica != value))
				{
					this.SendPropertyChanging();
					this._paxeconomica = value;
					this.SendPropertyChanged("paxeconomica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxespecial", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxespecial
		{
			get
			{
				return this._paxespecial;
			}
			set
			{
				if ((this._paxespecial != value))
				{
					this.SendPropertyChanging();
					this._paxespecial = value;
					this.SendPropertyChanged("paxespecial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxturismo", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxturismo
		{
			get
			{
				return this._paxturismo;
			}
			set
			{
				if ((this._paxturismo != value))
				{
					this.SendPropertyChanging();
					this._paxturismo = value;
					this.SendPropertyChanged("paxturismo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxgratis", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxgratis
		{
			get
			{
				return this._paxgratis;
			}
			set
			{
				if ((this._paxgratis != value))
				{
					this.SendPropertyChanging();
					this._paxgratis = value;
					this.SendPropertyChanged("paxgratis");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,0) allows up to 99999 in magnitude. The setter accepts anything larger
		/// unchecked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baglivre", DbType="Decimal(5,0) NOT NULL")]
		public decimal baglivre
		{
			get
			{
				return this._baglivre;
			}
			set
			{
				if ((this._baglivre != value))
				{
					this.SendPropertyChanging();
					this._baglivre = value;
					this.SendPropertyChanged("baglivre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagexcesso", DbType="Decimal(5,0) NOT NULL")]
		public decimal bagexcesso
		{
			get
			{
				return this._bagexcesso;
			}
			set
			{
				if ((this._bagexcesso != value))
				{
					this.SendPropertyChanging();
					this._bagexcesso = value;
					this.SendPropertyChanged("bagexcesso");
				}
			}
		}
		
		/// <summary>
		/// Decimal(6,0): up to 999999. The other NOT NULL decimal columns that follow use the same
		/// width and the same unchecked setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapaga", DbType="Decimal(6,0) NOT NULL")]
		public decimal cargapaga
		{
			get
			{
				return this._cargapaga;
			}
			set
			{
				if ((this._cargapaga != value))
				{
					this.SendPropertyChanging();
					this._cargapaga = value;
					this.SendPropertyChanged("cargapaga");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargagratis", DbType="Decimal(6,0) NOT NULL")]
		public decimal cargagratis
		{
			get
			{
				return this._cargagratis;
			}
			set
			{
				if ((this._cargagratis != value))
				{
					this.SendPropertyChanging();
					this._cargagratis = value;
					this.SendPropertyChanged("cargagratis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correioao", DbType="Decimal(6,0) NOT NULL")]
		public decimal correioao
		{
			get
			{
				return this._correioao;
			}
			set
			{
				if ((this._correioao != value))
				{
					this.SendPropertyChanging();
					this._correioao = value;
					this.SendPropertyChanged("correioao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correiolc", DbType="Decimal(6,0) NOT NULL")]
		public decimal correiolc
		{
			get
			{
				return this._correiolc;
			}
			set
			{
				if ((this._correiolc != value))
				{
					this.SendPropertyChanging();
					this._correiolc = value;
					this.SendPropertyChanged("correiolc");
				}
			}
		}
		
		/// <summary>
		/// Char(2) code held as a string, or null for a database NULL. The setter does not check
		/// its length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustificativa", DbType="Char(2)")]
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
		
		/// <summary>
		/// Plain char for a NOT NULL Char(1) column, so there is no null state here. A new row
		/// carries '\0' unless it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flghotran", DbType="Char(1) NOT NULL")]
		public char flghotran
		{
			get
			{
				return this._flghotran;
			}
			set
			{
				if ((this._flghotran != value))
				{
					this.SendPropertyChanging();
					this._flghotran = value;
					this.SendPropertyChanged("flghotran");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as flghotran: a non-nullable char whose starting value is '\0'.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcancelado", DbType="Char(1) NOT NULL")]
		public char flgcancelado
		{
			get
			{
				return this._flgcancelado;
			}
			set
			{
				if ((this._flgcancelado != value))
				{
					this.SendPropertyChanging();
					this._flgcancelado = value;
					this.SendPropertyChanged("flgcancelado");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(4,0). Null means no value was recorded, which is distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atzdec", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> atzdec
		{
			get
			{
				return this._atzdec;
			}
			set
			{
				if ((this._atzdec != value))
				{
					this.SendPropertyChanging();
					this._atzdec = value;
					this.SendPropertyChanged("atzdec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atzpou", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> atzpou
		{
			get
			{
				return this._atzpou;
			}
			set
			{
				if ((this._atzpou != value))
				{
					this.SendPropertyChanging();
					this._atzpou = value;
					this.SendPropertyChanged("atzpou");
				}
			}
		}
		
		/// <summary>
		/// Nullable char. Comparing null with any character counts as a change, so setting or
		/// clearing it raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alterservico", DbType="Char(1)")]
		public System.Nullable<char> alterservico
		{
			get
			{
				return this._alterservico;
			}
			set
			{
				if ((this._alterservico != value))
				{
					this.SendPropertyChanging();
					this._alterservico = value;
					this.SendPropertyChanged("alterservico");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(3,0). The later nullable pax columns follow the same rule: null and 0
		/// are distinct values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxtrc", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxtrc
		{
			get
			{
				return this._paxtrc;
			}
			set
			{
				if ((this._paxtrc != value))
				{
					this.SendPropertyChanging();
					this._paxtrc = value;
					this.SendPropertyChanged("paxtrc");
				}
			}
		}
		
		/// <summary>
		/// The planned, estimated and scheduled times share the DateTime? comparison rule, so a
		/// change of Kind alone is ignored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidaprev", DbType="DateTime")]
		public System.Nullable<System.DateTime> partidaprev
		{
			get
			{
				return this._partidaprev;
			}
			set
			{
				if ((this._partidaprev != value))
				{
					this.SendPropertyChanging();
					this._partidaprev = value;
					this.SendPropertyChanged("partidaprev");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chegadaprev", DbType="DateTime")]
		public System.Nullable<System.DateTime> chegadaprev
		{
			get
			{
				return this._chegadaprev;
			}
			set
			{
				if ((this._chegadaprev != value))
				{
					this.SendPropertyChanging();
					this._chegadaprev = value;
					this.SendPropertyChanged("chegadaprev");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(2) code, with a setter identical in behaviour to the idjustificativa
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifinterna", DbType="Char(2)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxpago", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxpago
		{
			get
			{
				return this._paxpago;
			}
			set
			{
				if ((this._paxpago != value))
				{
					this.SendPropertyChanging();
					this._paxpago = value;
					this.SendPropertyChanged("paxpago");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxpad", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxpad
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxdhc", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxdhc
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
		
		/// <summary>
		/// VarChar(200) column. The setter does not check the length, so a longer string is kept in
		/// the field as given.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidaest", DbType="DateTime")]
		public System.Nullable<System.DateTime> partidaest
		{
			get
			{
				return this._partidaest;
			}
			set
			{
				if ((this._partidaest != value))
				{
					this.SendPropertyChanging();
					this._partidaest = value;
					this.SendPropertyChanged("partidaest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chegadaest", DbType="DateTime")]
		public System.Nullable<System.DateTime> chegadaest
		{
			get
			{
				return this._chegadaest;
			}
			set
			{
				if ((this._chegadaest != value))
				{
					this.SendPropertyChanging();
					this._chegadaest = value;
					this.SendPropertyChanged("chegadaest");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(4,0), stored without range checking like atzdec.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atzdecint", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> atzdecint
		{
			get
			{
				return this._atzdecint;
			}
			set
			{
				if ((this._atzdecint != value))
				{
					this.SendPropertyChanging();
					this._atzdecint = value;
					this.SendPropertyChanged("atzdecint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atzpouint", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> atzpouint
		{
			get
			{
				return this._atzpouint;
			}
			set
			{
				if ((this._atzpouint != value))
				{
					this.SendPropertyChanging();
					this._atzpouint = value;
					this.SendPropertyChanged("atzpouint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidaplanej", DbType="DateTime")]
		public System.Nullable<System.DateTime> partidaplanej
		{
			get
			{
				return this._partidaplanej;
			}
			set
			{
				if ((this._partidaplanej != value))
				{
					this.SendPropertyChanging();
					this._partidaplanej = value;
					this.SendPropertyChanged("partidaplanej");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chegadaplanej", DbType="DateTime")]
		public System.Nullable<System.DateTime> chegadaplanej
		{
			get
			{
				return this._chegadaplanej;
			}
			set
			{
				if ((this._chegadaplanej != value))
				{
					this.SendPropertyChanging();
					this._chegadaplanej = value;
					this.SendPropertyChanged("chegadaplanej");
				}
			}
		}
		
		/// <summary>
		/// Nullable char flag, where null is distinct from every character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcapturadec", DbType="Char(1)")]
		public System.Nullable<char> flgcapturadec
		{
			get
			{
				return this._flgcapturadec;
			}
			set
			{
				if ((this._flgcapturadec != value))
				{
					this.SendPropertyChanging();
					this._flgcapturadec = value;
					this.SendPropertyChanged("flgcapturadec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcapturapou", DbType="Char(1)")]
		public System.Nullable<char> flgcapturapou
		{
			get
			{
				return this._flgcapturapou;
			}
			set
			{
				if ((this._flgcapturapou != value))
				{
					this.SendPropertyChanging();
					this._flgcapturapou = value;
					this.SendPropertyChanged("flgcapturapou");
				}
			}
		}
		
		/// <summary>
		/// Nullable Char(2) code held as a string, with no length check in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustificativatraf", DbType="Char(2)")]
		public string idjustificativatraf
		{
			get
			{
				return this._idjustificativatraf;
			}
			set
			{
				if ((this._idjustificativatraf != value))
				{
					this.SendPropertyChanging();
					this._idjustificativatraf = value;
					this.SendPropertyChanged("idjustificativatraf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifinternatraf", DbType="Char(2)")]
		public string idjustifinternatraf
		{
			get
			{
				return this._idjustifinternatraf;
			}
			set
			{
				if ((this._idjustifinternatraf != value))
				{
					this.SendPropertyChanging();
					this._idjustifinternatraf = value;
					this.SendPropertyChanged("idjustifinternatraf");
				}
			}
		}
		
		/// <summary>
		/// Nullable char flag. It uses the same lifted comparison, so null to null is no change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgacertatrilho", DbType="Char(1)")]
		public System.Nullable<char> flgacertatrilho
		{
			get
			{
				return this._flgacertatrilho;
			}
			set
			{
				if ((this._flgacertatrilho != value))
				{
					this.SendPropertyChanging();
					this._flgacertatrilho = value;
					this.SendPropertyChanged("flgacertatrilho");
				}
			}
		}
		
		/// <summary>
		/// DateTime? column. A value that differs only in Kind is treated as unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fechamporta", DbType="DateTime")]
		public System.Nullable<System.DateTime> fechamporta
		{
			get
			{
				return this._fechamporta;
			}
			set
			{
				if ((this._fechamporta != value))
				{
					this.SendPropertyChanging();
					this._fechamporta = value;
					this.SendPropertyChanged("fechamporta");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(5,0). Null and 0 are distinct values here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagtrc", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> bagtrc
		{
			get
			{
				return this._bagtrc;
			}
			set
			{
				if ((this._bagtrc != value))
				{
					this.SendPropertyChanging();
					this._bagtrc = value;
					this.SendPropertyChanged("bagtrc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargatrc", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> cargatrc
		{
			get
			{
				return this._cargatrc;
			}
			set
			{
				if ((this._cargatrc != value))
				{
					this.SendPropertyChanging();
					this._cargatrc = value;
					this.SendPropertyChanged("cargatrc");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(6,0). Each of the following nullable decimals has its own independent
		/// setter, and none of them derives its value from another field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alowto", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> alowto
		{
			get
			{
				return this._alowto;
			}
			set
			{
				if ((this._alowto != value))
				{
					this.SendPropertyChanging();
					this._alowto = value;
					this.SendPropertyChanged("alowto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pbo", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> pbo
		{
			get
			{
				return this._pbo;
			}
			set
			{
				if ((this._pbo != value))
				{
					this.SendPropertyChanging();
					this._pbo = value;
					this.SendPropertyChanged("pbo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combsug", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> combsug
		{
			get
			{
				return this._combsug;
			}
			set
			{
				if ((this._combsug != value))
				{
					this.SendPropertyChanging();
					this._combsug = value;
					this.SendPropertyChanged("combsug");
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
					this.SendPropertyChanging();
					this._combtaxi = value;
					this.SendPropertyChanged("combtaxi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxchd", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxchd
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxinf", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxinf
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
		
		/// <summary>
		/// VarChar(6) code. The setter does not limit its length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcusto", DbType="VarChar(6)")]
		public string codcusto
		{
			get
			{
				return this._codcusto;
			}
			set
			{
				if ((this._codcusto != value))
				{
					this.SendPropertyChanging();
					this._codcusto = value;
					this.SendPropertyChanged("codcusto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacaotraf", DbType="VarChar(200)")]
		public string observacaotraf
		{
			get
			{
				return this._observacaotraf;
			}
			set
			{
				if ((this._observacaotraf != value))
				{
					this.SendPropertyChanging();
					this._observacaotraf = value;
					this.SendPropertyChanged("observacaotraf");
				}
			}
		}
		
		/// <summary>
		/// Nullable Decimal(6,0), kept apart from the non-nullable cargapaga column, and neither
		/// setter reads the other's value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagaexp", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> cargapagaexp
		{
			get
			{
				return this._cargapagaexp;
			}
			set
			{
				if ((this._cargapagaexp != value))
				{
					this.SendPropertyChanging();
					this._cargapagaexp = value;
					this.SendPropertyChanged("cargapagaexp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxcs", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxcs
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxcsres", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxcsres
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
		
		/// <summary>
		/// Nullable Decimal(4,0): up to 9999 in magnitude, with no bound checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_capac_pax", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> capac_pax
		{
			get
			{
				return this._capac_pax;
			}
			set
			{
				if ((this._capac_pax != value))
				{
					this.SendPropertyChanging();
					this._capac_pax = value;
					this.SendPropertyChanged("capac_pax");
				}
			}
		}
		
		/// <summary>
		/// The six porao columns are separate nullable Decimal(6,0) values. No setter sums them or
		/// compares them with any other field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao1", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao1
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao2", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao2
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao3", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao3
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao4", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao4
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao5", DbType="Decimal(6,0)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao6", DbType="Decimal(6,0)")]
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
		
		/// <summary>
		/// Nullable Decimal(5,0). This and the next three vol columns are independent of the
		/// matching non-nullable weight columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baglivrevol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> baglivrevol
		{
			get
			{
				return this._baglivrevol;
			}
			set
			{
				if ((this._baglivrevol != value))
				{
					this.SendPropertyChanging();
					this._baglivrevol = value;
					this.SendPropertyChanged("baglivrevol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagexcessovol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> bagexcessovol
		{
			get
			{
				return this._bagexcessovol;
			}
			set
			{
				if ((this._bagexcessovol != value))
				{
					this.SendPropertyChanging();
					this._bagexcessovol = value;
					this.SendPropertyChanged("bagexcessovol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagavol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cargapagavol
		{
			get
			{
				return this._cargapagavol;
			}
			set
			{
				if ((this._cargapagavol != value))
				{
					this.SendPropertyChanging();
					this._cargapagavol = value;
					this.SendPropertyChanged("cargapagavol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargagratisvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cargagratisvol
		{
			get
			{
				return this._cargagratisvol;
			}
			set
			{
				if ((this._cargagratisvol != value))
				{
					this.SendPropertyChanging();
					this._cargagratisvol = value;
					this.SendPropertyChanged("cargagratisvol");
				}
			}
		}
		
		/// <summary>
		/// VarChar(200) text. As with the other 200-character columns, the setter accepts any
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atendespec", DbType="VarChar(200)")]
		public string atendespec
		{
			get
			{
				return this._atendespec;
			}
			set
			{
				if ((this._atendespec != value))
				{
					this.SendPropertyChanging();
					this._atendespec = value;
					this.SendPropertyChanged("atendespec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_malote", DbType="VarChar(200)")]
		public string malote
		{
			get
			{
				return this._malote;
			}
			set
			{
				if ((this._malote != value))
				{
					this.SendPropertyChanging();
					this._malote = value;
					this.SendPropertyChanged("malote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_agente", DbType="VarChar(200)")]
		public string agente
		{
			get
			{
				return this._agente;
			}
			set
			{
				if ((this._agente != value))
				{
					this.SendPropertyChanging();
					this._agente = value;
					this.SendPropertyChanged("agente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supervisor", DbType="VarChar(200)")]
		public string supervisor
		{
			get
			{
				return this._supervisor;
			}
			set
			{
				if ((this._supervisor != value))
				{
					this.SendPropertyChanging();
					this._supervisor = value;
					this.SendPropertyChanged("supervisor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacaomvt", DbType="VarChar(200)")]
		public string observacaomvt
		{
			get
			{
				return this._observacaomvt;
			}
			set
			{
				if ((this._observacaomvt != value))
				{
					this.SendPropertyChanging();
					this._observacaomvt = value;
					this.SendPropertyChanged("observacaomvt");
				}
			}
		}
		
		/// <summary>
		/// DateTime? column, where null is distinct from any time and a change of Kind alone is
		/// ignored.
		/// </summary>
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
		
		/// <summary>
		/// Nullable Decimal(6,0). It is independent of the combustivel column and of
		/// combcortemotor.
		/// </summary>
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
					this.SendPropertyChanging();
					this._combpartidamotor = value;
					this.SendPropertyChanged("combpartidamotor");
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
					this.SendPropertyChanging();
					this._combcortemotor = value;
					this.SendPropertyChanged("combcortemotor");
				}
			}
		}
		
		/// <summary>
		/// Association matched on the full composite key. The getter always hands out the set
		/// object created in the constructor.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrecho_sig_diariotrechocomb", Storage="_sig_diariotrechocombs", ThisKey="seqvoodia,seqtrecho", OtherKey="seqvoodia,seqtrecho")]
		public EntitySet<sig_diariotrechocomb> sig_diariotrechocombs
		{
			get
			{
				return this._sig_diariotrechocombs;
			}
			set
			{
				// Assign copies the given items into the existing set instead of replacing the
				// field. The callbacks registered in the constructor therefore stay attached, and
				// anyone already holding the set sees the new contents.
				this._sig_diariotrechocombs.Assign(value);
			}
		}
		
		/// <summary>
		/// Joins seqaeropdest to sig_aeroporto.seqaeroporto. On the sig_aeroporto side this row
		/// lives in sig_diariotrechos, while the Origem link uses sig_diariotrechos1, so the two
		/// links to the same type never share a collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrecho", Storage="_sig_aeroportoDestino", ThisKey="seqaeropdest", OtherKey="seqaeroporto", IsForeignKey=true)]
		public sig_aeroporto sig_aeroportoDestino
		{
			get
			{
				return this._sig_aeroportoDestino.Entity;
			}
			set
			{
				sig_aeroporto previousValue = this._sig_aeroportoDestino.Entity;
				// The body runs when the entity differs, or when the reference was never loaded or
				// assigned. The second case lets a first assignment of null go through. For
				// example, on a new row, setting null here writes 0 to _seqaeropdest, and from
				// then on the seqaeropdest setter refuses changes.
				if (((previousValue != value) 
							|| (this._sig_aeroportoDestino.HasLoadedOrAssignedValue == false)))
				{
					// Changing is raised before either side is modified, so tracking sees the row
					// as it was.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before this row is removed from the old
						// entity's collection. If that removal leads back into this setter with
						// null, the check above finds null equal to null on an assigned reference
						// and returns instead of recursing.
						this._sig_aeroportoDestino.Entity = null;
						previousValue.sig_diariotrechos.Remove(this);
					}
					this._sig_aeroportoDestino.Entity = value;
					if ((value != null))
					{
						// Adding to the new entity's collection keeps both sides consistent in
						// memory. A callback that reassigns the same entity here stops at the
						// equality check.
						value.sig_diariotrechos.Add(this);
						// The key field is written directly, skipping the seqaeropdest setter,
						// whose guard would throw now that the reference is assigned. No
						// PropertyChanged fires for seqaeropdest itself, only for
						// sig_aeroportoDestino.
						this._seqaeropdest = value.seqaeroporto;
					}
					else
					{
						// Clearing the reference resets the key to 0, because the field is a
						// non-nullable decimal.
						this._seqaeropdest = default(decimal);
					}
					this.SendPropertyChanged("sig_aeroportoDestino");
				}
			}
		}
		
		/// <summary>
		/// Joins seqaeroporig to sig_aeroporto.seqaeroporto through the other side's
		/// sig_diariotrechos1 collection. The steps mirror sig_aeroportoDestino.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrecho1", Storage="_sig_aeroportoOrigem", ThisKey="seqaeroporig", OtherKey="seqaeroporto", IsForeignKey=true)]
		public sig_aeroporto sig_aeroportoOrigem
		{
			get
			{
				return this._sig_aeroportoOrigem.Entity;
			}
			set
			{
				// The previous entity is read first so that its collection can be updated after
				// the reference is cleared.
				sig_aeroporto previousValue = this._sig_aeroportoOrigem.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeroportoOrigem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so any re-entry with null on this reference does
						// nothing.
						this._sig_aeroportoOrigem.Entity = null;
						previousValue.sig_diariotrechos1.Remove(this);
					}
					this._sig_aeroportoOrigem.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechos1.Add(this);
						// Direct write that skips the guard in the seqaeroporig setter. Example:
						// assigning an entity whose seqaeroporto is 120 stores 120 here.
						this._seqaeroporig = value.seqaeroporto;
					}
					else
					{
						this._seqaeroporig = default(decimal);
					}
					this.SendPropertyChanged("sig_aeroportoOrigem");
				}
			}
		}
		
		/// <summary>
		/// Joins the string key prefixoaeronave to sig_aeronave.prefixored.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_diariotrecho", Storage="_sig_aeronave", ThisKey="prefixoaeronave", OtherKey="prefixored", IsForeignKey=true)]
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
					// Notification comes first, so the old reference and key are still in place
					// when tracking observes the change.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeronave.Entity = null;
						previousValue.sig_diariotrechos.Remove(this);
					}
					this._sig_aeronave.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechos.Add(this);
						// Copies the string key directly, skipping the prefixoaeronave setter and
						// its guard.
						this._prefixoaeronave = value.prefixored;
					}
					else
					{
						// Clearing the reference stores null, the default for string, rather than
						// any character value.
						this._prefixoaeronave = default(string);
					}
					this.SendPropertyChanged("sig_aeronave");
				}
			}
		}
		
		/// <summary>
		/// One-to-one link on seqvoodia alone. The sig_diariovoo side holds a single row in its
		/// sig_diariotrechos property, so linking and unlinking assign that property instead of
		/// adding to or removing from a collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrecho", Storage="_sig_diariovoo", ThisKey="seqvoodia", OtherKey="seqvoodia", IsForeignKey=true)]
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
						// The old entity's single back-reference is set to null outright, whatever
						// it pointed to.
						previousValue.sig_diariotrechos = null;
					}
					this._sig_diariovoo.Entity = value;
					if ((value != null))
					{
						// Assigning this row to the new entity's property replaces whatever row
						// that property held before.
						value.sig_diariotrechos = this;
						// Writes seqvoodia directly. sig_diariotrechodb writes the same field, so
						// whichever reference is assigned last decides the value. For example,
						// assigning a sig_diariovoo with seqvoodia 10 and then a
						// sig_diariotrechodb with seqvoodia 12 leaves 12.
						this._seqvoodia = value.seqvoodia;
					}
					else
					{
						// Clearing the link sets half of the primary key to 0, while seqtrecho
						// keeps its value.
						this._seqvoodia = default(decimal);
					}
					this.SendPropertyChanged("sig_diariovoo");
				}
			}
		}
		
		/// <summary>
		/// Joins seqfrota to sig_frota.seqfrota, with the same collection-based steps as the
		/// airport links.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_frota_sig_diariotrecho", Storage="_sig_frota", ThisKey="seqfrota", OtherKey="seqfrota", IsForeignKey=true)]
		public sig_frota sig_frota
		{
			get
			{
				return this._sig_frota.Entity;
			}
			set
			{
				sig_frota previousValue = this._sig_frota.Entity;
				if (((previousValue != value) 
							|| (this._sig_frota.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_frota.Entity = null;
						// Removal happens after the reference is emptied, so a callback that
						// clears this reference does not loop.
						previousValue.sig_diariotrechos.Remove(this);
					}
					this._sig_frota.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechos.Add(this);
						// Direct write that bypasses the seqfrota setter, which would throw
						// because the reference is now assigned.
						this._seqfrota = value.seqfrota;
					}
					else
					{
						this._seqfrota = default(decimal);
					}
					this.SendPropertyChanged("sig_frota");
				}
			}
		}
		
		/// <summary>
		/// One-to-one link over both key columns. The other side keeps a single back-reference, as
		/// with sig_diariovoo.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechodb_sig_diariotrecho", Storage="_sig_diariotrechodb", ThisKey="seqvoodia,seqtrecho", OtherKey="seqvoodia,seqtrecho", IsForeignKey=true)]
		public sig_diariotrechodb sig_diariotrechodb
		{
			get
			{
				return this._sig_diariotrechodb.Entity;
			}
			set
			{
				sig_diariotrechodb previousValue = this._sig_diariotrechodb.Entity;
				// As in the other reference setters, a first assignment of null still enters so
				// that the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._sig_diariotrechodb.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechodb.Entity = null;
						// The previous entity's back-reference is set to null, not removed from a
						// collection.
						previousValue.sig_diariotrechos = null;
					}
					this._sig_diariotrechodb.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechos = this;
						// Both key halves are copied, so this row's primary key matches the
						// referenced row. For example, a sig_diariotrechodb with 10 and 3 sets
						// seqvoodia to 10 and seqtrecho to 3.
						this._seqvoodia = value.seqvoodia;
						this._seqtrecho = value.seqtrecho;
					}
					else
					{
						// Clearing sets both halves to 0. This also overwrites any seqvoodia that
						// sig_diariovoo wrote earlier.
						this._seqvoodia = default(decimal);
						this._seqtrecho = default(decimal);
					}
					this.SendPropertyChanged("sig_diariotrechodb");
				}
			}
		}
		
		/// <summary>
		/// Raised before a field or reference changes, always with the shared argument object.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a change, carrying the name of the member whose setter ran.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived type can extend or replace the notification. Every setter and both
		/// collection callbacks call it before modifying state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// With no subscriber the call is skipped, so an entity used outside a data context
				// only pays for this check.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments each time with the given name. For reference setters that name is
		/// the reference property, not the key column that was also rewritten.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when an item is added. Raising Changing first lets tracking
		/// record this row before the child's reference is pointed here.
		/// </summary>
		private void attach_sig_diariotrechocombs(sig_diariotrechocomb entity)
		{
			this.SendPropertyChanging();
			// Setting the child's reference makes the link visible from both sides in memory.
			entity.sig_diariotrecho = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when an item is removed. It also raises Changing on this row
		/// before anything moves.
		/// </summary>
		private void detach_sig_diariotrechocombs(sig_diariotrechocomb entity)
		{
			this.SendPropertyChanging();
			// Leaves the removed child with no sig_diariotrecho reference in memory.
			entity.sig_diariotrecho = null;
		}
	}
}
#pragma warning restore 1591
