/*
 * Maps dbo.sig_tripfrota rows, keyed jointly by seqtripulante, seqfrota and dtinicio, and ties
 * each row to a sig_tripulante by seqtripulante. Setting sig_tripulante detaches the row from the
 * previous owner's sig_tripfrotas and attaches it to the new owner's. It also copies the owner's
 * key into the row, or zeroes it when the owner is null. Direct writes to seqtripulante are
 * refused once the reference holds a value.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_tripfrota")]
	public class sig_tripfrota : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqtripulante;
		
		private decimal _seqfrota;
		
		private System.DateTime _dtinicio;
		
		private System.Nullable<System.DateTime> _dtfim;
		
		private EntityRef<sig_tripulante> _sig_tripulante;
		
		public sig_tripfrota()
		{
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
					// Only a different value reaches this test. An assigned or loaded reference
					// then makes the change throw ForeignKeyReferenceAlreadyHasValueException.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqfrota", DbType="Decimal(3,0) NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// Part of the key, so rows for the same seqtripulante and seqfrota are told apart by
		/// dtinicio. dtfim is nullable and lies outside the key.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripfrota", Storage="_sig_tripulante", ThisKey="seqtripulante", OtherKey="seqtripulante", IsForeignKey=true)]
		public sig_tripulante sig_tripulante
		{
			get
			{
				return this._sig_tripulante.Entity;
			}
			set
			{
				sig_tripulante previousValue = this._sig_tripulante.Entity;
				// Reference comparison, not equality, decides whether the owner changed. Setting
				// the same owner again after it has been assigned does nothing.
				if ((((object)previousValue != (object)value) 
							|| (this._sig_tripulante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_tripulante.Entity = null;
						previousValue.sig_tripfrotas.Remove(this);
					}
					// Set before Add so that, if Add calls back into this setter with the same
					// owner, the two already match and nothing repeats.
					this._sig_tripulante.Entity = value;
					if ((value != null))
					{
						value.sig_tripfrotas.Add(this);
						// The owner's key is copied only at assignment time. A later change to the
						// owner's seqtripulante is not reflected here.
						this._seqtripulante = value.seqtripulante;
					}
					else
					{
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
