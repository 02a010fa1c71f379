/*
 * Maps each row of the dbo.sig_aeronave table to one object, keyed by prefixo, for use with a LINQ
 * to SQL DataContext. When a column property gets a different value, it raises PropertyChanging
 * before storing it and PropertyChanged with the property name after, so a change tracker can keep
 * the old values and mark the row dirty. The association properties keep both ends of each
 * relationship in step: the single-row links set the other entity's sig_aeronave, the fleet link
 * adds or removes this object from the fleet's sig_aeronaves and copies its seqfrota, and the
 * sig_diariotrechos collection calls the attach and detach helpers. Once sig_frota has been loaded
 * or assigned, seqfrota can only change through sig_frota.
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
	/// The mapping uses the table name with its schema; each property with a ColumnAttribute
	/// becomes a column in generated SQL, and Storage names the field that LINQ to SQL reads and
	/// writes directly when it loads a row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_aeronave")]
	public class sig_aeronave : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging call on every object; its empty name
		/// tells listeners only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key value; it is also the ThisKey of the three single-row associations, so those
		/// related rows are found by matching their prefixo to this one.
		/// </summary>
		private string _prefixo;
		
		/// <summary>
		/// Key into sig_frota; the sig_frota setter writes this field directly, skipping the guard
		/// in the seqfrota property, so that it always matches the assigned fleet.
		/// </summary>
		private decimal _seqfrota;
		
		/// <summary>
		/// Not the primary key, but the value that sig_diariotrecho rows match through their
		/// prefixoaeronave column.
		/// </summary>
		private string _prefixored;
		
		private decimal _capac_pax;
		
		private char _apu;
		
		private char _escada;
		
		private char _restricao;
		
		private string _textoaeronave;
		
		private System.DateTime _dtinicio;
		
		/// <summary>
		/// Nullable because the DateTime column allows NULL; the non-nullable DateTime and decimal
		/// fields map to NOT NULL columns.
		/// </summary>
		private System.Nullable<System.DateTime> _dtfim;
		
		private decimal _combmax;
		
		private decimal _mtogw;
		
		private decimal _mlgw;
		
		private decimal _mzfw;
		
		private decimal _mrw;
		
		private System.Nullable<decimal> _capac_cga;
		
		private System.Nullable<decimal> _pbo;
		
		private decimal _ordem;
		
		private char _unidade;
		
		private System.Nullable<System.DateTime> _dtiniciocnt;
		
		private System.Nullable<decimal> _qtdhora;
		
		private System.Nullable<decimal> _qtdciclo;
		
		private string _siglaempresa;
		
		private System.Nullable<char> _flgporao1;
		
		private System.Nullable<char> _flgporao2;
		
		private System.Nullable<char> _flgporao3;
		
		private System.Nullable<char> _flgporao4;
		
		private string _tipotransporte;
		
		private System.Nullable<decimal> _cargamaxuld;
		
		private System.Nullable<decimal> _qtdmaxuld;
		
		private System.Nullable<decimal> _qtdsecaopax;
		
		private System.Nullable<decimal> _armporao1;
		
		private System.Nullable<decimal> _armporao2;
		
		private System.Nullable<decimal> _armporao3;
		
		private System.Nullable<decimal> _armporao4;
		
		private System.Nullable<char> _flgporao5;
		
		private System.Nullable<char> _flgporao6;
		
		private System.Nullable<decimal> _armporao5;
		
		private System.Nullable<decimal> _armporao6;
		
		/// <summary>
		/// The three EntityRef fields for single rows start as default values with no loaded or
		/// assigned entity, so Entity reads as null until LINQ to SQL supplies a source or a setter
		/// assigns one.
		/// </summary>
		private EntityRef<sig_secaoarm> _sig_secaoarms;
		
		private EntityRef<sig_aeronaveenvelope> _sig_aeronaveenvelopes;
		
		/// <summary>
		/// Holds every sig_diariotrecho whose prefixoaeronave equals this object's prefixored.
		/// </summary>
		private EntitySet<sig_diariotrecho> _sig_diariotrechos;
		
		private EntityRef<sig_permanencia> _sig_permanencias;
		
		private EntityRef<sig_frota> _sig_frota;
		
		/// <summary>
		/// Sets up the relationship holders before any property is used; the EntitySet gets the
		/// attach and detach callbacks so that adding or removing an item also updates that item's
		/// sig_aeronave.
		/// </summary>
		public sig_aeronave()
		{
			this._sig_secaoarms = default(EntityRef<sig_secaoarm>);
			this._sig_aeronaveenvelopes = default(EntityRef<sig_aeronaveenvelope>);
			this._sig_diariotrechos = new EntitySet<sig_diariotrecho>(new Action<sig_diariotrecho>(this.attach_sig_diariotrechos), new Action<sig_diariotrecho>(this.detach_sig_diariotrechos));
			this._sig_permanencias = default(EntityRef<sig_permanencia>);
			this._sig_frota = default(EntityRef<sig_frota>);
		}
		
		/// <summary>
		/// CanBeNull=false with IsPrimaryKey makes prefixo the identity LINQ to SQL uses to track
		/// the object; Char(6) is a fixed-length SQL Server type, so values read back are padded
		/// with spaces to six characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prefixo", DbType="Char(6) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string prefixo
		{
			get
			{
				return this._prefixo;
			}
			set
			{
				// String != compares by value, so assigning an equal string raises no events and
				// leaves the object unchanged for the tracker.
				if ((this._prefixo != value))
				{
					// Changing has to be raised before the write so a listener can still see the
					// old value.
					this.SendPropertyChanging();
					this._prefixo = value;
					this.SendPropertyChanged("prefixo");
				}
			}
		}
		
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
					// After the fleet reference has been loaded or assigned, changing only the raw
					// key would leave it pointing at a different fleet than sig_frota, so LINQ to
					// SQL throws here; assign sig_frota instead, and it updates this key.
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
		/// Changing prefixored does not touch the already loaded sig_diariotrechos; this setter
		/// only stores the value and raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prefixored", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string prefixored
		{
			get
			{
				return this._prefixored;
			}
			set
			{
				if ((this._prefixored != value))
				{
					this.SendPropertyChanging();
					this._prefixored = value;
					this.SendPropertyChanged("prefixored");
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
					this.SendPropertyChanging();
					this._capac_pax = value;
					this.SendPropertyChanged("capac_pax");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL Char(1) column maps to a plain char, which is '\0' on a newly built object
		/// until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apu", DbType="Char(1) NOT NULL")]
		public char apu
		{
			get
			{
				return this._apu;
			}
			set
			{
				if ((this._apu != value))
				{
					this.SendPropertyChanging();
					this._apu = value;
					this.SendPropertyChanged("apu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_escada", DbType="Char(1) NOT NULL")]
		public char escada
		{
			get
			{
				return this._escada;
			}
			set
			{
				if ((this._escada != value))
				{
					this.SendPropertyChanging();
					this._escada = value;
					this.SendPropertyChanged("escada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_restricao", DbType="Char(1) NOT NULL")]
		public char restricao
		{
			get
			{
				return this._restricao;
			}
			set
			{
				if ((this._restricao != value))
				{
					this.SendPropertyChanging();
					this._restricao = value;
					this.SendPropertyChanged("restricao");
				}
			}
		}
		
		/// <summary>
		/// VarChar(40) and nullable: null is accepted, and nothing in this setter checks the
		/// length, so only the database column limits it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_textoaeronave", DbType="VarChar(40)")]
		public string textoaeronave
		{
			get
			{
				return this._textoaeronave;
			}
			set
			{
				if ((this._textoaeronave != value))
				{
					this.SendPropertyChanging();
					this._textoaeronave = value;
					this.SendPropertyChanged("textoaeronave");
				}
			}
		}
		
		/// <summary>
		/// A new object starts with DateTime.MinValue, which is earlier than the SQL Server
		/// datetime range allows, so it must be set before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtinicio", DbType="DateTime NOT NULL")]
		public System.DateTime dtinicio
		{
			get
			{
				return this._dtinicio;
			}
			set
			{
				if ((this._dtinicio != value))
				{
					this.SendPropertyChanging();
					this._dtinicio = value;
					this.SendPropertyChanged("dtinicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtfim", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtfim
		{
			get
			{
				return this._dtfim;
			}
			set
			{
				// The comparison is lifted over Nullable: null against null counts as equal and
				// raises nothing, while null against a date counts as different.
				if ((this._dtfim != value))
				{
					this.SendPropertyChanging();
					this._dtfim = value;
					this.SendPropertyChanged("dtfim");
				}
			}
		}
		
		/// <summary>
		/// Decimal(6,0) allows whole numbers up to 999999; the setter neither rounds nor checks
		/// range, so a value with decimals or more digits is accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combmax", DbType="Decimal(6,0) NOT NULL")]
		public decimal combmax
		{
			get
			{
				return this._combmax;
			}
			set
			{
				if ((this._combmax != value))
				{
					this.SendPropertyChanging();
					this._combmax = value;
					this.SendPropertyChanged("combmax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mtogw", DbType="Decimal(6,0) NOT NULL")]
		public decimal mtogw
		{
			get
			{
				return this._mtogw;
			}
			set
			{
				if ((this._mtogw != value))
				{
					this.SendPropertyChanging();
					this._mtogw = value;
					this.SendPropertyChanged("mtogw");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mlgw", DbType="Decimal(6,0) NOT NULL")]
		public decimal mlgw
		{
			get
			{
				return this._mlgw;
			}
			set
			{
				if ((this._mlgw != value))
				{
					this.SendPropertyChanging();
					this._mlgw = value;
					this.SendPropertyChanged("mlgw");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mzfw", DbType="Decimal(6,0) NOT NULL")]
		public decimal mzfw
		{
			get
			{
				return this._mzfw;
			}
			set
			{
				if ((this._mzfw != value))
				{
					this.SendPropertyChanging();
					this._mzfw = value;
					this.SendPropertyChanged("mzfw");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mrw", DbType="Decimal(6,0) NOT NULL")]
		public decimal mrw
		{
			get
			{
				return this._mrw;
			}
			set
			{
				if ((this._mrw != value))
				{
					this.SendPropertyChanging();
					this._mrw = value;
					this.SendPropertyChanged("mrw");
				}
			}
		}
		
		/// <summary>
		/// Nullable decimal for a column without NOT NULL; null means no value stored, not zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_capac_cga", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> capac_cga
		{
			get
			{
				return this._capac_cga;
			}
			set
			{
				if ((this._capac_cga != value))
				{
					this.SendPropertyChanging();
					this._capac_cga = value;
					this.SendPropertyChanged("capac_cga");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordem", DbType="Decimal(3,0) NOT NULL")]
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
					this.SendPropertyChanging();
					this._ordem = value;
					this.SendPropertyChanged("ordem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unidade", DbType="Char(1) NOT NULL")]
		public char unidade
		{
			get
			{
				return this._unidade;
			}
			set
			{
				if ((this._unidade != value))
				{
					this.SendPropertyChanging();
					this._unidade = value;
					this.SendPropertyChanged("unidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtiniciocnt", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtiniciocnt
		{
			get
			{
				return this._dtiniciocnt;
			}
			set
			{
				if ((this._dtiniciocnt != value))
				{
					this.SendPropertyChanging();
					this._dtiniciocnt = value;
					this.SendPropertyChanged("dtiniciocnt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdhora", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> qtdhora
		{
			get
			{
				return this._qtdhora;
			}
			set
			{
				if ((this._qtdhora != value))
				{
					this.SendPropertyChanging();
					this._qtdhora = value;
					this.SendPropertyChanged("qtdhora");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdciclo", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> qtdciclo
		{
			get
			{
				return this._qtdciclo;
			}
			set
			{
				if ((this._qtdciclo != value))
				{
					this.SendPropertyChanging();
					this._qtdciclo = value;
					this.SendPropertyChanged("qtdciclo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_siglaempresa", DbType="Char(3)")]
		public string siglaempresa
		{
			get
			{
				return this._siglaempresa;
			}
			set
			{
				if ((this._siglaempresa != value))
				{
					this.SendPropertyChanging();
					this._siglaempresa = value;
					this.SendPropertyChanged("siglaempresa");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;char&gt; maps a Char(1) column that allows NULL, so it holds either one
		/// character or no value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgporao1", DbType="Char(1)")]
		public System.Nullable<char> flgporao1
		{
			get
			{
				return this._flgporao1;
			}
			set
			{
				if ((this._flgporao1 != value))
				{
					this.SendPropertyChanging();
					this._flgporao1 = value;
					this.SendPropertyChanged("flgporao1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgporao2", DbType="Char(1)")]
		public System.Nullable<char> flgporao2
		{
			get
			{
				return this._flgporao2;
			}
			set
			{
				if ((this._flgporao2 != value))
				{
					this.SendPropertyChanging();
					this._flgporao2 = value;
					this.SendPropertyChanged("flgporao2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgporao3", DbType="Char(1)")]
		public System.Nullable<char> flgporao3
		{
			get
			{
				return this._flgporao3;
			}
			set
			{
				if ((this._flgporao3 != value))
				{
					this.SendPropertyChanging();
					this._flgporao3 = value;
					this.SendPropertyChanged("flgporao3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgporao4", DbType="Char(1)")]
		public System.Nullable<char> flgporao4
		{
			get
			{
				return this._flgporao4;
			}
			set
			{
				if ((this._flgporao4 != value))
				{
					this.SendPropertyChanging();
					this._flgporao4 = value;
					this.SendPropertyChanged("flgporao4");
				}
			}
		}
		
		/// <summary>
		/// Char(3) is fixed-length, so a shorter string read back from the database comes back
		/// padded with spaces to three characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipotransporte", DbType="Char(3)")]
		public string tipotransporte
		{
			get
			{
				return this._tipotransporte;
			}
			set
			{
				if ((this._tipotransporte != value))
				{
					this.SendPropertyChanging();
					this._tipotransporte = value;
					this.SendPropertyChanged("tipotransporte");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargamaxuld", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> cargamaxuld
		{
			get
			{
				return this._cargamaxuld;
			}
			set
			{
				if ((this._cargamaxuld != value))
				{
					this.SendPropertyChanging();
					this._cargamaxuld = value;
					this.SendPropertyChanged("cargamaxuld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdmaxuld", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> qtdmaxuld
		{
			get
			{
				return this._qtdmaxuld;
			}
			set
			{
				if ((this._qtdmaxuld != value))
				{
					this.SendPropertyChanging();
					this._qtdmaxuld = value;
					this.SendPropertyChanged("qtdmaxuld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdsecaopax", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> qtdsecaopax
		{
			get
			{
				return this._qtdsecaopax;
			}
			set
			{
				if ((this._qtdsecaopax != value))
				{
					this.SendPropertyChanging();
					this._qtdsecaopax = value;
					this.SendPropertyChanged("qtdsecaopax");
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,4) holds up to four digits before the point and four after, for example
		/// 1234.5678.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_armporao1", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> armporao1
		{
			get
			{
				return this._armporao1;
			}
			set
			{
				if ((this._armporao1 != value))
				{
					this.SendPropertyChanging();
					this._armporao1 = value;
					this.SendPropertyChanged("armporao1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_armporao2", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> armporao2
		{
			get
			{
				return this._armporao2;
			}
			set
			{
				if ((this._armporao2 != value))
				{
					this.SendPropertyChanging();
					this._armporao2 = value;
					this.SendPropertyChanged("armporao2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_armporao3", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> armporao3
		{
			get
			{
				return this._armporao3;
			}
			set
			{
				if ((this._armporao3 != value))
				{
					this.SendPropertyChanging();
					this._armporao3 = value;
					this.SendPropertyChanged("armporao3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_armporao4", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> armporao4
		{
			get
			{
				return this._armporao4;
			}
			set
			{
				if ((this._armporao4 != value))
				{
					this.SendPropertyChanging();
					this._armporao4 = value;
					this.SendPropertyChanged("armporao4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgporao5", DbType="Char(1)")]
		public System.Nullable<char> flgporao5
		{
			get
			{
				return this._flgporao5;
			}
			set
			{
				if ((this._flgporao5 != value))
				{
					this.SendPropertyChanging();
					this._flgporao5 = value;
					this.SendPropertyChanged("flgporao5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgporao6", DbType="Char(1)")]
		public System.Nullable<char> flgporao6
		{
			get
			{
				return this._flgporao6;
			}
			set
			{
				if ((this._flgporao6 != value))
				{
					this.SendPropertyChanging();
					this._flgporao6 = value;
					this.SendPropertyChanged("flgporao6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_armporao5", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> armporao5
		{
			get
			{
				return this._armporao5;
			}
			set
			{
				if ((this._armporao5 != value))
				{
					this.SendPropertyChanging();
					this._armporao5 = value;
					this.SendPropertyChanged("armporao5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_armporao6", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> armporao6
		{
			get
			{
				return this._armporao6;
			}
			set
			{
				if ((this._armporao6 != value))
				{
					this.SendPropertyChanging();
					this._armporao6 = value;
					this.SendPropertyChanged("armporao6");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey=false means the key column is on the sig_secaoarm side, matched on prefixo;
		/// IsUnique=true allows at most one such row for each aircraft.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_secaoarm", Storage="_sig_secaoarms", ThisKey="prefixo", OtherKey="prefixo", IsUnique=true, IsForeignKey=false)]
		public sig_secaoarm sig_secaoarms
		{
			get
			{
				return this._sig_secaoarms.Entity;
			}
			set
			{
				sig_secaoarm previousValue = this._sig_secaoarms.Entity;
				// The second test lets the body run even when null is assigned to an unloaded
				// reference, which records an assigned value so the reference counts as set.
				if (((previousValue != value) 
							|| (this._sig_secaoarms.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old entity's back link is reset, so
						// if that reset comes back into this setter, it finds null as the current
						// value and stops.
						this._sig_secaoarms.Entity = null;
						previousValue.sig_aeronave = null;
					}
					this._sig_secaoarms.Entity = value;
					if ((value != null))
					{
						// Sets the back link so that the new entity's sig_aeronave points at this
						// object.
						value.sig_aeronave = this;
					}
					this.SendPropertyChanged("sig_secaoarms");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as sig_secaoarms: a single row on the other side, found by matching
		/// prefixo, with both ends kept in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_aeronaveenvelope", Storage="_sig_aeronaveenvelopes", ThisKey="prefixo", OtherKey="prefixo", IsUnique=true, IsForeignKey=false)]
		public sig_aeronaveenvelope sig_aeronaveenvelopes
		{
			get
			{
				return this._sig_aeronaveenvelopes.Entity;
			}
			set
			{
				sig_aeronaveenvelope previousValue = this._sig_aeronaveenvelopes.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeronaveenvelopes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeronaveenvelopes.Entity = null;
						previousValue.sig_aeronave = null;
					}
					this._sig_aeronaveenvelopes.Entity = value;
					if ((value != null))
					{
						value.sig_aeronave = this;
					}
					this.SendPropertyChanged("sig_aeronaveenvelopes");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link that matches on prefixored, not on the primary key, to the child's
		/// prefixoaeronave column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_diariotrecho", Storage="_sig_diariotrechos", ThisKey="prefixored", OtherKey="prefixoaeronave")]
		public EntitySet<sig_diariotrecho> sig_diariotrechos
		{
			get
			{
				return this._sig_diariotrechos;
			}
			set
			{
				// Assign replaces the set's contents with the given items; items added or removed
				// go through the attach and detach callbacks set up in the constructor.
				this._sig_diariotrechos.Assign(value);
			}
		}
		
		/// <summary>
		/// Single sig_permanencia row matched on prefixo; the setter keeps both ends in step in the
		/// same way as the other single-row links.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeronave_sig_permanencia", Storage="_sig_permanencias", ThisKey="prefixo", OtherKey="prefixo", IsUnique=true, IsForeignKey=false)]
		public sig_permanencia sig_permanencias
		{
			get
			{
				return this._sig_permanencias.Entity;
			}
			set
			{
				sig_permanencia previousValue = this._sig_permanencias.Entity;
				if (((previousValue != value) 
							|| (this._sig_permanencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_permanencias.Entity = null;
						previousValue.sig_aeronave = null;
					}
					this._sig_permanencias.Entity = value;
					if ((value != null))
					{
						value.sig_aeronave = this;
					}
					this.SendPropertyChanged("sig_permanencias");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey=true: this row holds the key, seqfrota, matched to sig_frota.seqfrota, and
		/// one fleet can have many aircraft.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_frota_sig_aeronave", Storage="_sig_frota", ThisKey="seqfrota", OtherKey="seqfrota", IsForeignKey=true)]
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
						// Takes this aircraft out of the old fleet's collection so that the fleet
						// no longer lists it.
						previousValue.sig_aeronaves.Remove(this);
					}
					this._sig_frota.Entity = value;
					if ((value != null))
					{
						// Adds this object to the new fleet's collection, then copies that fleet's
						// key; the field is written directly because the seqfrota property would
						// now throw. Example: assigning a fleet whose seqfrota is 12 sets
						// _seqfrota to 12.
						value.sig_aeronaves.Add(this);
						this._seqfrota = value.seqfrota;
					}
					else
					{
						// Clearing the fleet sets the key to 0, the decimal default, since the NOT
						// NULL column cannot hold null.
						this._seqfrota = default(decimal);
					}
					this.SendPropertyChanged("sig_frota");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how notifications are raised; the null check skips the
		/// call when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared args with an empty property name, whichever property is
				// changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike Changing, this builds new args on every call so listeners get the name of the
		/// property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when an item is added: it raises Changing on this aircraft, then
		/// points the item back at it.
		/// </summary>
		private void attach_sig_diariotrechos(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeronave = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when an item is removed: it raises Changing, then clears the
		/// item's link to this aircraft.
		/// </summary>
		private void detach_sig_diariotrechos(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeronave = null;
		}
	}
}
#pragma warning restore 1591
