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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_tripfuncaotrip")]
	public class sig_tripfuncaotrip : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqtripulante;
		
		private string _codfuncaotrip;
		
		private System.DateTime _dtinicio;
		
		private System.Nullable<System.DateTime> _dtfim;
		
		private EntityRef<sig_tripulante> _sig_tripulante;
		
		private EntityRef<sig_funcaotrip> _sig_funcaotrip;
		
		public sig_tripfuncaotrip()
		{
			this._sig_tripulante = default(EntityRef<sig_tripulante>);
			this._sig_funcaotrip = default(EntityRef<sig_funcaotrip>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncaotrip", DbType="Char(4) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuncaotrip
		{
			get
			{
				return this._codfuncaotrip;
			}
			set
			{
				if ((this._codfuncaotrip != value))
				{
					if (this._sig_funcaotrip.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._codfuncaotrip = value;
					this.SendPropertyChanged("codfuncaotrip");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripfuncaotrip", Storage="_sig_tripulante", ThisKey="seqtripulante", OtherKey="seqtripulante", IsForeignKey=true)]
		public sig_tripulante sig_tripulante
		{
			get
			{
				return this._sig_tripulante.Entity;
			}
			set
			{
				sig_tripulante previousValue = this._sig_tripulante.Entity;
				if (((previousValue != value) 
							|| (this._sig_tripulante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_tripulante.Entity = null;
						previousValue.sig_tripfuncaotrips.Remove(this);
					}
					this._sig_tripulante.Entity = value;
					if ((value != null))
					{
						value.sig_tripfuncaotrips.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_funcaotrip_sig_tripfuncaotrip", Storage="_sig_funcaotrip", ThisKey="codfuncaotrip", OtherKey="codfuncaotrip", IsForeignKey=true)]
		public sig_funcaotrip sig_funcaotrip
		{
			get
			{
				return this._sig_funcaotrip.Entity;
			}
			set
			{
				sig_funcaotrip previousValue = this._sig_funcaotrip.Entity;
				if (((previousValue != value) 
							|| (this._sig_funcaotrip.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_funcaotrip.Entity = null;
						previousValue.sig_tripfuncaotrips.Remove(this);
					}
					this._sig_funcaotrip.Entity = value;
					if ((value != null))
					{
						value.sig_tripfuncaotrips.Add(this);
						this._codfuncaotrip = value.codfuncaotrip;
					}
					else
					{
						this._codfuncaotrip = default(string);
					}
					this.SendPropertyChanged("sig_funcaotrip");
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
#pragma warning restore 1591
