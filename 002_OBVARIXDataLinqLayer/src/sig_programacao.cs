/*
 * Maps rows of two database tables to LINQ to SQL entity classes, `sig_programacao` and
 * `sig_escdiariovoo`, whose properties hold column values and raise change notifications. Every
 * property setter follows the same order: compare with the current value, call
 * SendPropertyChanging, write the backing field, then call SendPropertyChanged with the property
 * name. A change-tracking context can therefore see the old state before any field moves.
 * Association properties keep both ends of each relationship in step. On the single-reference
 * side, an EntityRef holds the parent and the setter copies its key columns into the scalar
 * foreign-key fields. On the collection side, an EntitySet's attach and detach callbacks write
 * back into the child's reference property.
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
	/// Each instance is one row of dbo.sig_programacao, identified by the pair seqjornada and
	/// seqprogramacao. It holds optional links to a sig_jornada row, a sig_escdiariovoo row and a
	/// sig_escdiariotrecho row through its foreign-key columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_programacao")]
	public class sig_programacao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object of this class, because PropertyChanging is always
		/// raised with an empty property name; only PropertyChanged carries the real name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqjornada;
		
		private decimal _seqprogramacao;
		
		private char _flgtipo;
		
		/// <summary>
		/// This single field backs the foreign key of two associations: the flight association uses
		/// it alone, and the leg association uses it together with _seqtrecho. Both association
		/// setters write it directly.
		/// </summary>
		private System.Nullable<decimal> _seqvoodiaesc;
		
		private System.Nullable<decimal> _seqtrecho;
		
		private System.Nullable<char> _funcao;
		
		private System.Nullable<decimal> _seqatividade;
		
		private System.Nullable<System.DateTime> _dthrinicio;
		
		private System.Nullable<System.DateTime> _dthrfim;
		
		private string _observacao;
		
		private decimal _kmnormal;
		
		private decimal _kmdiurna;
		
		private decimal _kmnoturna;
		
		private decimal _kmespdiurna;
		
		private decimal _kmespnoturna;
		
		private decimal _hrdiurna;
		
		private decimal _hrnoturna;
		
		private System.Nullable<decimal> _seqaeropatividade;
		
		private System.Nullable<decimal> _seqaeroporig;
		
		private System.Nullable<decimal> _seqaeropdest;
		
		private System.Nullable<decimal> _kmdiurnaexec;
		
		private System.Nullable<decimal> _kmnoturnaexec;
		
		private System.Nullable<decimal> _kmespdiurnaexec;
		
		private System.Nullable<decimal> _kmespnoturnaexec;
		
		private System.Nullable<decimal> _hrdiurnaexec;
		
		private System.Nullable<decimal> _hrnoturnaexec;
		
		private string _diariobordo;
		
		private string _funcaodb;
		
		private System.Nullable<decimal> _hrespdiurna;
		
		private System.Nullable<decimal> _hrespnoturna;
		
		private System.Nullable<decimal> _hrespdiurnaexec;
		
		private System.Nullable<decimal> _hrespnoturnaexec;
		
		private string _codcargo;
		
		/// <summary>
		/// The three EntityRef fields hold the associated parent objects. Their
		/// HasLoadedOrAssignedValue flags decide whether the foreign-key properties may still be
		/// edited directly.
		/// </summary>
		private EntityRef<sig_jornada> _sig_jornada;
		
		private EntityRef<sig_escdiariovoo> _sig_escdiariovoo;
		
		private EntityRef<sig_escdiariotrecho> _sig_escdiariotrecho;
		
		/// <summary>
		/// Resetting the references to their default struct value leaves each with no loaded or
		/// assigned entity. Until an association is read from the database or set, the scalar key
		/// properties can be changed freely.
		/// </summary>
		public sig_programacao()
		{
			this._sig_jornada = default(EntityRef<sig_jornada>);
			this._sig_escdiariovoo = default(EntityRef<sig_escdiariovoo>);
			this._sig_escdiariotrecho = default(EntityRef<sig_escdiariotrecho>);
		}
		
		/// <summary>
		/// First half of the composite primary key and also the foreign key to sig_jornada;
		/// Decimal(6,0) allows whole numbers of up to six digits, so at most 999999. The decimal
		/// type itself does not enforce that limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqjornada", DbType="Decimal(6,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqjornada
		{
			get
			{
				return this._seqjornada;
			}
			set
			{
				// The setter is a no-op when the value is unchanged, so assigning the same number
				// raises no events and skips the foreign-key check.
				if ((this._seqjornada != value))
				{
					// Once the sig_jornada reference has been loaded or assigned, the key must
					// change through that reference instead. Editing the scalar here would leave
					// the object and the key disagreeing, so the setter throws instead.
					if (this._sig_jornada.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing notification must come before the field write so a tracking
					// context can capture the original value. The changed notification after the
					// write reports the new one.
					this.SendPropertyChanging();
					this._seqjornada = value;
					this.SendPropertyChanged("seqjornada");
				}
			}
		}
		
		/// <summary>
		/// Second half of the primary key, distinguishing rows that share the same seqjornada;
		/// Decimal(2,0) limits it to whole numbers up to 99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqprogramacao", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqprogramacao
		{
			get
			{
				return this._seqprogramacao;
			}
			set
			{
				if ((this._seqprogramacao != value))
				{
					this.SendPropertyChanging();
					this._seqprogramacao = value;
					this.SendPropertyChanged("seqprogramacao");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL single-character column mapped to a non-nullable char, so a new object
		/// carries the char default until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgtipo", DbType="Char(1) NOT NULL")]
		public char flgtipo
		{
			get
			{
				return this._flgtipo;
			}
			set
			{
				if ((this._flgtipo != value))
				{
					this.SendPropertyChanging();
					this._flgtipo = value;
					this.SendPropertyChanged("flgtipo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvoodiaesc", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> seqvoodiaesc
		{
			get
			{
				return this._seqvoodiaesc;
			}
			set
			{
				if ((this._seqvoodiaesc != value))
				{
					// Both the flight reference and the leg reference are keyed on this column, so
					// a value loaded or assigned in either of them blocks direct edits here.
					if (this._sig_escdiariovoo.HasLoadedOrAssignedValue || this._sig_escdiariotrecho.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqvoodiaesc = value;
					this.SendPropertyChanged("seqvoodiaesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqtrecho", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> seqtrecho
		{
			get
			{
				return this._seqtrecho;
			}
			set
			{
				if ((this._seqtrecho != value))
				{
					// Only the leg association uses seqtrecho, so only that reference is checked;
					// the flight reference does not lock this column.
					if (this._sig_escdiariotrecho.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_funcao", DbType="Char(1)")]
		public System.Nullable<char> funcao
		{
			get
			{
				return this._funcao;
			}
			set
			{
				if ((this._funcao != value))
				{
					this.SendPropertyChanging();
					this._funcao = value;
					this.SendPropertyChanged("funcao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqatividade", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqatividade
		{
			get
			{
				return this._seqatividade;
			}
			set
			{
				if ((this._seqatividade != value))
				{
					this.SendPropertyChanging();
					this._seqatividade = value;
					this.SendPropertyChanged("seqatividade");
				}
			}
		}
		
		/// <summary>
		/// dthrinicio and dthrfim are independent nullable columns; no setter here checks that the
		/// end comes after the start.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrinicio", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthrinicio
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrfim", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthrfim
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
		
		/// <summary>
		/// VarChar(200) bounds the stored text to 200 characters. The string setter does not check
		/// length, and its != comparison is by value, so equal text raises no events.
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
		
		/// <summary>
		/// The five km columns and the two hr columns that follow are NOT NULL, so they map to
		/// plain decimal and default to 0 on a new object rather than being absent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmnormal", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmnormal
		{
			get
			{
				return this._kmnormal;
			}
			set
			{
				if ((this._kmnormal != value))
				{
					this.SendPropertyChanging();
					this._kmnormal = value;
					this.SendPropertyChanged("kmnormal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmdiurna", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmdiurna
		{
			get
			{
				return this._kmdiurna;
			}
			set
			{
				if ((this._kmdiurna != value))
				{
					this.SendPropertyChanging();
					this._kmdiurna = value;
					this.SendPropertyChanged("kmdiurna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmnoturna", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmnoturna
		{
			get
			{
				return this._kmnoturna;
			}
			set
			{
				if ((this._kmnoturna != value))
				{
					this.SendPropertyChanging();
					this._kmnoturna = value;
					this.SendPropertyChanged("kmnoturna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmespdiurna", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmespdiurna
		{
			get
			{
				return this._kmespdiurna;
			}
			set
			{
				if ((this._kmespdiurna != value))
				{
					this.SendPropertyChanging();
					this._kmespdiurna = value;
					this.SendPropertyChanged("kmespdiurna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmespnoturna", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmespnoturna
		{
			get
			{
				return this._kmespnoturna;
			}
			set
			{
				if ((this._kmespnoturna != value))
				{
					this.SendPropertyChanging();
					this._kmespnoturna = value;
					this.SendPropertyChanged("kmespnoturna");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,2) keeps two decimal places and at most three integer digits, so the largest
		/// storable value is 999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrdiurna", DbType="Decimal(5,2) NOT NULL")]
		public decimal hrdiurna
		{
			get
			{
				return this._hrdiurna;
			}
			set
			{
				if ((this._hrdiurna != value))
				{
					this.SendPropertyChanging();
					this._hrdiurna = value;
					this.SendPropertyChanged("hrdiurna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrnoturna", DbType="Decimal(5,2) NOT NULL")]
		public decimal hrnoturna
		{
			get
			{
				return this._hrnoturna;
			}
			set
			{
				if ((this._hrnoturna != value))
				{
					this.SendPropertyChanging();
					this._hrnoturna = value;
					this.SendPropertyChanged("hrnoturna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropatividade", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqaeropatividade
		{
			get
			{
				return this._seqaeropatividade;
			}
			set
			{
				if ((this._seqaeropatividade != value))
				{
					this.SendPropertyChanging();
					this._seqaeropatividade = value;
					this.SendPropertyChanged("seqaeropatividade");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropdest", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqaeropdest
		{
			get
			{
				return this._seqaeropdest;
			}
			set
			{
				if ((this._seqaeropdest != value))
				{
					this.SendPropertyChanging();
					this._seqaeropdest = value;
					this.SendPropertyChanged("seqaeropdest");
				}
			}
		}
		
		/// <summary>
		/// These columns and the other exec and hresp columns are nullable. Null, meaning no value
		/// stored, is kept distinct from 0; comparing two nulls with != counts as equal and raises
		/// nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmdiurnaexec", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> kmdiurnaexec
		{
			get
			{
				return this._kmdiurnaexec;
			}
			set
			{
				if ((this._kmdiurnaexec != value))
				{
					this.SendPropertyChanging();
					this._kmdiurnaexec = value;
					this.SendPropertyChanged("kmdiurnaexec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmnoturnaexec", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> kmnoturnaexec
		{
			get
			{
				return this._kmnoturnaexec;
			}
			set
			{
				if ((this._kmnoturnaexec != value))
				{
					this.SendPropertyChanging();
					this._kmnoturnaexec = value;
					this.SendPropertyChanged("kmnoturnaexec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmespdiurnaexec", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> kmespdiurnaexec
		{
			get
			{
				return this._kmespdiurnaexec;
			}
			set
			{
				if ((this._kmespdiurnaexec != value))
				{
					this.SendPropertyChanging();
					this._kmespdiurnaexec = value;
					this.SendPropertyChanged("kmespdiurnaexec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmespnoturnaexec", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> kmespnoturnaexec
		{
			get
			{
				return this._kmespnoturnaexec;
			}
			set
			{
				if ((this._kmespnoturnaexec != value))
				{
					this.SendPropertyChanging();
					this._kmespnoturnaexec = value;
					this.SendPropertyChanged("kmespnoturnaexec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrdiurnaexec", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> hrdiurnaexec
		{
			get
			{
				return this._hrdiurnaexec;
			}
			set
			{
				if ((this._hrdiurnaexec != value))
				{
					this.SendPropertyChanging();
					this._hrdiurnaexec = value;
					this.SendPropertyChanged("hrdiurnaexec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrnoturnaexec", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> hrnoturnaexec
		{
			get
			{
				return this._hrnoturnaexec;
			}
			set
			{
				if ((this._hrnoturnaexec != value))
				{
					this.SendPropertyChanging();
					this._hrnoturnaexec = value;
					this.SendPropertyChanged("hrnoturnaexec");
				}
			}
		}
		
		/// <summary>
		/// Char(13) is a fixed-length column type, so SQL Server pads shorter stored values with
		/// trailing spaces when they are read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diariobordo", DbType="Char(13)")]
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
					this.SendPropertyChanging();
					this._diariobordo = value;
					this.SendPropertyChanged("diariobordo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_funcaodb", DbType="VarChar(10)")]
		public string funcaodb
		{
			get
			{
				return this._funcaodb;
			}
			set
			{
				if ((this._funcaodb != value))
				{
					this.SendPropertyChanging();
					this._funcaodb = value;
					this.SendPropertyChanged("funcaodb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrespdiurna", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> hrespdiurna
		{
			get
			{
				return this._hrespdiurna;
			}
			set
			{
				if ((this._hrespdiurna != value))
				{
					this.SendPropertyChanging();
					this._hrespdiurna = value;
					this.SendPropertyChanged("hrespdiurna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrespnoturna", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> hrespnoturna
		{
			get
			{
				return this._hrespnoturna;
			}
			set
			{
				if ((this._hrespnoturna != value))
				{
					this.SendPropertyChanging();
					this._hrespnoturna = value;
					this.SendPropertyChanged("hrespnoturna");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrespdiurnaexec", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> hrespdiurnaexec
		{
			get
			{
				return this._hrespdiurnaexec;
			}
			set
			{
				if ((this._hrespdiurnaexec != value))
				{
					this.SendPropertyChanging();
					this._hrespdiurnaexec = value;
					this.SendPropertyChanged("hrespdiurnaexec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrespnoturnaexec", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> hrespnoturnaexec
		{
			get
			{
				return this._hrespnoturnaexec;
			}
			set
			{
				if ((this._hrespnoturnaexec != value))
				{
					this.SendPropertyChanging();
					this._hrespnoturnaexec = value;
					this.SendPropertyChanged("hrespnoturnaexec");
				}
			}
		}
		
		/// <summary>
		/// VarChar(4) limits the stored code to four characters; like the other string columns, it
		/// accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcargo", DbType="VarChar(4)")]
		public string codcargo
		{
			get
			{
				return this._codcargo;
			}
			set
			{
				if ((this._codcargo != value))
				{
					this.SendPropertyChanging();
					this._codcargo = value;
					this.SendPropertyChanged("codcargo");
				}
			}
		}
		
		/// <summary>
		/// The sig_jornada parent reference matches this row's seqjornada to the parent's
		/// seqjornada. Setting it updates the parent's sig_programacaos collection and the key
		/// field in one step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_jornada_sig_programacao", Storage="_sig_jornada", ThisKey="seqjornada", OtherKey="seqjornada", IsForeignKey=true)]
		public sig_jornada sig_jornada
		{
			get
			{
				return this._sig_jornada.Entity;
			}
			set
			{
				sig_jornada previousValue = this._sig_jornada.Entity;
				// Besides a real change, the body also runs when the reference has never been
				// loaded or assigned. That way, assigning null to a fresh object still marks the
				// reference as assigned and resets the key.
				if (((previousValue != value) 
							|| (this._sig_jornada.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called. Remove triggers the
						// old parent's detach callback, which sets this property back to null;
						// because Entity is already null and assigned, that nested call finds
						// nothing to do and returns.
						this._sig_jornada.Entity = null;
						previousValue.sig_programacaos.Remove(this);
					}
					// The new parent is stored before Add. The attach callback that Add triggers
					// then assigns this same object back, sees an equal, already assigned value
					// and does nothing.
					this._sig_jornada.Entity = value;
					if ((value != null))
					{
						value.sig_programacaos.Add(this);
						// The key field is written directly rather than through the seqjornada
						// property, whose guard would throw now that the reference is assigned.
						// Example: assigning a parent whose seqjornada is 42 makes _seqjornada 42.
						this._seqjornada = value.seqjornada;
					}
					else
					{
						// With no parent the key falls back to 0, the decimal default, and that 0
						// remains part of this row's primary key.
						this._seqjornada = default(decimal);
					}
					this.SendPropertyChanged("sig_jornada");
				}
			}
		}
		
		/// <summary>
		/// The flight parent reference matches seqvoodiaesc on both sides. Its paired collection is
		/// sig_escdiariovoo.sig_programacaos, whose attach and detach callbacks call back into this
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_escdiariovoo_sig_programacao", Storage="_sig_escdiariovoo", ThisKey="seqvoodiaesc", OtherKey="seqvoodiaesc", IsForeignKey=true)]
		public sig_escdiariovoo sig_escdiariovoo
		{
			get
			{
				return this._sig_escdiariovoo.Entity;
			}
			set
			{
				sig_escdiariovoo previousValue = this._sig_escdiariovoo.Entity;
				if (((previousValue != value) 
							|| (this._sig_escdiariovoo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_escdiariovoo.Entity = null;
						previousValue.sig_programacaos.Remove(this);
					}
					this._sig_escdiariovoo.Entity = value;
					if ((value != null))
					{
						value.sig_programacaos.Add(this);
						this._seqvoodiaesc = value.seqvoodiaesc;
					}
					else
					{
						// Clearing the flight reference sets the shared seqvoodiaesc column to
						// null, which also empties the first half of the leg association's key.
						this._seqvoodiaesc = default(Nullable<decimal>);
					}
					this.SendPropertyChanged("sig_escdiariovoo");
				}
			}
		}
		
		/// <summary>
		/// The leg reference uses a two-column key, seqvoodiaesc plus seqtrecho, and shares
		/// seqvoodiaesc with the flight reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_escdiariotrecho_sig_programacao", Storage="_sig_escdiariotrecho", ThisKey="seqvoodiaesc,seqtrecho", OtherKey="seqvoodiaesc,seqtrecho", IsForeignKey=true)]
		public sig_escdiariotrecho sig_escdiariotrecho
		{
			get
			{
				return this._sig_escdiariotrecho.Entity;
			}
			set
			{
				sig_escdiariotrecho previousValue = this._sig_escdiariotrecho.Entity;
				if (((previousValue != value) 
							|| (this._sig_escdiariotrecho.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_escdiariotrecho.Entity = null;
						previousValue.sig_programacaos.Remove(this);
					}
					this._sig_escdiariotrecho.Entity = value;
					if ((value != null))
					{
						value.sig_programacaos.Add(this);
						// Both key columns are copied from the new leg. Example: a leg with
						// seqvoodiaesc 1500 and seqtrecho 2 sets those two fields to 1500 and 2,
						// overwriting whatever the flight reference had put in seqvoodiaesc.
						this._seqvoodiaesc = value.seqvoodiaesc;
						this._seqtrecho = value.seqtrecho;
					}
					else
					{
						// With no leg, both columns become null, which also clears the value that
						// the flight association keys on.
						this._seqvoodiaesc = default(Nullable<decimal>);
						this._seqtrecho = default(Nullable<decimal>);
					}
					this.SendPropertyChanged("sig_escdiariotrecho");
				}
			}
		}
		
		/// <summary>
		/// These two events are how a change-tracking context or a bound UI learns of edits; no
		/// handler needs to be attached for the setters to work.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Both event helpers check for a null handler list, so raising with no subscribers is a
		/// no-op.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is allocated on each call because, unlike the changing
		/// event, it carries the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	}
	
	/// <summary>
	/// Each instance is one row of dbo.sig_escdiariovoo, keyed by seqvoodiaesc. It owns two child
	/// collections, programming rows and legs, whose members point back to it through their own
	/// seqvoodiaesc.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_escdiariovoo")]
	public class sig_escdiariovoo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This shared empty-name argument works the same way as in sig_programacao: one instance
		/// serves every object of this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodiaesc;
		
		private string _siglaempresa;
		
		private decimal _nrvoo;
		
		private System.DateTime _dtoper;
		
		private char _tipovoo;
		
		private System.Nullable<decimal> _seqvooesc;
		
		private char _statusvoo;
		
		private char _flggersistema;
		
		private EntitySet<sig_programacao> _sig_programacaos;
		
		private EntitySet<sig_escdiariotrecho> _sig_escdiariotrechos;
		
		/// <summary>
		/// Each EntitySet is built with attach and detach callbacks, so adding a child to, or
		/// removing it from, either collection immediately updates the child's reference back to
		/// this object.
		/// </summary>
		public sig_escdiariovoo()
		{
			this._sig_programacaos = new EntitySet<sig_programacao>(new Action<sig_programacao>(this.attach_sig_programacaos), new Action<sig_programacao>(this.detach_sig_programacaos));
			this._sig_escdiariotrechos = new EntitySet<sig_escdiariotrecho>(new Action<sig_escdiariotrecho>(this.attach_sig_escdiariotrechos), new Action<sig_escdiariotrecho>(this.detach_sig_escdiariotrechos));
		}
		
		/// <summary>
		/// Primary key, Decimal(6,0) so up to 999999. Changing it does not push the new value into
		/// children already in the collections; they keep their own copied seqvoodiaesc.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvoodiaesc", DbType="Decimal(6,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqvoodiaesc
		{
			get
			{
				return this._seqvoodiaesc;
			}
			set
			{
				if ((this._seqvoodiaesc != value))
				{
					this.SendPropertyChanging();
					this._seqvoodiaesc = value;
					this.SendPropertyChanged("seqvoodiaesc");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipovoo", DbType="Char(1) NOT NULL")]
		public char tipovoo
		{
			get
			{
				return this._tipovoo;
			}
			set
			{
				if ((this._tipovoo != value))
				{
					this.SendPropertyChanging();
					this._tipovoo = value;
					this.SendPropertyChanged("tipovoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvooesc", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> seqvooesc
		{
			get
			{
				return this._seqvooesc;
			}
			set
			{
				if ((this._seqvooesc != value))
				{
					this.SendPropertyChanging();
					this._seqvooesc = value;
					this.SendPropertyChanged("seqvooesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statusvoo", DbType="Char(1) NOT NULL")]
		public char statusvoo
		{
			get
			{
				return this._statusvoo;
			}
			set
			{
				if ((this._statusvoo != value))
				{
					this.SendPropertyChanging();
					this._statusvoo = value;
					this.SendPropertyChanged("statusvoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flggersistema", DbType="Char(1) NOT NULL")]
		public char flggersistema
		{
			get
			{
				return this._flggersistema;
			}
			set
			{
				if ((this._flggersistema != value))
				{
					this.SendPropertyChanging();
					this._flggersistema = value;
					this.SendPropertyChanged("flggersistema");
				}
			}
		}
		
		/// <summary>
		/// This is the collection end of the association whose reference end is
		/// sig_programacao.sig_escdiariovoo; the shared association name pairs the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_escdiariovoo_sig_programacao", Storage="_sig_programacaos", ThisKey="seqvoodiaesc", OtherKey="seqvoodiaesc")]
		public EntitySet<sig_programacao> sig_programacaos
		{
			get
			{
				return this._sig_programacaos;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet instead of swapping the
				// object. The detach and attach callbacks therefore run for the rows leaving and
				// entering, keeping each child's reference consistent.
				this._sig_programacaos.Assign(value);
			}
		}
		
		/// <summary>
		/// Legs of this flight are matched on seqvoodiaesc alone, even though a leg row is itself
		/// keyed by the pair used in sig_programacao's leg association.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_escdiariovoo_sig_escdiariotrecho", Storage="_sig_escdiariotrechos", ThisKey="seqvoodiaesc", OtherKey="seqvoodiaesc")]
		public EntitySet<sig_escdiariotrecho> sig_escdiariotrechos
		{
			get
			{
				return this._sig_escdiariotrechos;
			}
			set
			{
				this._sig_escdiariotrechos.Assign(value);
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
		
		/// <summary>
		/// Runs when a programming row is added to the collection. It signals a change on this
		/// parent first, then sets the child's flight reference, and through that setter the
		/// child's seqvoodiaesc.
		/// </summary>
		private void attach_sig_programacaos(sig_programacao entity)
		{
			this.SendPropertyChanging();
			entity.sig_escdiariovoo = this;
		}
		
		/// <summary>
		/// Runs on removal. Setting the child's reference to null through its setter clears the
		/// child's seqvoodiaesc, which also empties part of its leg key.
		/// </summary>
		private void detach_sig_programacaos(sig_programacao entity)
		{
			this.SendPropertyChanging();
			entity.sig_escdiariovoo = null;
		}
		
		/// <summary>
		/// Same attach pattern for a leg: it assigns the leg's sig_escdiariovoo reference to this
		/// flight.
		/// </summary>
		private void attach_sig_escdiariotrechos(sig_escdiariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_escdiariovoo = this;
		}
		
		/// <summary>
		/// On removal the leg's flight reference is set to null, the mirror of the attach callback
		/// above.
		/// </summary>
		private void detach_sig_escdiariotrechos(sig_escdiariotrecho entity)
		{
			this.SendPropertyChanging();
			entity.sig_escdiariovoo = null;
		}

	}

}
