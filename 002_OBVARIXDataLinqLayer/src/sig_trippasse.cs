/*
 * Maps one row of dbo.sig_trippasse for LINQ to SQL, keyed by seqpasse alone, holding two dates, a
 * flight number, an optional note and an optional cancellation date. It links to three parents
 * through foreign keys: sig_tripulante by seqtripulante, and sig_aeroporto twice, by seqaeroporig
 * as origin and by seqaeropdest as destination. Setters follow one pattern throughout: skip equal
 * values, raise PropertyChanging, write, raise PropertyChanged. Each foreign-key setter throws
 * once its association is loaded or assigned, and the association setters copy the parent's key
 * into the field, so after that point a link must be changed through the entity property.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_trippasse")]
	public class sig_trippasse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances, so PropertyChanging never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The sole primary key belongs to no association, so its setter has no guard.
		/// </summary>
		private decimal _seqpasse;
		
		private decimal _seqtripulante;
		
		private System.DateTime _dtpasse;
		
		private System.DateTime _dtoper;
		
		private decimal _nrvoo;
		
		private decimal _seqaeroporig;
		
		private decimal _seqaeropdest;
		
		private string _observacao;
		
		private System.Nullable<System.DateTime> _dtcancelado;
		
		private EntityRef<sig_tripulante> _sig_tripulante;
		
		private EntityRef<sig_aeroporto> _sig_aeroportoDestino;
		
		private EntityRef<sig_aeroporto> _sig_aeroportoOrigem;
		
		public sig_trippasse()
		{
			this._sig_tripulante = default(EntityRef<sig_tripulante>);
			this._sig_aeroportoDestino = default(EntityRef<sig_aeroporto>);
			this._sig_aeroportoOrigem = default(EntityRef<sig_aeroporto>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqpasse", DbType="Decimal(8,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqpasse
		{
			get
			{
				return this._seqpasse;
			}
			set
			{
				if ((this._seqpasse != value))
				{
					this.SendPropertyChanging();
					this._seqpasse = value;
					this.SendPropertyChanged("seqpasse");
				}
			}
		}
		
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
					// Throws once the crew reference is loaded or assigned; to switch crew member
					// after that, assign sig_tripulante instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtpasse", DbType="DateTime NOT NULL")]
		public System.DateTime dtpasse
		{
			get
			{
				return this._dtpasse;
			}
			set
			{
				if ((this._dtpasse != value))
				{
					this.SendPropertyChanging();
					this._dtpasse = value;
					this.SendPropertyChanged("dtpasse");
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
					// Guarded by the origin reference, not the destination one; each airport key
					// is tied to its own EntityRef.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacao", DbType="VarChar(200)")]
		public string observacao
		{
			get
			{
				return this._observacao;
			}
			set
			{
				// String != compares content, so assigning an equal string raises no events; the
				// VarChar(200) limit is not checked here.
				if ((this._observacao != value))
				{
					this.SendPropertyChanging();
					this._observacao = value;
					this.SendPropertyChanged("observacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtcancelado", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtcancelado
		{
			get
			{
				return this._dtcancelado;
			}
			set
			{
				// A null date and a set date count as different, so both clearing and setting it
				// raise both events.
				if ((this._dtcancelado != value))
				{
					this.SendPropertyChanging();
					this._dtcancelado = value;
					this.SendPropertyChanged("dtcancelado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_trippasse", Storage="_sig_tripulante", ThisKey="seqtripulante", OtherKey="seqtripulante", IsForeignKey=true)]
		public sig_tripulante sig_tripulante
		{
			get
			{
				return this._sig_tripulante.Entity;
			}
			set
			{
				sig_tripulante previousValue = this._sig_tripulante.Entity;
				// Even a first null assignment passes this test, marking the reference as assigned
				// and locking seqtripulante from then on.
				if (((previousValue != value) 
							|| (this._sig_tripulante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removing this row from the old crew member's collection,
						// so any re-entrant call with null finds nothing to change.
						this._sig_tripulante.Entity = null;
						previousValue.sig_trippasses.Remove(this);
					}
					this._sig_tripulante.Entity = value;
					if ((value != null))
					{
						value.sig_trippasses.Add(this);
						// Copied into the field directly because the public setter would now
						// throw; assigning null leaves 0 instead.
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
		
		/// <summary>
		/// Destination link; on sig_aeroporto it uses the sig_trippasses collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_trippasse", Storage="_sig_aeroportoDestino", ThisKey="seqaeropdest", OtherKey="seqaeroporto", IsForeignKey=true)]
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
						previousValue.sig_trippasses.Remove(this);
					}
					this._sig_aeroportoDestino.Entity = value;
					if ((value != null))
					{
						value.sig_trippasses.Add(this);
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
		/// The origin link uses sig_trippasses1, a collection separate from the destination's, so a
		/// row whose origin and destination are the same airport appears in both of that airport's
		/// collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_aeroporto_sig_trippasse1", Storage="_sig_aeroportoOrigem", ThisKey="seqaeroporig", OtherKey="seqaeroporto", IsForeignKey=true)]
		public sig_aeroporto sig_aeroportoOrigem
		{
			get
			{
				return this._sig_aeroportoOrigem.Entity;
			}
			set
			{
				sig_aeroporto previousValue = this._sig_aeroportoOrigem.Entity;
				if (((previousValue != value) 
							|| (this._sig_aeroportoOrigem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_aeroportoOrigem.Entity = null;
						previousValue.sig_trippasses1.Remove(this);
					}
					this._sig_aeroportoOrigem.Entity = value;
					if ((value != null))
					{
						value.sig_trippasses1.Add(this);
						// For example, an airport with seqaeroporto 45 sets seqaeroporig to 45;
						// assigning null sets it to 0.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers nothing is called; the shared empty args carry no name.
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
				// Reports the exact property or association name passed in by the setter.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
