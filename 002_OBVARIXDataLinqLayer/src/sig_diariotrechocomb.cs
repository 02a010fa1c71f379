/*
 * Maps one row of the dbo.sig_diariotrechocomb table for LINQ to SQL: a record keyed by seqvoodia,
 * seqtrecho and seqcombinada that holds many whole-number decimal counts and weights, two
 * one-character flags, links to a parent sig_diariotrecho, a destination airport and a
 * sig_diariovoo, and two child sets. Each column setter returns early when the value is unchanged;
 * otherwise it raises PropertyChanging, writes the field and raises PropertyChanged, which lets a
 * DataContext track edits. Setters for key columns that back a parent reference refuse changes
 * once that reference is loaded or assigned. The reference setters instead copy the parent's key
 * straight into the fields and keep the parent's side of the link in step. The child sets keep
 * each child's back reference in step through callbacks wired in the constructor.
 */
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
	/// The table name in this attribute is what LINQ to SQL reads and writes. The two interfaces
	/// let a DataContext take change notices from the setters instead of comparing copies of every
	/// record.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechocomb")]
	public class sig_diariotrechocomb : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// Every PropertyChanging raise in this class uses this one static instance. Its property
		/// name is empty, so a listener learns only that this record is about to change, not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// First part of the primary key. It also backs the foreign keys to sig_diariotrecho (with
		/// seqtrecho) and to sig_diariovoo, so both of those reference setters overwrite it
		/// directly.
		/// </summary>
		private decimal _seqvoodia;

		/// <summary>
		/// Second key part. Together with _seqvoodia it matches the parent sig_diariotrecho row,
		/// and the reference setter for that parent overwrites it.
		/// </summary>
		private decimal _seqtrecho;

		/// <summary>
		/// Third key part and the only one not tied to a parent reference, so nothing but its own
		/// property setter writes it.
		/// </summary>
		private decimal _seqcombinada;

		/// <summary>
		/// Backs the link to sig_aeroportoDestino. The reference setter overwrites it with the
		/// airport's seqaeroporto.
		/// </summary>
		private decimal _seqaeropdest;

		/// <summary>
		/// From here to _correiolc the columns are NOT NULL, so these fields are plain decimals and
		/// a new record starts them at zero.
		/// </summary>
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

		/// <summary>
		/// From here to _correiolctran the names repeat the block above with a tran suffix. Unlike
		/// _seqaeropdest, this airport number has no association, so no reference setter writes it
		/// and no guard blocks changes to it.
		/// </summary>
		private decimal _seqaeropdesttran;

		private decimal _paxprimeiratran;

		/// <summary>
		/// This is the only nullable field in the tran block, matching a column that lacks NOT
		/// NULL. Null and zero are distinct values here.
		/// </summary>
		private System.Nullable<decimal> _paxeconomicatran;

		private decimal _paxespecialtran;

		private decimal _paxturismotran;

		private decimal _paxgratistran;

		private decimal _baglivretran;

		private decimal _bagexcessotran;

		private decimal _cargapagatran;

		private decimal _cargagratistran;

		private decimal _correioaotran;

		private decimal _correiolctran;

		/// <summary>
		/// From here on every column allows NULL, so the fields are nullable and a new record
		/// starts them at null rather than zero.
		/// </summary>
		private System.Nullable<decimal> _paxtrc;

		/// <summary>
		/// A Char(1) column maps to a nullable char, so this flag holds one character or null.
		/// </summary>
		private System.Nullable<char> _flgcapturapax;

		private System.Nullable<decimal> _paxpago;

		private System.Nullable<decimal> _paxpad;

		private System.Nullable<decimal> _paxdhc;

		private System.Nullable<decimal> _bagtrc;

		private System.Nullable<decimal> _cargatrc;

		private System.Nullable<decimal> _paxchd;

		private System.Nullable<decimal> _paxinf;

		private System.Nullable<decimal> _paxchdtran;

		private System.Nullable<decimal> _paxinftran;

		private System.Nullable<decimal> _porao1;

		private System.Nullable<decimal> _porao2;

		private System.Nullable<decimal> _porao3;

		private System.Nullable<decimal> _porao4;

		private System.Nullable<decimal> _porao1tran;

		private System.Nullable<decimal> _porao2tran;

		private System.Nullable<decimal> _porao3tran;

		private System.Nullable<decimal> _porao4tran;

		private System.Nullable<char> _flgfinalizado;

		private System.Nullable<decimal> _pesobruto;

		private System.Nullable<decimal> _paxchdtrc;

		private System.Nullable<decimal> _paxinftrc;

		private System.Nullable<decimal> _bagexcessotrc;

		private System.Nullable<decimal> _cargagratistrc;

		private System.Nullable<decimal> _cargapagaexp;

		private System.Nullable<decimal> _paxcs;

		private System.Nullable<decimal> _paxcsres;

		private System.Nullable<decimal> _baglivrevol;

		private System.Nullable<decimal> _bagexcessovol;

		private System.Nullable<decimal> _cargapagavol;

		private System.Nullable<decimal> _cargagratisvol;

		private System.Nullable<decimal> _baglivretrcvol;

		private System.Nullable<decimal> _bagexcessotrcvol;

		private System.Nullable<decimal> _cargapagatrcvol;

		private System.Nullable<decimal> _cargagratistrcvol;

		private System.Nullable<decimal> _baglivretranvol;

		private System.Nullable<decimal> _bagexcessotranvol;

		private System.Nullable<decimal> _cargapagatranvol;

		private System.Nullable<decimal> _cargagratistranvol;

		private System.Nullable<decimal> _porao5;

		private System.Nullable<decimal> _porao6;

		private System.Nullable<decimal> _porao5tran;

		private System.Nullable<decimal> _porao6tran;

		/// <summary>
		/// Child sets are created once in the constructor with their callbacks. The public setters
		/// refill them through Assign and never replace the objects.
		/// </summary>
		private EntitySet<sig_diariotrechocombcarga> _sig_diariotrechocombcargas;

		private EntitySet<sig_diariotrechocombtran> _sig_diariotrechocombtrans;

		/// <summary>
		/// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false until
		/// a load or an assignment. The key setters and reference setters below both test that
		/// state.
		/// </summary>
		private EntityRef<sig_diariotrecho> _sig_diariotrecho;

		private EntityRef<sig_aeroporto> _sig_aeroportoDestino;

		private EntityRef<sig_diariovoo> _sig_diariovoo;
		/// <summary>
		/// LINQ to SQL also calls this parameterless constructor when it builds records from query
		/// rows, so loaded records get the same callback-wired sets as new ones.
		/// </summary>
		public sig_diariotrechocomb()
		{
			// The cargo and transit sets get attach and detach callbacks. Adding or removing a child
			// through a set also sets or clears that child's back reference to this record.
			this._sig_diariotrechocombcargas = new EntitySet<sig_diariotrechocombcarga>(new Action<sig_diariotrechocombcarga>(this.attach_sig_diariotrechocombcargas), new Action<sig_diariotrechocombcarga>(this.detach_sig_diariotrechocombcargas));
			this._sig_diariotrechocombtrans = new EntitySet<sig_diariotrechocombtran>(new Action<sig_diariotrechocombtran>(this.attach_sig_diariotrechocombtrans), new Action<sig_diariotrechocombtran>(this.detach_sig_diariotrechocombtrans));
			// These assignments restate the empty start state. Each reference reports
			// HasLoadedOrAssignedValue as false until it is first loaded or set.
			this._sig_diariotrecho = default(EntityRef<sig_diariotrecho>);
			this._sig_aeroportoDestino = default(EntityRef<sig_aeroporto>);
			this._sig_diariovoo = default(EntityRef<sig_diariovoo>);
		}

		/// <summary>
		/// Decimal(10,0) NOT NULL: whole numbers of up to ten digits. The setter does not check
		/// this range; only the column does.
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
				// The equality test skips both events, so assigning the value the field already
				// holds does not mark the record as changed.
				if (this._seqvoodia != value)
				{
					// The key must keep matching any parent that is loaded or assigned, so either
					// reference blocks the change. Example: after sig_diariotrecho loads with
					// seqvoodia 1234, setting 1235 throws, while setting 1234 again returns at the
					// equality test first. To move the record, assign a different parent instead.
					if (this._sig_diariotrecho.HasLoadedOrAssignedValue || this._sig_diariovoo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the write, so a listener still sees the old value when the
					// notice arrives.
					this.SendPropertyChanging();
					this._seqvoodia = value;
					// The name passed here is the property name, which is what PropertyChanged
					// listeners match against.
					this.SendPropertyChanged("seqvoodia");
				}
			}
		}

		/// <summary>
		/// Decimal(2,0) limits this key part to whole numbers of at most two digits, that is, -99
		/// to 99.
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
				if (this._seqtrecho != value)
				{
					// Only the sig_diariotrecho association uses this column, so a loaded
					// sig_diariovoo does not block the change.
					if (this._sig_diariotrecho.HasLoadedOrAssignedValue)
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
				// No association uses this key part, so it has no foreign-key guard, unlike
				// seqvoodia and seqtrecho.
				if (this._seqcombinada != value)
				{
					this.SendPropertyChanging();
					this._seqcombinada = value;
					this.SendPropertyChanged("seqcombinada");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropdest", DbType="Decimal(4,0) NOT NULL")]
		public decimal seqaeropdest
		{
			get
			{
				return this._seqaeropdest;
			}
			set
			{
				if (this._seqaeropdest != value)
				{
					// Once the destination airport is loaded or assigned, this number can change
					// only by assigning a different airport through sig_aeroportoDestino.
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
		/// Decimal(3,0) NOT NULL holds whole numbers of at most three digits. The count columns
		/// that follow share this setter pattern, and none of the setters checks the width.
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
				if (this._paxprimeira != value)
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
				if (this._paxeconomica != value)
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
				if (this._paxespecial != value)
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
				if (this._paxturismo != value)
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
				if (this._paxgratis != value)
				{
					this.SendPropertyChanging();
					this._paxgratis = value;
					this.SendPropertyChanged("paxgratis");
				}
			}
		}

		/// <summary>
		/// Baggage columns use Decimal(5,0). The cargapaga, cargagratis and correio columns that
		/// follow use Decimal(6,0).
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
				if (this._baglivre != value)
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
				if (this._bagexcesso != value)
				{
					this.SendPropertyChanging();
					this._bagexcesso = value;
					this.SendPropertyChanged("bagexcesso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapaga", DbType="Decimal(6,0) NOT NULL")]
		public decimal cargapaga
		{
			get
			{
				return this._cargapaga;
			}
			set
			{
				if (this._cargapaga != value)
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
				if (this._cargagratis != value)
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
				if (this._correioao != value)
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
				if (this._correiolc != value)
				{
					this.SendPropertyChanging();
					this._correiolc = value;
					this.SendPropertyChanged("correiolc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropdesttran", DbType="Decimal(4,0) NOT NULL")]
		public decimal seqaeropdesttran
		{
			get
			{
				return this._seqaeropdesttran;
			}
			set
			{
				// With no association behind it, this airport number can be set at any time, even
				// while sig_aeroportoDestino is loaded.
				if (this._seqaeropdesttran != value)
				{
					this.SendPropertyChanging();
					this._seqaeropdesttran = value;
					this.SendPropertyChanged("seqaeropdesttran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxprimeiratran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxprimeiratran
		{
			get
			{
				return this._paxprimeiratran;
			}
			set
			{
				if (this._paxprimeiratran != value)
				{
					this.SendPropertyChanging();
					this._paxprimeiratran = value;
					this.SendPropertyChanged("paxprimeiratran");
				}
			}
		}

		/// <summary>
		/// The column has no NOT NULL, which is why the property type is nullable, unlike the other
		/// pax tran counts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxeconomicatran", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxeconomicatran
		{
			get
			{
				return this._paxeconomicatran;
			}
			set
			{
				// The comparison is lifted to nullable. Null against null counts as equal, so
				// setting null twice raises nothing. Null against 0 counts as different, so
				// changing a zero to null raises both events.
				if (this._paxeconomicatran != value)
				{
					this.SendPropertyChanging();
					this._paxeconomicatran = value;
					this.SendPropertyChanged("paxeconomicatran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxespecialtran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxespecialtran
		{
			get
			{
				return this._paxespecialtran;
			}
			set
			{
				if (this._paxespecialtran != value)
				{
					this.SendPropertyChanging();
					this._paxespecialtran = value;
					this.SendPropertyChanged("paxespecialtran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxturismotran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxturismotran
		{
			get
			{
				return this._paxturismotran;
			}
			set
			{
				if (this._paxturismotran != value)
				{
					this.SendPropertyChanging();
					this._paxturismotran = value;
					this.SendPropertyChanged("paxturismotran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxgratistran", DbType="Decimal(3,0) NOT NULL")]
		public decimal paxgratistran
		{
			get
			{
				return this._paxgratistran;
			}
			set
			{
				if (this._paxgratistran != value)
				{
					this.SendPropertyChanging();
					this._paxgratistran = value;
					this.SendPropertyChanged("paxgratistran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baglivretran", DbType="Decimal(5,0) NOT NULL")]
		public decimal baglivretran
		{
			get
			{
				return this._baglivretran;
			}
			set
			{
				if (this._baglivretran != value)
				{
					this.SendPropertyChanging();
					this._baglivretran = value;
					this.SendPropertyChanged("baglivretran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagexcessotran", DbType="Decimal(5,0) NOT NULL")]
		public decimal bagexcessotran
		{
			get
			{
				return this._bagexcessotran;
			}
			set
			{
				if (this._bagexcessotran != value)
				{
					this.SendPropertyChanging();
					this._bagexcessotran = value;
					this.SendPropertyChanged("bagexcessotran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagatran", DbType="Decimal(6,0) NOT NULL")]
		public decimal cargapagatran
		{
			get
			{
				return this._cargapagatran;
			}
			set
			{
				if (this._cargapagatran != value)
				{
					this.SendPropertyChanging();
					this._cargapagatran = value;
					this.SendPropertyChanged("cargapagatran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargagratistran", DbType="Decimal(6,0) NOT NULL")]
		public decimal cargagratistran
		{
			get
			{
				return this._cargagratistran;
			}
			set
			{
				if (this._cargagratistran != value)
				{
					this.SendPropertyChanging();
					this._cargagratistran = value;
					this.SendPropertyChanged("cargagratistran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correioaotran", DbType="Decimal(6,0) NOT NULL")]
		public decimal correioaotran
		{
			get
			{
				return this._correioaotran;
			}
			set
			{
				if (this._correioaotran != value)
				{
					this.SendPropertyChanging();
					this._correioaotran = value;
					this.SendPropertyChanged("correioaotran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correiolctran", DbType="Decimal(6,0) NOT NULL")]
		public decimal correiolctran
		{
			get
			{
				return this._correiolctran;
			}
			set
			{
				if (this._correiolctran != value)
				{
					this.SendPropertyChanging();
					this._correiolctran = value;
					this.SendPropertyChanged("correiolctran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxtrc", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxtrc
		{
			get
			{
				return this._paxtrc;
			}
			set
			{
				if (this._paxtrc != value)
				{
					this.SendPropertyChanging();
					this._paxtrc = value;
					this.SendPropertyChanged("paxtrc");
				}
			}
		}

		/// <summary>
		/// Char(1) flag stored as a nullable char. The setter accepts any character, and null
		/// clears the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcapturapax", DbType="Char(1)")]
		public System.Nullable<char> flgcapturapax
		{
			get
			{
				return this._flgcapturapax;
			}
			set
			{
				// The nullable comparison works as for the decimals: null against 'S' differs, and
				// null against null does not.
				if (this._flgcapturapax != value)
				{
					this.SendPropertyChanging();
					this._flgcapturapax = value;
					this.SendPropertyChanged("flgcapturapax");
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
				if (this._paxpago != value)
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
				if (this._paxpad != value)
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
				if (this._paxdhc != value)
				{
					this.SendPropertyChanging();
					this._paxdhc = value;
					this.SendPropertyChanged("paxdhc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagtrc", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> bagtrc
		{
			get
			{
				return this._bagtrc;
			}
			set
			{
				if (this._bagtrc != value)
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
				if (this._cargatrc != value)
				{
					this.SendPropertyChanging();
					this._cargatrc = value;
					this.SendPropertyChanged("cargatrc");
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
				if (this._paxchd != value)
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
				if (this._paxinf != value)
				{
					this.SendPropertyChanging();
					this._paxinf = value;
					this.SendPropertyChanged("paxinf");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxchdtran", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxchdtran
		{
			get
			{
				return this._paxchdtran;
			}
			set
			{
				if (this._paxchdtran != value)
				{
					this.SendPropertyChanging();
					this._paxchdtran = value;
					this.SendPropertyChanged("paxchdtran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxinftran", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxinftran
		{
			get
			{
				return this._paxinftran;
			}
			set
			{
				if (this._paxinftran != value)
				{
					this.SendPropertyChanging();
					this._paxinftran = value;
					this.SendPropertyChanged("paxinftran");
				}
			}
		}

		/// <summary>
		/// porao1 to porao4, their tran forms and porao5 and porao6 below are all nullable
		/// Decimal(6,0) columns with the same setter pattern.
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
				if (this._porao1 != value)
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
				if (this._porao2 != value)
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
				if (this._porao3 != value)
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
				if (this._porao4 != value)
				{
					this.SendPropertyChanging();
					this._porao4 = value;
					this.SendPropertyChanged("porao4");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao1tran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao1tran
		{
			get
			{
				return this._porao1tran;
			}
			set
			{
				if (this._porao1tran != value)
				{
					this.SendPropertyChanging();
					this._porao1tran = value;
					this.SendPropertyChanged("porao1tran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao2tran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao2tran
		{
			get
			{
				return this._porao2tran;
			}
			set
			{
				if (this._porao2tran != value)
				{
					this.SendPropertyChanging();
					this._porao2tran = value;
					this.SendPropertyChanged("porao2tran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao3tran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao3tran
		{
			get
			{
				return this._porao3tran;
			}
			set
			{
				if (this._porao3tran != value)
				{
					this.SendPropertyChanging();
					this._porao3tran = value;
					this.SendPropertyChanged("porao3tran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao4tran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao4tran
		{
			get
			{
				return this._porao4tran;
			}
			set
			{
				if (this._porao4tran != value)
				{
					this.SendPropertyChanging();
					this._porao4tran = value;
					this.SendPropertyChanged("porao4tran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgfinalizado", DbType="Char(1)")]
		public System.Nullable<char> flgfinalizado
		{
			get
			{
				return this._flgfinalizado;
			}
			set
			{
				if (this._flgfinalizado != value)
				{
					this.SendPropertyChanging();
					this._flgfinalizado = value;
					this.SendPropertyChanged("flgfinalizado");
				}
			}
		}

		/// <summary>
		/// Decimal(6,0) nullable column, so a new record starts it at null rather than zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pesobruto", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> pesobruto
		{
			get
			{
				return this._pesobruto;
			}
			set
			{
				if (this._pesobruto != value)
				{
					this.SendPropertyChanging();
					this._pesobruto = value;
					this.SendPropertyChanged("pesobruto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxchdtrc", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxchdtrc
		{
			get
			{
				return this._paxchdtrc;
			}
			set
			{
				if (this._paxchdtrc != value)
				{
					this.SendPropertyChanging();
					this._paxchdtrc = value;
					this.SendPropertyChanged("paxchdtrc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paxinftrc", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> paxinftrc
		{
			get
			{
				return this._paxinftrc;
			}
			set
			{
				if (this._paxinftrc != value)
				{
					this.SendPropertyChanging();
					this._paxinftrc = value;
					this.SendPropertyChanged("paxinftrc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagexcessotrc", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> bagexcessotrc
		{
			get
			{
				return this._bagexcessotrc;
			}
			set
			{
				if (this._bagexcessotrc != value)
				{
					this.SendPropertyChanging();
					this._bagexcessotrc = value;
					this.SendPropertyChanged("bagexcessotrc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargagratistrc", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> cargagratistrc
		{
			get
			{
				return this._cargagratistrc;
			}
			set
			{
				if (this._cargagratistrc != value)
				{
					this.SendPropertyChanging();
					this._cargagratistrc = value;
					this.SendPropertyChanged("cargagratistrc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagaexp", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> cargapagaexp
		{
			get
			{
				return this._cargapagaexp;
			}
			set
			{
				if (this._cargapagaexp != value)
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
				if (this._paxcs != value)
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
				if (this._paxcsres != value)
				{
					this.SendPropertyChanging();
					this._paxcsres = value;
					this.SendPropertyChanged("paxcsres");
				}
			}
		}

		/// <summary>
		/// The vol columns use Decimal(5,0), one digit narrower than the Decimal(6,0) cargo columns
		/// beside them.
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
				if (this._baglivrevol != value)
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
				if (this._bagexcessovol != value)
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
				if (this._cargapagavol != value)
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
				if (this._cargagratisvol != value)
				{
					this.SendPropertyChanging();
					this._cargagratisvol = value;
					this.SendPropertyChanged("cargagratisvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baglivretrcvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> baglivretrcvol
		{
			get
			{
				return this._baglivretrcvol;
			}
			set
			{
				if (this._baglivretrcvol != value)
				{
					this.SendPropertyChanging();
					this._baglivretrcvol = value;
					this.SendPropertyChanged("baglivretrcvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagexcessotrcvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> bagexcessotrcvol
		{
			get
			{
				return this._bagexcessotrcvol;
			}
			set
			{
				if (this._bagexcessotrcvol != value)
				{
					this.SendPropertyChanging();
					this._bagexcessotrcvol = value;
					this.SendPropertyChanged("bagexcessotrcvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagatrcvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cargapagatrcvol
		{
			get
			{
				return this._cargapagatrcvol;
			}
			set
			{
				if (this._cargapagatrcvol != value)
				{
					this.SendPropertyChanging();
					this._cargapagatrcvol = value;
					this.SendPropertyChanged("cargapagatrcvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargagratistrcvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cargagratistrcvol
		{
			get
			{
				return this._cargagratistrcvol;
			}
			set
			{
				if (this._cargagratistrcvol != value)
				{
					this.SendPropertyChanging();
					this._cargagratistrcvol = value;
					this.SendPropertyChanged("cargagratistrcvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baglivretranvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> baglivretranvol
		{
			get
			{
				return this._baglivretranvol;
			}
			set
			{
				if (this._baglivretranvol != value)
				{
					this.SendPropertyChanging();
					this._baglivretranvol = value;
					this.SendPropertyChanged("baglivretranvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bagexcessotranvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> bagexcessotranvol
		{
			get
			{
				return this._bagexcessotranvol;
			}
			set
			{
				if (this._bagexcessotranvol != value)
				{
					this.SendPropertyChanging();
					this._bagexcessotranvol = value;
					this.SendPropertyChanged("bagexcessotranvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagatranvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cargapagatranvol
		{
			get
			{
				return this._cargapagatranvol;
			}
			set
			{
				if (this._cargapagatranvol != value)
				{
					this.SendPropertyChanging();
					this._cargapagatranvol = value;
					this.SendPropertyChanged("cargapagatranvol");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargagratistranvol", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cargagratistranvol
		{
			get
			{
				return this._cargagratistranvol;
			}
			set
			{
				if (this._cargagratistranvol != value)
				{
					this.SendPropertyChanging();
					this._cargagratistranvol = value;
					this.SendPropertyChanged("cargagratistranvol");
				}
			}
		}

		/// <summary>
		/// Same nullable Decimal(6,0) pattern as porao1 to porao4, so null and zero stay distinct
		/// here too.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao5", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao5
		{
			get
			{
				return this._porao5;
			}
			set
			{
				if (this._porao5 != value)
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
				if (this._porao6 != value)
				{
					this.SendPropertyChanging();
					this._porao6 = value;
					this.SendPropertyChanged("porao6");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao5tran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao5tran
		{
			get
			{
				return this._porao5tran;
			}
			set
			{
				if (this._porao5tran != value)
				{
					this.SendPropertyChanging();
					this._porao5tran = value;
					this.SendPropertyChanged("porao5tran");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porao6tran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> porao6tran
		{
			get
			{
				return this._porao6tran;
			}
			set
			{
				if (this._porao6tran != value)
				{
					this.SendPropertyChanging();
					this._porao6tran = value;
					this.SendPropertyChanged("porao6tran");
				}
			}
		}

		/// <summary>
		/// Cargo records are matched on the same three-part key; iduld completes their primary
		/// key, so any number of them may exist. IsForeignKey is false, so the foreign key lives
		/// on the cargo side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechocomb_sig_diariotrechocombcarga", Storage="_sig_diariotrechocombcargas", ThisKey="seqvoodia,seqtrecho,seqcombinada", OtherKey="seqvoodia,seqtrecho,seqcombinada")]
		public EntitySet<sig_diariotrechocombcarga> sig_diariotrechocombcargas
		{
			get
			{
				return this._sig_diariotrechocombcargas;
			}
			set
			{
				// Assign copies the given items into the existing set instead of replacing it, so
				// the set built in the constructor, with its attach and detach callbacks, stays in
				// place.
				this._sig_diariotrechocombcargas.Assign(value);
			}
		}

		/// <summary>
		/// Same three-column match as the cargo set. IsForeignKey is not set, so the key columns
		/// live on the transit child, and adding or removing a child runs the transit callbacks at
		/// the end of the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechocomb_sig_diariotrechocombtran", Storage="_sig_diariotrechocombtrans", ThisKey="seqvoodia,seqtrecho,seqcombinada", OtherKey="seqvoodia,seqtrecho,seqcombinada")]
		public EntitySet<sig_diariotrechocombtran> sig_diariotrechocombtrans
		{
			get
			{
				return this._sig_diariotrechocombtrans;
			}
			set
			{
				// As with the cargo set, Assign refills the existing set, so the transit callbacks
				// still fire for each child moved in or out.
				this._sig_diariotrechocombtrans.Assign(value);
			}
		}

		/// <summary>
		/// The parent is matched on seqvoodia and seqtrecho. DeleteOnNull makes LINQ to SQL delete
		/// this record at SubmitChanges when the reference is set to null, instead of keeping it
		/// with zeroed keys. The DeleteRule text is used only when the schema is generated from the
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrecho_sig_diariotrechocomb", Storage="_sig_diariotrecho", ThisKey="seqvoodia,seqtrecho", OtherKey="seqvoodia,seqtrecho", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public sig_diariotrecho sig_diariotrecho
		{
			get
			{
				return this._sig_diariotrecho.Entity;
			}
			set
			{
				// The previous parent is read first, because the reference is cleared before the
				// old parent's collection is updated.
				sig_diariotrecho previousValue = this._sig_diariotrecho.Entity;
				// The second test lets the first assignment through even when it matches. Example:
				// on a new record, setting null finds previousValue null and equal to value, but
				// HasLoadedOrAssignedValue is false, so the body runs, marks the reference
				// assigned and zeroes both keys.
				if (((previousValue != value) 
							|| (this._sig_diariotrecho.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If Remove calls back into this
						// setter, it finds previousValue null and equal to the new null and stops,
						// instead of looping.
						this._sig_diariotrecho.Entity = null;
						previousValue.sig_diariotrechocombs.Remove(this);
					}
					// The new parent is stored before Add, so a callback from Add that assigns the
					// same parent finds previousValue equal to value and does nothing.
					this._sig_diariotrecho.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombs.Add(this);
						// The key is copied into the fields rather than through the properties.
						// This skips their ForeignKeyReferenceAlreadyHasValueException guard and
						// raises no per-key events. Example: a parent with seqvoodia 1234 and
						// seqtrecho 2 sets both fields to those values.
						this._seqvoodia = value.seqvoodia;
						this._seqtrecho = value.seqtrecho;
					}
					else
					{
						// Clearing the parent zeroes both key parts. seqvoodia is shared with
						// sig_diariovoo, so it drops to zero even while that reference is still
						// assigned.
						this._seqvoodia = default(decimal);
						this._seqtrecho = default(decimal);
					}
					// Only the reference name is announced. The key fields changed silently, so
					// listeners bound to seqvoodia or seqtrecho hear nothing.
					this.SendPropertyChanged("sig_diariotrecho");
				}
			}
		}

		/// <summary>
		/// Matches seqaeropdest to the airport's seqaeroporto. There is no DeleteOnNull here, so
		/// clearing the airport leaves the record in place with seqaeropdest set to zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrechocomb", Storage="_sig_aeroportoDestino", ThisKey="seqaeropdest", OtherKey="seqaeroporto", IsForeignKey=true)]
		public sig_aeroporto sig_aeroportoDestino
		{
			get
			{
				return this._sig_aeroportoDestino.Entity;
			}
			set
			{
				// Follows the same clear-then-update order as the sig_diariotrecho setter. The old
				// airport's collection loses this record before the new airport's collection gains
				// it.
				sig_aeroporto previousValue = this._sig_aeroportoDestino.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeroportoDestino.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeroportoDestino.Entity = null;
						previousValue.sig_diariotrechocombs.Remove(this);
					}
					this._sig_aeroportoDestino.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombs.Add(this);
						// Copied into the field directly, which bypasses the guard in the
						// seqaeropdest setter that would otherwise throw once the reference is
						// assigned.
						this._seqaeropdest = value.seqaeroporto;
					}
					else
					{
						this._seqaeropdest = default(decimal);
					}
					this.SendPropertyChanged("sig_aeroportoDestino");
				}
			}
		}

		/// <summary>
		/// The flight is matched on seqvoodia alone. That column is also part of the
		/// sig_diariotrecho key, so the two references share and overwrite it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrechocomb", Storage="_sig_diariovoo", ThisKey="seqvoodia", OtherKey="seqvoodia", IsForeignKey=true)]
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
						// The flight side keeps a single property that points at one record, not a
						// collection. The link is broken by assigning null to it instead of
						// calling Remove.
						previousValue.sig_diariotrechocombs = null;
					}
					this._sig_diariovoo.Entity = value;
					if ((value != null))
					{
						// The link is made by pointing the flight's single property at this
						// record, which replaces whatever record it held before.
						value.sig_diariotrechocombs = this;
						this._seqvoodia = value.seqvoodia;
					}
					else
					{
						// Clearing the flight zeroes seqvoodia even if sig_diariotrecho is still
						// assigned, because the two references share that field.
						this._seqvoodia = default(decimal);
					}
					this.SendPropertyChanged("sig_diariovoo");
				}
			}
		}

		/// <summary>
		/// A DataContext subscribes here to learn that a tracked record is about to change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after each real change with the property's name. Bindings use it to refresh.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The handler is checked for null because no listener exists until someone subscribes.
		/// Virtual, so a subclass can add behaviour or suppress the notice.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name arguments, so no allocation happens per change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike SendPropertyChanging, this builds fresh arguments on every call so they can carry
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when a cargo child is added to the set. This record announces a pending change, but
		/// no PropertyChanged follows from this callback.
		/// </summary>
		private void attach_sig_diariotrechocombcargas(sig_diariotrechocombcarga entity)
		{
			this.SendPropertyChanging();
			// Setting the child's back reference is how the child's own key and reference come to
			// point at this record.
			entity.sig_diariotrechocomb = this;
		}

		/// <summary>
		/// Runs when a cargo child leaves the set, including during Assign. Its back reference is
		/// cleared, and the child's own setter decides what happens to its key.
		/// </summary>
		private void detach_sig_diariotrechocombcargas(sig_diariotrechocombcarga entity)
		{
			this.SendPropertyChanging();
			entity.sig_diariotrechocomb = null;
		}

		/// <summary>
		/// Mirrors the cargo attach callback for transit children: a changing notice first, then
		/// the back reference.
		/// </summary>
		private void attach_sig_diariotrechocombtrans(sig_diariotrechocombtran entity)
		{
			this.SendPropertyChanging();
			entity.sig_diariotrechocomb = this;
		}

		/// <summary>
		/// Mirrors the cargo detach callback. The removed transit child no longer points at this
		/// record.
		/// </summary>
		private void detach_sig_diariotrechocombtrans(sig_diariotrechocombtran entity)
		{
			this.SendPropertyChanging();
			entity.sig_diariotrechocomb = null;
		}
	}
}
