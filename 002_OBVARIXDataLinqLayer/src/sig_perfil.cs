/*
 * Maps rows of dbo.sig_perfil, keyed by a decimal seqperfil, to LINQ to SQL entities whose setters
 * report changes through PropertyChanging and PropertyChanged. Both associations, to
 * sig_usuarioperfil and to sig_perfilfuncao, are single EntityRef links matched on seqperfil, so
 * the class has no collection and no attach or detach callbacks. Each link setter clears the old
 * partner's sig_perfil and points the new partner's sig_perfil at this object.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
namespace OBVARIX.DataLinqLayer {
	[Table(Name="dbo.sig_perfil")]
	public class sig_perfil : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal _seqperfil;
		
		private string _descrperfil;
		
		private EntityRef<sig_usuarioperfil> _sig_usuarioperfils;
		
		private EntityRef<sig_perfilfuncao> _sig_perfilfuncaos;
		
		public sig_perfil() {
			this._sig_usuarioperfils = default(EntityRef<sig_usuarioperfil>);
			this._sig_perfilfuncaos = default(EntityRef<sig_perfilfuncao>);
		}
		
		/// <summary>
		/// Decimal(4,0) holds whole numbers up to 9999. There is no CanBeNull because a decimal
		/// cannot be null, and a new instance starts with key 0 until one is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqperfil", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqperfil {
			get {
				return this._seqperfil;
			}
			set {
				// The comparison keeps a same-value assignment from raising events, so the entity
				// is not reported as modified.
				if ((this._seqperfil != value)) {
					this.SendPropertyChanging();
					this._seqperfil = value;
					this.SendPropertyChanged("seqperfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrperfil", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string descrperfil {
			get {
				return this._descrperfil;
			}
			set {
				if ((this._descrperfil != value)) {
					this.SendPropertyChanging();
					this._descrperfil = value;
					this.SendPropertyChanged("descrperfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_perfil_sig_usuarioperfil", Storage="_sig_usuarioperfils", ThisKey="seqperfil", OtherKey="seqperfil", IsUnique=true, IsForeignKey=false)]
		public sig_usuarioperfil sig_usuarioperfils {
			get {
				return this._sig_usuarioperfils.Entity;
			}
			set {
				sig_usuarioperfil previousValue = this._sig_usuarioperfils.Entity;
				// Passes when the partner differs or when nothing has been loaded or assigned yet.
				// For example, assigning null on a fresh instance still runs and stores null as an
				// assigned value.
				if (((previousValue != value) 
							|| (this._sig_usuarioperfils.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The old partner is dropped on this side first, then its sig_perfil is
					// cleared, so neither end keeps pointing at the other.
					if ((previousValue != null)) {
						this._sig_usuarioperfils.Entity = null;
						previousValue.sig_perfil = null;
					}
					this._sig_usuarioperfils.Entity = value;
					if ((value != null)) {
						value.sig_perfil = this;
					}
					this.SendPropertyChanged("sig_usuarioperfils");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_perfil_sig_perfilfuncao", Storage="_sig_perfilfuncaos", ThisKey="seqperfil", OtherKey="seqperfil", IsUnique=true, IsForeignKey=false)]
		public sig_perfilfuncao sig_perfilfuncaos {
			get {
				return this._sig_perfilfuncaos.Entity;
			}
			set {
				sig_perfilfuncao previousValue = this._sig_perfilfuncaos.Entity;
				if (((previousValue != value) 
							|| (this._sig_perfilfuncaos.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._sig_perfilfuncaos.Entity = null;
						previousValue.sig_perfil = null;
					}
					this._sig_perfilfuncaos.Entity = value;
					if ((value != null)) {
						value.sig_perfil = this;
					}
					this.SendPropertyChanged("sig_perfilfuncaos");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// One shared PropertyChangingEventArgs with an empty name is sent, so listeners learn only
		/// that some property of this entity is about to change, not which one.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}
}
