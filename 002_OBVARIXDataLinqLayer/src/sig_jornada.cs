/*
 * Maps one row of the dbo.sig_jornada table for LINQ to SQL and reports every change through
 * PropertyChanging and PropertyChanged so a DataContext can track edits. Each column setter
 * compares the new value with the stored one, and only on a difference does it raise Changing,
 * store the value and raise Changed. Two associations link the row to others: a child set of
 * sig_programacao matched on seqjornada, and a parent sig_tripulante matched on seqtripulante. The
 * parent setter keeps the key, both object references and the parent's sig_jornadas collection in
 * step. Once that reference is loaded or assigned, seqtripulante can only change through it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_jornada")]
	public class sig_jornada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging raise, so no object is allocated per
		/// change; its empty name means handlers cannot tell from these args which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqjornada;
		
		private decimal _seqtripulante;
		
		private System.DateTime _dtjornada;
		
		private char _flgcorrente;
		
		private string _textojornada;
		
		private string _textojornadaaux;
		
		private decimal _kmsav;
		
		private decimal _kmres;
		
		private decimal _kmvoo;
		
		private char _flgestado;
		
		private System.Nullable<decimal> _seqchave;
		
		private System.Nullable<System.DateTime> _dthrapresentacao;
		
		private System.Nullable<System.DateTime> _dthrcorte;
		
		private System.Nullable<System.DateTime> _dthrapresentacaorealiz;
		
		private System.Nullable<decimal> _sequsuario;
		
		private System.Nullable<System.DateTime> _dthralteracao;
		
		private System.Nullable<System.DateTime> _dtchave;
		
		private System.Nullable<char> _flgotm;
		
		private System.Nullable<char> _flgpedido;
		
		private string _observacao;

        private string _textojornadaant;

        private System.Nullable<System.DateTime> _dthravisado;

        private string _nomeavisado;
        
		/// <summary>
		/// Child rows whose seqjornada equals this row's key; the attach and detach callbacks set
		/// up in the constructor keep each child's back-reference pointing here.
		/// </summary>
		private EntitySet<sig_programacao> _sig_programacaos;
		
		/// <summary>
		/// The default value counts as neither loaded nor assigned, so HasLoadedOrAssignedValue
		/// stays false until the parent is fetched or the sig_tripulante setter runs.
		/// </summary>
		private EntityRef<sig_tripulante> _sig_tripulante;

		public sig_jornada()
		{
			// EntitySet calls attach_sig_programacaos on each item added and
			// detach_sig_programacaos on each item removed, which lets the child side follow edits
			// made through this collection.
			this._sig_programacaos = new EntitySet<sig_programacao>(new Action<sig_programacao>(this.attach_sig_programacaos), new Action<sig_programacao>(this.detach_sig_programacaos));
			this._sig_tripulante = default(EntityRef<sig_tripulante>);
		}
		
		/// <summary>
		/// Primary key, Decimal(6,0), so it holds whole numbers of at most six digits.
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
				// An equal value skips both events, so reassigning the current value does not mark
				// the entity as changed.
				if ((this._seqjornada != value))
				{
					this.SendPropertyChanging();
					this._seqjornada = value;
					this.SendPropertyChanged("seqjornada");
				}
			}
		}
		
		/// <summary>
		/// Key of the parent row; it must match sig_tripulante.seqtripulante for the association to
		/// resolve.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqtripulante", DbType="Decimal(4,0) NOT NULL")]
		public decimal seqtripulante
		{
			get
			{
				return this._seqtripulante;
			}
			set
			{
				if ((this._seqtripulante != value))
				{
					// Once the parent object is loaded or assigned, editing the raw key would
					// leave key and object disagreeing, so the change is refused with
					// ForeignKeyReferenceAlreadyHasValueException and must go through the
					// sig_tripulante property.
					if (this._sig_tripulante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing is raised before the field is written so a listener can still read
					// the old value.
					this.SendPropertyChanging();
					this._seqtripulante = value;
					this.SendPropertyChanged("seqtripulante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtjornada", DbType="DateTime NOT NULL")]
		public System.DateTime dtjornada
		{
			get
			{
				return this._dtjornada;
			}
			set
			{
				if ((this._dtjornada != value))
				{
					this.SendPropertyChanging();
					this._dtjornada = value;
					this.SendPropertyChanged("dtjornada");
				}
			}
		}
		
		/// <summary>
		/// A Char(1) NOT NULL column maps to a plain char, so it can never hold null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcorrente", DbType="Char(1) NOT NULL")]
		public char flgcorrente
		{
			get
			{
				return this._flgcorrente;
			}
			set
			{
				if ((this._flgcorrente != value))
				{
					this.SendPropertyChanging();
					this._flgcorrente = value;
					this.SendPropertyChanged("flgcorrente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_textojornada", DbType="VarChar(100)")]
		public string textojornada
		{
			get
			{
				return this._textojornada;
			}
			set
			{
				// For strings != compares contents, not references; null and an empty string still
				// differ and count as a change.
				if ((this._textojornada != value))
				{
					this.SendPropertyChanging();
					this._textojornada = value;
					this.SendPropertyChanged("textojornada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_textojornadaaux", DbType="VarChar(50)")]
		public string textojornadaaux
		{
			get
			{
				return this._textojornadaaux;
			}
			set
			{
				if ((this._textojornadaaux != value))
				{
					this.SendPropertyChanging();
					this._textojornadaaux = value;
					this.SendPropertyChanged("textojornadaaux");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,0) NOT NULL: a whole number with no decimal places, up to five digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmsav", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmsav
		{
			get
			{
				return this._kmsav;
			}
			set
			{
				if ((this._kmsav != value))
				{
					this.SendPropertyChanging();
					this._kmsav = value;
					this.SendPropertyChanged("kmsav");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmres", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmres
		{
			get
			{
				return this._kmres;
			}
			set
			{
				if ((this._kmres != value))
				{
					this.SendPropertyChanging();
					this._kmres = value;
					this.SendPropertyChanged("kmres");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kmvoo", DbType="Decimal(5,0) NOT NULL")]
		public decimal kmvoo
		{
			get
			{
				return this._kmvoo;
			}
			set
			{
				if ((this._kmvoo != value))
				{
					this.SendPropertyChanging();
					this._kmvoo = value;
					this.SendPropertyChanged("kmvoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgestado", DbType="Char(1) NOT NULL")]
		public char flgestado
		{
			get
			{
				return this._flgestado;
			}
			set
			{
				if ((this._flgestado != value))
				{
					this.SendPropertyChanging();
					this._flgestado = value;
					this.SendPropertyChanged("flgestado");
				}
			}
		}
		
		/// <summary>
		/// Lifted != on Nullable treats two nulls as equal, so setting null over null raises
		/// nothing, while null against 5 counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqchave", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> seqchave
		{
			get
			{
				return this._seqchave;
			}
			set
			{
				if ((this._seqchave != value))
				{
					this.SendPropertyChanging();
					this._seqchave = value;
					this.SendPropertyChanged("seqchave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrapresentacao", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthrapresentacao
		{
			get
			{
				return this._dthrapresentacao;
			}
			set
			{
				if ((this._dthrapresentacao != value))
				{
					this.SendPropertyChanging();
					this._dthrapresentacao = value;
					this.SendPropertyChanged("dthrapresentacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrcorte", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthrcorte
		{
			get
			{
				return this._dthrcorte;
			}
			set
			{
				if ((this._dthrcorte != value))
				{
					this.SendPropertyChanging();
					this._dthrcorte = value;
					this.SendPropertyChanged("dthrcorte");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthrapresentacaorealiz", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthrapresentacaorealiz
		{
			get
			{
				return this._dthrapresentacaorealiz;
			}
			set
			{
				if ((this._dthrapresentacaorealiz != value))
				{
					this.SendPropertyChanging();
					this._dthrapresentacaorealiz = value;
					this.SendPropertyChanged("dthrapresentacaorealiz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuario", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> sequsuario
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthralteracao", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthralteracao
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtchave", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtchave
		{
			get
			{
				return this._dtchave;
			}
			set
			{
				if ((this._dtchave != value))
				{
					this.SendPropertyChanging();
					this._dtchave = value;
					this.SendPropertyChanged("dtchave");
				}
			}
		}
		
		/// <summary>
		/// A nullable Char(1) column maps to Nullable&lt;char&gt;, so an absent value comes back as
		/// null rather than a default character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgotm", DbType="Char(1)")]
		public System.Nullable<char> flgotm
		{
			get
			{
				return this._flgotm;
			}
			set
			{
				if ((this._flgotm != value))
				{
					this.SendPropertyChanging();
					this._flgotm = value;
					this.SendPropertyChanged("flgotm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpedido", DbType="Char(1)")]
		public System.Nullable<char> flgpedido
		{
			get
			{
				return this._flgpedido;
			}
			set
			{
				if ((this._flgpedido != value))
				{
					this.SendPropertyChanging();
					this._flgpedido = value;
					this.SendPropertyChanged("flgpedido");
				}
			}
		}
		
		/// <summary>
		/// VarChar(200): the length is not checked in this setter, so an overlong string is only
		/// rejected when the database receives it.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_textojornadaant", DbType="VarChar(100)")]
        public string textojornadaant
        {
				get
				{
					return this._textojornadaant;
				}
				set
				{
					if ((this._textojornadaant != value))
					{
						this.SendPropertyChanging();
						this._textojornadaant = value;
						this.SendPropertyChanged("textojornadaant");
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthravisado", DbType="DateTime")]
			public System.Nullable<System.DateTime> dthravisado
			{
				get
				{
					return this._dthravisado;
				}
				set
				{
					if ((this._dthravisado != value))
					{
						this.SendPropertyChanging();
						this._dthravisado = value;
						this.SendPropertyChanged("dthravisado");
					}
				}
			}
			
			/// <summary>
			/// Same pattern as the other nullable text columns; VarChar(20) limits the stored
			/// length.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomeavisado", DbType="VarChar(20)")]
			public string nomeavisado
			{
				get
				{
					return this._nomeavisado;
				}
				set
				{
					if ((this._nomeavisado != value))
					{
						this.SendPropertyChanging();
						this._nomeavisado = value;
						this.SendPropertyChanged("nomeavisado");
					}
				}
			}		


		/// <summary>
		/// One-to-many link: ThisKey seqjornada on this row matches OtherKey seqjornada on each
		/// child row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_jornada_sig_programacao", Storage="_sig_programacaos", ThisKey="seqjornada", OtherKey="seqjornada")]
		public EntitySet<sig_programacao> sig_programacaos
		{
			get
			{
				return this._sig_programacaos;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping in a new
				// set object, so the attach and detach callbacks from the constructor keep firing
				// for the items moved in and out.
				this._sig_programacaos.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the one holding the key, seqtripulante, that points at
		/// the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_jornada", Storage="_sig_tripulante", ThisKey="seqtripulante", OtherKey="seqtripulante", IsForeignKey=true)]
		public sig_tripulante sig_tripulante
		{
			get
			{
				return this._sig_tripulante.Entity;
			}
			set
			{
				sig_tripulante previousValue = this._sig_tripulante.Entity;
				// The setter also proceeds when nothing is loaded or assigned yet, so even setting
				// null on a fresh entity records an assignment and zeroes the key.
				if (((previousValue != value) 
							|| (this._sig_tripulante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old parent's collection.
						// That removal calls back into this setter with null, which now matches
						// the stored null and does nothing, so the two sides do not recurse.
						this._sig_tripulante.Entity = null;
						previousValue.sig_jornadas.Remove(this);
					}
					this._sig_tripulante.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's collection calls back into this setter with
						// the same value, which by then is already stored, so that nested call
						// does nothing.
						value.sig_jornadas.Add(this);
						// The key is written to the field directly, because the seqtripulante
						// setter would throw now that the reference holds a value.
						this._seqtripulante = value.seqtripulante;
					}
					else
					{
						// Without a parent the key falls back to 0, since the column is NOT NULL
						// and cannot store null.
						this._seqtripulante = default(decimal);
					}
					this.SendPropertyChanged("sig_tripulante");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how the event is raised; it always sends the shared
		/// nameless args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike Changing, each raise creates new args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_sig_programacaos(sig_programacao entity)
		{
			// Adding a child is reported as a change to this entity before the child's
			// back-reference is set.
			this.SendPropertyChanging();
			entity.sig_jornada = this;
		}
		
		private void detach_sig_programacaos(sig_programacao entity)
		{
			this.SendPropertyChanging();
			// Removing a child clears its back-reference to this entity, so the child no longer
			// points here.
			entity.sig_jornada = null;
		}
	}
}
