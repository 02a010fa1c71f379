/*
 * Maps dbo.sig_cargo rows, keyed by the four-character codcargo, and exposes the sig_tripcargo
 * rows that share its codcargo as a tracked collection. Scalar setters raise PropertyChanging,
 * write the field and raise PropertyChanged only when the value differs. The constructor builds
 * the collection with attach and detach callbacks. Adding a sig_tripcargo to it therefore sets
 * that item's sig_cargo reference, and removing one clears it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_cargo")]
	public class sig_cargo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _codcargo;
		
		private string _descrcargo;
		
		private decimal _ordem;
		
		private char _flgtecnico;
		
		private System.Nullable<decimal> _qtdpasse;
		
		private string _codcargoanac;
		
		private EntitySet<sig_tripcargo> _sig_tripcargos;
		
		public sig_cargo()
		{
			// This must run before any use of sig_tripcargos, because the getter returns this
			// field with no null check. The callbacks are fixed here for the life of the
			// collection.
			this._sig_tripcargos = new EntitySet<sig_tripcargo>(new Action<sig_tripcargo>(this.attach_sig_tripcargos), new Action<sig_tripcargo>(this.detach_sig_tripcargos));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcargo", DbType="VarChar(4) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codcargo
		{
			get
			{
				return this._codcargo;
			}
			set
			{
				// String != compares values ordinally. Assigning an equal string, even a different
				// instance, raises no events, while a change of case does.
				if ((this._codcargo != value))
				{
					this.SendPropertyChanging();
					this._codcargo = value;
					this.SendPropertyChanged("codcargo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrcargo", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string descrcargo
		{
			get
			{
				return this._descrcargo;
			}
			set
			{
				if ((this._descrcargo != value))
				{
					this.SendPropertyChanging();
					this._descrcargo = value;
					this.SendPropertyChanged("descrcargo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordem", DbType="Decimal(2,0) NOT NULL")]
		public decimal ordem
		{
			get
			{
				return this._ordem;
			}
			set
			{
				if ((this._ordem != value))
				{
					this.SendPropertyChanging();
					this._ordem = value;
					this.SendPropertyChanged("ordem");
				}
			}
		}
		
		/// <summary>
		/// A char field holds '\0' until it is set or loaded. The column is one character wide and
		/// not nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgtecnico", DbType="Char(1) NOT NULL")]
		public char flgtecnico
		{
			get
			{
				return this._flgtecnico;
			}
			set
			{
				if ((this._flgtecnico != value))
				{
					this.SendPropertyChanging();
					this._flgtecnico = value;
					this.SendPropertyChanged("flgtecnico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qtdpasse", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> qtdpasse
		{
			get
			{
				return this._qtdpasse;
			}
			set
			{
				if ((this._qtdpasse != value))
				{
					this.SendPropertyChanging();
					this._qtdpasse = value;
					this.SendPropertyChanged("qtdpasse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcargoanac", DbType="VarChar(4)")]
		public string codcargoanac
		{
			get
			{
				return this._codcargoanac;
			}
			set
			{
				if ((this._codcargoanac != value))
				{
					this.SendPropertyChanging();
					this._codcargoanac = value;
					this.SendPropertyChanged("codcargoanac");
				}
			}
		}
		
		/// <summary>
		/// Links rows by equal codcargo on both sides. This side has no IsForeignKey, so the
		/// foreign key lives on sig_tripcargo.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_cargo_sig_tripcargo", Storage="_sig_tripcargos", ThisKey="codcargo", OtherKey="codcargo")]
		public EntitySet<sig_tripcargo> sig_tripcargos
		{
			get
			{
				return this._sig_tripcargos;
			}
			set
			{
				// Assign replaces the collection's contents rather than the field itself. The
				// collection built in the constructor, with its callbacks, stays in place.
				this._sig_tripcargos.Assign(value);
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
		
		private void attach_sig_tripcargos(sig_tripcargo entity)
		{
			// Raised before the link is set, so that the DataContext records this cargo as
			// changing.
			this.SendPropertyChanging();
			entity.sig_cargo = this;
		}
		
		private void detach_sig_tripcargos(sig_tripcargo entity)
		{
			this.SendPropertyChanging();
			entity.sig_cargo = null;
		}
	}
}
