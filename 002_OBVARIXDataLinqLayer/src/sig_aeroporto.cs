/*
 * Maps the dbo.sig_aeroporto table for LINQ to SQL. Each column value lives in a private field
 * behind a property that raises PropertyChanging before a real change and PropertyChanged after
 * it. Related rows are reached through EntitySet fields, whose attach and detach callbacks keep
 * each child's back-reference pointing at this row, and through EntityRef fields. The sig_cidade
 * reference setter updates the collection on the sig_cidade side and the seqcidade key together.
 * Once that reference has been loaded or assigned, the seqcidade setter throws, so the key can
 * only change through the reference.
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
	/// LINQ to SQL reads and writes each column through the field named in its Storage setting.
	/// Rows loaded from the database therefore fill the fields directly, and the property setters
	/// and their notifications run only for changes made in code.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_aeroporto")]
	public class sig_aeroporto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification. A listener learns that the object is about to change, but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqaeroporto;
		
		private string _codicao;
		
		private string _codiata;
		
		/// <summary>
		/// Nullable copy of the sig_cidade primary key. It is set here by the sig_cidade reference
		/// setter, which writes the field directly. The public setter refuses changes once that
		/// reference is in use.
		/// </summary>
		private System.Nullable<decimal> _seqcidade;
		
		private string _nomeaeroporto;
		
		private char _tplatitude;
		
		private decimal _latgrau;
		
		private decimal _latmin;
		
		private decimal _latseg;
		
		private char _tplongitude;
		
		private decimal _longrau;
		
		private decimal _lonmin;
		
		private decimal _lonseg;
		
		private System.Nullable<decimal> _seqaeropalternado;
		
		private string _runway;
		
		private string _codfuso;
		
		private string _codfilial;
		
		private string _email;
		
		/// <summary>
		/// Holds the sig_diariotrecho rows whose seqaeropdest matches this row's seqaeroporto. The
		/// set below it holds the rows matched through seqaeroporig instead, so the same child type
		/// is linked to this row in two ways.
		/// </summary>
		private EntitySet<sig_diariotrecho> _sig_diariotrechos;
		
		private EntitySet<sig_diariotrecho> _sig_diariotrechos1;
		
		private EntitySet<sig_diariotrechocomb> _sig_diariotrechocombs;
		
		private EntitySet<sig_diariotrechocombtran> _sig_diariotrechocombtrans;
		
		/// <summary>
		/// Holds the sig_trippasse rows matched through seqaeropdest; the next field holds those
		/// matched through seqaeroporig.
		/// </summary>
		private EntitySet<sig_trippasse> _sig_trippasses;
		
		private EntitySet<sig_trippasse> _sig_trippasses1;
		
		/// <summary>
		/// Single related sig_permanencia, matched on seqaeroporto on both sides. Default value
		/// means nothing has been loaded or assigned yet.
		/// </summary>
		private EntityRef<sig_permanencia> _sig_permanencias;
		
		/// <summary>
		/// Reference on the foreign-key side of the sig_cidade relation; its key column is
		/// seqcidade.
		/// </summary>
		private EntityRef<sig_cidade> _sig_cidade;

		/// <summary>
		/// Each EntitySet receives a pair of callbacks. The set calls the first when an item is
		/// added and the second when one is removed, and these set or clear the item's
		/// back-reference to this row. The EntityRefs start empty and unassigned, so the first
		/// assignment through either reference property always runs its setter body, even when the
		/// value is null.
		/// </summary>
		public sig_aeroporto()
		{
			this._sig_diariotrechos = new EntitySet<sig_diariotrecho>(new Action<sig_diariotrecho>(this.attach_sig_diariotrechos), new Action<sig_diariotrecho>(this.detach_sig_diariotrechos));
			this._sig_diariotrechos1 = new EntitySet<sig_diariotrecho>(new Action<sig_diariotrecho>(this.attach_sig_diariotrechos1), new Action<sig_diariotrecho>(this.detach_sig_diariotrechos1));
			this._sig_diariotrechocombs = new EntitySet<sig_diariotrechocomb>(new Action<sig_diariotrechocomb>(this.attach_sig_diariotrechocombs), new Action<sig_diariotrechocomb>(this.detach_sig_diariotrechocombs));
			this._sig_diariotrechocombtrans = new EntitySet<sig_diariotrechocombtran>(new Action<sig_diariotrechocombtran>(this.attach_sig_diariotrechocombtrans), new Action<sig_diariotrechocombtran>(this.detach_sig_diariotrechocombtrans));
			this._sig_trippasses = new EntitySet<sig_trippasse>(new Action<sig_trippasse>(this.attach_sig_trippasses), new Action<sig_trippasse>(this.detach_sig_trippasses));
			this._sig_trippasses1 = new EntitySet<sig_trippasse>(new Action<sig_trippasse>(this.attach_sig_trippasses1), new Action<sig_trippasse>(this.detach_sig_trippasses1));
			this._sig_permanencias = default(EntityRef<sig_permanencia>);
			this._sig_cidade = default(EntityRef<sig_cidade>);
		}
		
		/// <summary>
		/// Primary key, Decimal(4,0), so only whole numbers from -9999 to 9999 fit the column.
		/// Associations below use it as ThisKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporto", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqaeroporto
		{
			get
			{
				return this._seqaeroporto;
			}
			set
			{
				// Every scalar setter follows this pattern. When the value does not change,
				// nothing is written and no event fires. SendPropertyChanging runs before the
				// write so that a change tracker listening to it can record the old value first.
				// SendPropertyChanged runs after the write with the property name.
				if ((this._seqaeroporto != value))
				{
					this.SendPropertyChanging();
					this._seqaeroporto = value;
					this.SendPropertyChanged("seqaeroporto");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column holds no nulls. The setter itself still
		/// accepts null without checking.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codicao", DbType="Char(4) NOT NULL", CanBeNull=false)]
		public string codicao
		{
			get
			{
				return this._codicao;
			}
			set
			{
				if ((this._codicao != value))
				{
					this.SendPropertyChanging();
					this._codicao = value;
					this.SendPropertyChanged("codicao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codiata", DbType="Char(3)")]
		public string codiata
		{
			get
			{
				return this._codiata;
			}
			set
			{
				if ((this._codiata != value))
				{
					this.SendPropertyChanging();
					this._codiata = value;
					this.SendPropertyChanged("codiata");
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
					// Once the sig_cidade reference has been loaded or assigned, a different key
					// here would disagree with the referenced row, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException. Writing the same value passes
					// because the check sits inside the inequality test. To change the key, assign
					// sig_cidade instead.
					if (this._sig_cidade.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqcidade = value;
					this.SendPropertyChanged("seqcidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomeaeroporto", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string nomeaeroporto
		{
			get
			{
				return this._nomeaeroporto;
			}
			set
			{
				if ((this._nomeaeroporto != value))
				{
					this.SendPropertyChanging();
					this._nomeaeroporto = value;
					this.SendPropertyChanged("nomeaeroporto");
				}
			}
		}
		
		/// <summary>
		/// Single character column; the setter stores any char without checking which letters are
		/// allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tplatitude", DbType="Char(1) NOT NULL")]
		public char tplatitude
		{
			get
			{
				return this._tplatitude;
			}
			set
			{
				if ((this._tplatitude != value))
				{
					this.SendPropertyChanging();
					this._tplatitude = value;
					this.SendPropertyChanged("tplatitude");
				}
			}
		}
		
		/// <summary>
		/// Decimal(2,0), like latmin, latseg, lonmin and lonseg below, holds whole numbers from -99
		/// to 99. None of these setters checks the range, so a wider value is only rejected when
		/// the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latgrau", DbType="Decimal(2,0) NOT NULL")]
		public decimal latgrau
		{
			get
			{
				return this._latgrau;
			}
			set
			{
				if ((this._latgrau != value))
				{
					this.SendPropertyChanging();
					this._latgrau = value;
					this.SendPropertyChanged("latgrau");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latmin", DbType="Decimal(2,0) NOT NULL")]
		public decimal latmin
		{
			get
			{
				return this._latmin;
			}
			set
			{
				if ((this._latmin != value))
				{
					this.SendPropertyChanging();
					this._latmin = value;
					this.SendPropertyChanged("latmin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_latseg", DbType="Decimal(2,0) NOT NULL")]
		public decimal latseg
		{
			get
			{
				return this._latseg;
			}
			set
			{
				if ((this._latseg != value))
				{
					this.SendPropertyChanging();
					this._latseg = value;
					this.SendPropertyChanged("latseg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tplongitude", DbType="Char(1) NOT NULL")]
		public char tplongitude
		{
			get
			{
				return this._tplongitude;
			}
			set
			{
				if ((this._tplongitude != value))
				{
					this.SendPropertyChanging();
					this._tplongitude = value;
					this.SendPropertyChanged("tplongitude");
				}
			}
		}
		
		/// <summary>
		/// Decimal(3,0), one digit wider than latgrau, so whole numbers up to 999 fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_longrau", DbType="Decimal(3,0) NOT NULL")]
		public decimal longrau
		{
			get
			{
				return this._longrau;
			}
			set
			{
				if ((this._longrau != value))
				{
					this.SendPropertyChanging();
					this._longrau = value;
					this.SendPropertyChanged("longrau");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lonmin", DbType="Decimal(2,0) NOT NULL")]
		public decimal lonmin
		{
			get
			{
				return this._lonmin;
			}
			set
			{
				if ((this._lonmin != value))
				{
					this.SendPropertyChanging();
					this._lonmin = value;
					this.SendPropertyChanged("lonmin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lonseg", DbType="Decimal(2,0) NOT NULL")]
		public decimal lonseg
		{
			get
			{
				return this._lonseg;
			}
			set
			{
				if ((this._lonseg != value))
				{
					this.SendPropertyChanging();
					this._lonseg = value;
					this.SendPropertyChanged("lonseg");
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(4,0) shape as seqaeroporto but has no association or guard. It is stored as
		/// a plain value, and nothing here checks that it names an existing row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropalternado", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqaeropalternado
		{
			get
			{
				return this._seqaeropalternado;
			}
			set
			{
				if ((this._seqaeropalternado != value))
				{
					this.SendPropertyChanging();
					this._seqaeropalternado = value;
					this.SendPropertyChanged("seqaeropalternado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_runway", DbType="VarChar(20)")]
		public string runway
		{
			get
			{
				return this._runway;
			}
			set
			{
				if ((this._runway != value))
				{
					this.SendPropertyChanging();
					this._runway = value;
					this.SendPropertyChanged("runway");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuso", DbType="VarChar(6)")]
		public string codfuso
		{
			get
			{
				return this._codfuso;
			}
			set
			{
				if ((this._codfuso != value))
				{
					this.SendPropertyChanging();
					this._codfuso = value;
					this.SendPropertyChanged("codfuso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfilial", DbType="VarChar(10)")]
		public string codfilial
		{
			get
			{
				return this._codfilial;
			}
			set
			{
				if ((this._codfilial != value))
				{
					this.SendPropertyChanging();
					this._codfilial = value;
					this.SendPropertyChanged("codfilial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="VarChar(250)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		/// <summary>
		/// Assigning the property does not replace the set object. Assign swaps its contents, and
		/// the set calls the attach and detach callbacks for the items it takes in and lets go.
		/// Through them, each item's sig_aeroportoDestino ends up pointing at this row or cleared.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrecho", Storage="_sig_diariotrechos", ThisKey="seqaeroporto", OtherKey="seqaeropdest")]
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
		
		/// <summary>
		/// Second link to sig_diariotrecho, keyed on seqaeroporig; its callbacks set or clear
		/// sig_aeroportoOrigem rather than sig_aeroportoDestino.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrecho1", Storage="_sig_diariotrechos1", ThisKey="seqaeroporto", OtherKey="seqaeroporig")]
		public EntitySet<sig_diariotrecho> sig_diariotrechos1
		{
			get
			{
				return this._sig_diariotrechos1;
			}
			set
			{
				this._sig_diariotrechos1.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed on seqaeropdest; callbacks maintain the item's sig_aeroportoDestino.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrechocomb", Storage="_sig_diariotrechocombs", ThisKey="seqaeroporto", OtherKey="seqaeropdest")]
		public EntitySet<sig_diariotrechocomb> sig_diariotrechocombs
		{
			get
			{
				return this._sig_diariotrechocombs;
			}
			set
			{
				this._sig_diariotrechocombs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrechocombtran", Storage="_sig_diariotrechocombtrans", ThisKey="seqaeroporto", OtherKey="seqaeropdest")]
		public EntitySet<sig_diariotrechocombtran> sig_diariotrechocombtrans
		{
			get
			{
				return this._sig_diariotrechocombtrans;
			}
			set
			{
				this._sig_diariotrechocombtrans.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_trippasse", Storage="_sig_trippasses", ThisKey="seqaeroporto", OtherKey="seqaeropdest")]
		public EntitySet<sig_trippasse> sig_trippasses
		{
			get
			{
				return this._sig_trippasses;
			}
			set
			{
				this._sig_trippasses.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed on seqaeroporig; callbacks maintain the item's sig_aeroportoOrigem, unlike
		/// sig_trippasses above, which uses the destination link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_trippasse1", Storage="_sig_trippasses1", ThisKey="seqaeroporto", OtherKey="seqaeroporig")]
		public EntitySet<sig_trippasse> sig_trippasses1
		{
			get
			{
				return this._sig_trippasses1;
			}
			set
			{
				this._sig_trippasses1.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one link with IsForeignKey=false, so this side owns no key field to update. The
		/// setter body runs when the new value differs from the current one, or when nothing has
		/// been loaded or assigned yet. A first assignment of null therefore still marks the
		/// reference as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_permanencia", Storage="_sig_permanencias", ThisKey="seqaeroporto", OtherKey="seqaeroporto", IsUnique=true, IsForeignKey=false)]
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
					// The old partner is unlinked in two steps. First this side is emptied, then
					// the partner's sig_aeroporto is cleared, so this reference no longer points
					// at it when its back-reference changes.
					if ((previousValue != null))
					{
						this._sig_permanencias.Entity = null;
						previousValue.sig_aeroporto = null;
					}
					this._sig_permanencias.Entity = value;
					if ((value != null))
					{
						// The new partner's sig_aeroporto is pointed back at this row, so both
						// sides agree after the call.
						value.sig_aeroporto = this;
					}
					this.SendPropertyChanged("sig_permanencias");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the sig_cidade relation. The setter keeps three things in step: this
		/// reference, the sig_aeroportos set of the old and new sig_cidade, and the seqcidade key
		/// field.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_cidade_sig_aeroporto", Storage="_sig_cidade", ThisKey="seqcidade", OtherKey="seqcidade", IsForeignKey=true)]
		public sig_cidade sig_cidade
		{
			get
			{
				return this._sig_cidade.Entity;
			}
			set
			{
				sig_cidade previousValue = this._sig_cidade.Entity;
				if (((previousValue != value) 
							|| (this._sig_cidade.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before calling Remove matters. Remove runs
						// sig_cidade's detach callback, which assigns null back to this property.
						// On that nested call the previous value is already null and the reference
						// counts as assigned, so the condition is false and it returns instead of
						// recursing.
						this._sig_cidade.Entity = null;
						previousValue.sig_aeroportos.Remove(this);
					}
					this._sig_cidade.Entity = value;
					if ((value != null))
					{
						// Add runs sig_cidade's attach callback, which assigns this same
						// sig_cidade back to this property. Because the reference was already set
						// just above, that nested call sees no change and returns at once.
						value.sig_aeroportos.Add(this);
						// The key is written to the field, not through the seqcidade setter, which
						// would throw now that the reference has a value. Example: assigning a
						// sig_cidade whose seqcidade is 120 makes this seqcidade 120. Assigning
						// null makes it null.
						this._seqcidade = value.seqcidade;
					}
					else
					{
						this._seqcidade = default(Nullable<decimal>);
					}
					this.SendPropertyChanged("sig_cidade");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed. Otherwise it passes the shared empty-named
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh arguments on each call carrying the given name. Association setters pass
		/// the association property's name, so listeners see "sig_cidade" or "sig_permanencias" as
		/// well as column names.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by _sig_diariotrechos when an item is added. It raises PropertyChanging on this
		/// row, then points the item's sig_aeroportoDestino at this row. The matching detach
		/// callback below clears that reference to null.
		/// </summary>
		private void attach_sig_diariotrechos(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = this;
		}
		
		private void detach_sig_diariotrechos(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = null;
		}
		
		/// <summary>
		/// Counterpart for _sig_diariotrechos1: it maintains sig_aeroportoOrigem, matching that
		/// set's seqaeroporig key.
		/// </summary>
		private void attach_sig_diariotrechos1(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoOrigem = this;
		}
		
		private void detach_sig_diariotrechos1(sig_diariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoOrigem = null;
		}
		
		/// <summary>
		/// Same attach and detach pair for sig_diariotrechocomb items, using their
		/// sig_aeroportoDestino reference.
		/// </summary>
		private void attach_sig_diariotrechocombs(sig_diariotrechocomb entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = this;
		}
		
		private void detach_sig_diariotrechocombs(sig_diariotrechocomb entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = null;
		}
		
		/// <summary>
		/// Same pair for sig_diariotrechocombtran items, again through sig_aeroportoDestino.
		/// </summary>
		private void attach_sig_diariotrechocombtrans(sig_diariotrechocombtran entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = this;
		}
		
		private void detach_sig_diariotrechocombtrans(sig_diariotrechocombtran entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = null;
		}
		
		/// <summary>
		/// sig_trippasse items in _sig_trippasses are linked through sig_aeroportoDestino.
		/// </summary>
		private void attach_sig_trippasses(sig_trippasse entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = this;
		}
		
		private void detach_sig_trippasses(sig_trippasse entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoDestino = null;
		}
		
		/// <summary>
		/// sig_trippasse items in _sig_trippasses1 are linked through sig_aeroportoOrigem instead.
		/// </summary>
		private void attach_sig_trippasses1(sig_trippasse entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoOrigem = this;
		}
		
		private void detach_sig_trippasses1(sig_trippasse entity)
		{
			this.SendPropertyChanging();
			entity.sig_aeroportoOrigem = null;
		}
	}
}
#pragma warning restore 1591
