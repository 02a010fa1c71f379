/*
 * Maps one row of the dbo.sig_diariotrechocombtran table for LINQ to SQL. The primary key has five
 * columns (seqvoodia, seqtrecho, seqcombinada, seqaeropdest, nrvoo), and the row also holds
 * passenger, baggage, cargo, mail and hold figures. Each property setter skips equal values,
 * raises PropertyChanging before writing its field and PropertyChanged after it, which lets a
 * DataContext record the old state for change tracking. Two foreign-key associations keep their
 * key fields in step: one to sig_diariotrechocomb through three key columns, and one to
 * sig_aeroporto through seqaeropdest. Assigning the related entity copies its keys in, and once an
 * association is loaded or assigned, the matching scalar key setters throw.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechocombtran")]
	public class sig_diariotrechocombtran : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance serves every object and every property, so PropertyChanging
		/// listeners always get an empty property name and cannot use it to tell which member is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Key fields are also written directly by the association setters below, bypassing the
		/// guarded public setters and their events.
		/// </summary>
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private decimal _seqcombinada;
		
		private decimal _seqaeropdest;
		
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
		/// Nullable columns are held as Nullable&lt;decimal&gt;; null stands for a database NULL,
		/// which is not the same as zero.
		/// </summary>
		private System.Nullable<decimal> _paxchd;
		
		private System.Nullable<decimal> _paxinf;
		
		private decimal _nrvoo;
		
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
		
		/// <summary>
		/// Holds the parent row; a default EntityRef is neither loaded nor assigned, so
		/// HasLoadedOrAssignedValue stays false until the DataContext loads it or the
		/// sig_diariotrechocomb setter runs.
		/// </summary>
		private EntityRef<sig_diariotrechocomb> _sig_diariotrechocomb;
		
		/// <summary>
		/// Holds the destination airport row and guards seqaeropdest in the same way the parent
		/// reference guards the other three keys.
		/// </summary>
		private EntityRef<sig_aeroporto> _sig_aeroportoDestino;
		
		public sig_diariotrechocombtran()
		{
			// Both references start empty, which leaves the key setters free to take values until
			// an association is used.
			this._sig_diariotrechocomb = default(EntityRef<sig_diariotrechocomb>);
			this._sig_aeroportoDestino = default(EntityRef<sig_aeroporto>);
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
				// Comparing first means that assigning the current value raises no events and
				// never reaches the guard below, so it cannot throw.
				if ((this._seqvoodia != value))
				{
					// Once the parent is loaded or assigned, this key must come from it. For
					// example, after sig_diariotrechocomb is set, writing a different seqvoodia
					// throws ForeignKeyReferenceAlreadyHasValueException, and the change has to go
					// through the association property instead.
					if (this._sig_diariotrechocomb.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Changing fires while the field still holds the old value, then Changed
					// carries the member name; swapping these two calls would let listeners
					// capture the new value as the original.
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
				}
			}
		}
		
		/// <summary>
		/// Second of the three keys shared with sig_diariotrechocomb; the column is Decimal(2,0),
		/// so the database takes at most two digits, while the field itself is an unrestricted
		/// decimal.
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
					if (this._sig_diariotrechocomb.HasLoadedOrAssignedValue)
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
		/// Third parent key, with the same guard as seqvoodia and seqtrecho, since all three are
		/// tied to the one EntityRef.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqcombinada", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqcombinada
		{
			get
			{
				return this._seqcombinada;
			}
			set
			{
				if ((this._seqcombinada != value))
				{
					if (this._sig_diariotrechocomb.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqcombinada = value;
					this.SendPropertyChanged("seqcombinada");
				}
			}
		}
		
		/// <summary>
		/// Part of the primary key and also the foreign key to the destination airport, so it is
		/// guarded by _sig_aeroportoDestino rather than by the parent reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeropdest", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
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
		/// Plain data columns from here on have no association guard; only the equality check and
		/// the two notifications apply.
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
		/// Decimal(5,0) caps these at five digits in the database; nothing in the setter checks
		/// range or sign.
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
		/// The != on Nullable&lt;decimal&gt; treats null and a value as different and two nulls as
		/// equal, so changing null to 0 raises events while null to null does not.
		/// </summary>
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
		/// Although part of the primary key, nrvoo belongs to no association, so unlike the other
		/// key setters this one never throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nrvoo", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// The six porao columns are independent nullable figures of up to six digits, each with
		/// its own change notifications.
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
		/// Association to the parent row; ThisKey and OtherKey pair seqvoodia, seqtrecho and
		/// seqcombinada by position.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechocomb_sig_diariotrechocombtran", Storage="_sig_diariotrechocomb", ThisKey="seqvoodia,seqtrecho,seqcombinada", OtherKey="seqvoodia,seqtrecho,seqcombinada", IsForeignKey=true)]
		public sig_diariotrechocomb sig_diariotrechocomb
		{
			get
			{
				return this._sig_diariotrechocomb.Entity;
			}
			set
			{
				sig_diariotrechocomb previousValue = this._sig_diariotrechocomb.Entity;
				// Runs when the entity changes or when nothing has been loaded or assigned yet, so
				// even a first assignment of null goes through and marks the reference as
				// assigned, which then locks the three key setters.
				if (((previousValue != value) 
							|| (this._sig_diariotrechocomb.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove, so any call back into this setter with
						// null during the removal finds the reference already empty and changes
						// nothing.
						this._sig_diariotrechocomb.Entity = null;
						previousValue.sig_diariotrechocombtrans.Remove(this);
					}
					this._sig_diariotrechocomb.Entity = value;
					if ((value != null))
					{
						// Adding this row to the new parent's collection keeps both sides of the
						// relationship in step in memory.
						value.sig_diariotrechocombtrans.Add(this);
						// Keys are copied into the fields rather than through the public setters,
						// which would now throw because the reference is assigned. For a parent
						// with keys 1200, 3 and 1, these fields become 1200, 3 and 1, with no
						// per-key events.
						this._seqvoodia = value.seqvoodia;
						this._seqtrecho = value.seqtrecho;
						this._seqcombinada = value.seqcombinada;
					}
					else
					{
						// With no parent, the three key fields fall back to 0 instead of keeping
						// the old parent's values.
						this._seqvoodia = default(decimal);
						this._seqtrecho = default(decimal);
						this._seqcombinada = default(decimal);
					}
					// Only the association name is reported as changed; listeners watching
					// seqvoodia, seqtrecho or seqcombinada get no event of their own.
					this.SendPropertyChanged("sig_diariotrechocomb");
				}
			}
		}
		
		/// <summary>
		/// Same pattern for the destination airport: the collection touched on sig_aeroporto is its
		/// sig_diariotrechocombtrans, and only seqaeroporto is copied into seqaeropdest, or 0 when
		/// the value is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_diariotrechocombtran", Storage="_sig_aeroportoDestino", ThisKey="seqaeropdest", OtherKey="seqaeroporto", IsForeignKey=true)]
		public sig_aeroporto sig_aeroportoDestino
		{
			get
			{
				return this._sig_aeroportoDestino.Entity;
			}
			set
			{
				sig_aeroporto previousValue = this._sig_aeroportoDestino.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeroportoDestino.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeroportoDestino.Entity = null;
						previousValue.sig_diariotrechocombtrans.Remove(this);
					}
					this._sig_aeroportoDestino.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombtrans.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual so a subclass can change how notifications go out; with no subscribers
		/// it does nothing.
		/// </summary>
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
				// A new args object is built per call so each one carries its own property name,
				// unlike the shared empty one used for Changing.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
