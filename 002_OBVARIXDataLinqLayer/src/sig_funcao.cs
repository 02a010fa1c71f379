/*
 * Maps rows of dbo.sig_funcao, keyed by a three-character code, to LINQ to SQL entities. Each
 * scalar setter raises PropertyChanging, writes its field and then raises PropertyChanged, but
 * only when the new value differs, which is how a DataContext learns that the entity was modified.
 * The entity links to many sig_usuariofuncao rows through an EntitySet and to at most one
 * sig_perfilfuncao through an EntityRef, both matched on codfuncao. Changing either link also
 * updates the partner's sig_funcao back-reference.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
namespace OBVARIX.DataLinqLayer {
	[Table(Name="dbo.sig_funcao")]
	public class sig_funcao : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private string _codfuncao;
		
		private string _descrfuncao;
		
		private EntitySet<sig_usuariofuncao> _sig_usuariofuncaos;
		
		private EntityRef<sig_perfilfuncao> _sig_perfilfuncaos;
		
		public sig_funcao() {
			// The attach and detach callbacks run when a sig_usuariofuncao is added to or removed
			// from the set, so the child's sig_funcao follows membership. The EntityRef starts
			// with nothing loaded or assigned.
			this._sig_usuariofuncaos = new EntitySet<sig_usuariofuncao>(new Action<sig_usuariofuncao>(this.attach_sig_usuariofuncaos), new Action<sig_usuariofuncao>(this.detach_sig_usuariofuncaos));
			this._sig_perfilfuncaos = default(EntityRef<sig_perfilfuncao>);
		}
		
		/// <summary>
		/// This is the primary key and also the join key of both associations. The string !=
		/// compares text, so reassigning equal text raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncao", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuncao {
			get {
				return this._codfuncao;
			}
			set {
				if ((this._codfuncao != value)) {
					this.SendPropertyChanging();
					this._codfuncao = value;
					this.SendPropertyChanged("codfuncao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrfuncao", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string descrfuncao {
			get {
				return this._descrfuncao;
			}
			set {
				if ((this._descrfuncao != value)) {
					this.SendPropertyChanging();
					this._descrfuncao = value;
					this.SendPropertyChanged("descrfuncao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_funcao_sig_usuariofuncao", Storage="_sig_usuariofuncaos", ThisKey="codfuncao", OtherKey="codfuncao")]
		public EntitySet<sig_usuariofuncao> sig_usuariofuncaos {
			get {
				return this._sig_usuariofuncaos;
			}
			set {
				this._sig_usuariofuncaos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_funcao_sig_perfilfuncao", Storage="_sig_perfilfuncaos", ThisKey="codfuncao", OtherKey="codfuncao", IsUnique=true, IsForeignKey=false)]
		public sig_perfilfuncao sig_perfilfuncaos {
			get {
				return this._sig_perfilfuncaos.Entity;
			}
			set {
				sig_perfilfuncao previousValue = this._sig_perfilfuncaos.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment run even when it
				// equals the current value, so the reference gets marked as assigned.
				if (((previousValue != value) 
							|| (this._sig_perfilfuncaos.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The old partner is unhooked on this side before its sig_funcao is cleared,
					// which leaves it pointing at no sig_funcao.
					if ((previousValue != null)) {
						this._sig_perfilfuncaos.Entity = null;
						previousValue.sig_funcao = null;
					}
					this._sig_perfilfuncaos.Entity = value;
					if ((value != null)) {
						value.sig_funcao = this;
					}
					this.SendPropertyChanged("sig_perfilfuncaos");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
		
		/// <summary>
		/// Raises PropertyChanging on this owner before re-pointing the child, so the owner is
		/// reported as changing when the set gains a member.
		/// </summary>
		private void attach_sig_usuariofuncaos(sig_usuariofuncao entity) {
			this.SendPropertyChanging();
			entity.sig_funcao = this;
		}
		
		private void detach_sig_usuariofuncaos(sig_usuariofuncao entity) {
			this.SendPropertyChanging();
			entity.sig_funcao = null;
		}
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}
}
