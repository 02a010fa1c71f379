/*
 * Maps dbo.sig_tripbase rows, each keyed by seqtripulante, seqcidade and dtinicio together, and
 * links each row to its owning sig_tripulante through seqtripulante. The sig_tripulante property
 * keeps both ends in step. It moves the row out of the old owner's sig_tripbases and into the new
 * owner's, then copies the owner's seqtripulante into this row's key. Once that reference is
 * loaded or assigned, seqtripulante can change only through it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_tripbase")]
	public class sig_tripbase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqtripulante;
		
		private decimal _seqcidade;
		
		private System.DateTime _dtinicio;
		
		private System.Nullable<System.DateTime> _dtfim;
		
		private char _flgbasetemp;
		
		private EntityRef<sig_tripulante> _sig_tripulante;
		
		public sig_tripbase()
		{
			// default gives an empty EntityRef whose HasLoadedOrAssignedValue stays false until
			// LINQ to SQL loads the reference or the setter assigns it.
			this._sig_tripulante = default(EntityRef<sig_tripulante>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqtripulante", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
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
					// Example: after sig_tripulante is set to a sig_tripulante whose seqtripulante
					// is 12, setting seqtripulante to 12 passes the equality check silently.
					// Setting it to 15 throws, so the key can't drift from the referenced row.
					if (this._sig_tripulante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqtripulante = value;
					this.SendPropertyChanged("seqtripulante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqcidade", DbType="Decimal(5,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqcidade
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtinicio", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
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
				if ((this._dtfim != value))
				{
					this.SendPropertyChanging();
					this._dtfim = value;
					this.SendPropertyChanged("dtfim");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgbasetemp", DbType="Char(1) NOT NULL")]
		public char flgbasetemp
		{
			get
			{
				return this._flgbasetemp;
			}
			set
			{
				if ((this._flgbasetemp != value))
				{
					this.SendPropertyChanging();
					this._flgbasetemp = value;
					this.SendPropertyChanged("flgbasetemp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripbase", Storage="_sig_tripulante", ThisKey="seqtripulante", OtherKey="seqtripulante", IsForeignKey=true)]
		public sig_tripulante sig_tripulante
		{
			get
			{
				return this._sig_tripulante.Entity;
			}
			set
			{
				sig_tripulante previousValue = this._sig_tripulante.Entity;
				// The second test lets the first assignment through even when the old and new
				// values are both null. That case still marks the reference as assigned and resets
				// the key.
				if ((((object)previousValue != (object)value) 
							|| (this._sig_tripulante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that, if Remove calls back into this setter
						// with null, previousValue already equals the value and the call does
						// nothing.
						this._sig_tripulante.Entity = null;
						previousValue.sig_tripbases.Remove(this);
					}
					this._sig_tripulante.Entity = value;
					if ((value != null))
					{
						value.sig_tripbases.Add(this);
						// Writes the field directly, not through seqtripulante, because that
						// setter would throw now that the reference is assigned.
						this._seqtripulante = value.seqtripulante;
					}
					else
					{
						// Example: a row with seqtripulante 12 whose reference is set to null ends
						// with seqtripulante 0.
						this._seqtripulante = default(decimal);
					}
					this.SendPropertyChanged("sig_tripulante");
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
}
