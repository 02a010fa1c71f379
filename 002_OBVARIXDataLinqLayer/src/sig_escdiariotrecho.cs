/*
 * Maps rows of dbo.sig_escdiariotrecho for LINQ to SQL, keyed by seqvoodiaesc and seqtrecho
 * together. Each row sits on both sides of an association. It is the child of one sig_escdiariovoo
 * through seqvoodiaesc, and the parent of a set of sig_programacao rows matched on both key
 * columns. The set's attach and detach callbacks point each added or removed child back at this
 * row. The parent setter keeps the parent's collection and the copied key in step. Setters raise
 * PropertyChanging before each real change and PropertyChanged after it, so a DataContext can
 * track edits.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_escdiariotrecho")]
	public class sig_escdiariotrecho : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodiaesc;
		
		private decimal _seqtrecho;
		
		private decimal _seqfrota;
		
		private decimal _seqaeroporig;
		
		private decimal _seqaeropdest;
		
		private System.DateTime _partidaprev;
		
		private System.DateTime _chegadaprev;
		
		private char _flgcancelado;
		
		private System.Nullable<System.DateTime> _partidamotor;
		
		private System.Nullable<System.DateTime> _cortemotor;
		
		private string _diariobordo;
		
		/// <summary>
		/// The set is built in the constructor with the attach and detach callbacks, so adding a
		/// child to the set or removing one runs them.
		/// </summary>
		private EntitySet<sig_programacao> _sig_programacaos;
		
		private EntityRef<sig_escdiariovoo> _sig_escdiariovoo;
		
		public sig_escdiariotrecho()
		{
			this._sig_programacaos = new EntitySet<sig_programacao>(new Action<sig_programacao>(this.attach_sig_programacaos), new Action<sig_programacao>(this.detach_sig_programacaos));
			this._sig_escdiariovoo = default(EntityRef<sig_escdiariovoo>);
		}
		
		/// <summary>
		/// Only this key part belongs to the foreign key, so it alone throws once the parent is
		/// set; seqtrecho can still change freely.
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
					if (this._sig_escdiariovoo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqvoodiaesc = value;
					this.SendPropertyChanged("seqvoodiaesc");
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
					this.SendPropertyChanging();
					this._seqfrota = value;
					this.SendPropertyChanged("seqfrota");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._seqaeroporig = value;
					this.SendPropertyChanged("seqaeroporig");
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
				if ((this._seqaeropdest != value))
				{
					this.SendPropertyChanging();
					this._seqaeropdest = value;
					this.SendPropertyChanged("seqaeropdest");
				}
			}
		}
		
		/// <summary>
		/// A DateTime NOT NULL column maps to a non-nullable DateTime, which holds
		/// DateTime.MinValue on a new object. That value lies below the range of the SQL Server
		/// datetime type, so the property must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidaprev", DbType="DateTime NOT NULL")]
		public System.DateTime partidaprev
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chegadaprev", DbType="DateTime NOT NULL")]
		public System.DateTime chegadaprev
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partidamotor", DbType="DateTime")]
		public System.Nullable<System.DateTime> partidamotor
		{
			get
			{
				return this._partidamotor;
			}
			set
			{
				if ((this._partidamotor != value))
				{
					this.SendPropertyChanging();
					this._partidamotor = value;
					this.SendPropertyChanged("partidamotor");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_diariobordo", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_escdiariotrecho_sig_programacao", Storage="_sig_programacaos", ThisKey="seqvoodiaesc,seqtrecho", OtherKey="seqvoodiaesc,seqtrecho")]
		public EntitySet<sig_programacao> sig_programacaos
		{
			get
			{
				return this._sig_programacaos;
			}
			set
			{
				// Assign replaces the contents of the set with the given items, so the detach and
				// attach callbacks run for the children that are removed and added.
				this._sig_programacaos.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull=true makes SubmitChanges delete this row when its parent is set to null,
		/// instead of saving a 0 key. DeleteRule is used only when DataContext.CreateDatabase
		/// creates the schema.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_escdiariovoo_sig_escdiariotrecho", Storage="_sig_escdiariovoo", ThisKey="seqvoodiaesc", OtherKey="seqvoodiaesc", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public sig_escdiariovoo sig_escdiariovoo
		{
			get
			{
				return this._sig_escdiariovoo.Entity;
			}
			set
			{
				// Reading Entity may load the parent on demand before it is compared.
				sig_escdiariovoo previousValue = this._sig_escdiariovoo.Entity;
				if (((previousValue != value) 
							|| (this._sig_escdiariovoo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is cleared first, so a call back into this setter with null
						// from Remove finds previousValue null and does nothing.
						this._sig_escdiariovoo.Entity = null;
						previousValue.sig_escdiariotrechos.Remove(this);
					}
					this._sig_escdiariovoo.Entity = value;
					if ((value != null))
					{
						value.sig_escdiariotrechos.Add(this);
						// The key is set directly because the guarded seqvoodiaesc setter would
						// throw now; a parent with seqvoodiaesc 42 leaves this row with 42.
						this._seqvoodiaesc = value.seqvoodiaesc;
					}
					else
					{
						// The key falls back to 0, and with DeleteOnNull the row is then deleted
						// on submit rather than saved with that key.
						this._seqvoodiaesc = default(decimal);
					}
					this.SendPropertyChanged("sig_escdiariovoo");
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
		
		/// <summary>
		/// Called by the set when a sig_programacao is added. Raising PropertyChanging first lets
		/// the DataContext note this row before the child's reference is pointed here.
		/// </summary>
		private void attach_sig_programacaos(sig_programacao entity)
		{
			this.SendPropertyChanging();
			entity.sig_escdiariotrecho = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set; it clears the child's reference back to this row.
		/// </summary>
		private void detach_sig_programacaos(sig_programacao entity)
		{
			this.SendPropertyChanging();
			entity.sig_escdiariotrecho = null;
		}
	}
}
