/*
 * Maps rows of dbo.sig_usuario to a LINQ to SQL entity with a decimal key sequsuario, required
 * text and single-character flag columns, and optional columns held as nullable values or strings.
 * Every scalar setter follows one pattern: it compares with the stored value, then raises
 * PropertyChanging, writes the field and raises PropertyChanged with the property's name, so an
 * assignment of the same value leaves the entity unreported. The user links to many
 * sig_usuariofuncao rows through an EntitySet and to at most one sig_usuarioperfil through an
 * EntityRef, both matched on sequsuario. Both link paths keep the partner's sig_usuario
 * back-reference either pointing at this object or cleared.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
namespace OBVARIX.DataLinqLayer {
	[Table(Name="dbo.sig_usuario")]
	public class sig_usuario : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
		
		private decimal _sequsuario;
		
		private string _usuario;
		
		private string _nome;
		
		private string _senha;
		
		/// <summary>
		/// Char(1) NOT NULL maps to a char, so this column can never be null here, and a new
		/// instance holds '\0' until a value is set.
		/// </summary>
		private char _flgaltera;
		
		private string _versaoatual;
		
		/// <summary>
		/// Nullable because the DateTime column allows null; a null here corresponds to SQL NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _ultlogin;
		
		private System.Nullable<System.DateTime> _ultlogout;
		
		/// <summary>
		/// Decimal(3,0) allows whole numbers up to 999, or null. This class declares no association
		/// on this column.
		/// </summary>
		private System.Nullable<decimal> _seqgrupo;
		
		private char _flgativo;
		
		private string _coordzoomhor;
		
		private string _coordzoomver;
		
		private string _coordtamarea1;
		
		private string _coordtamarea2;
		
		private string _direstat;
		
		private string _dirplanej;
		
		private string _codanac;
		
		private EntitySet<sig_usuariofuncao> _sig_usuariofuncaos;
		
		private EntityRef<sig_usuarioperfil> _sig_usuarioperfils;
		
		public sig_usuario() {
			// The callbacks fire when a sig_usuariofuncao enters or leaves the set, keeping the
			// child's sig_usuario in line with membership. The EntityRef begins with nothing
			// loaded or assigned.
			this._sig_usuariofuncaos = new EntitySet<sig_usuariofuncao>(new Action<sig_usuariofuncao>(this.attach_sig_usuariofuncaos), new Action<sig_usuariofuncao>(this.detach_sig_usuariofuncaos));
			this._sig_usuarioperfils = default(EntityRef<sig_usuarioperfil>);
		}
		
		/// <summary>
		/// Decimal(5,0) primary key holding whole numbers up to 99999. Both associations join on
		/// it, matching the partner rows' sequsuario.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuario", DbType="Decimal(5,0) NOT NULL", IsPrimaryKey=true)]
		public decimal sequsuario {
			get {
				return this._sequsuario;
			}
			set {
				if ((this._sequsuario != value)) {
					this.SendPropertyChanging();
					this._sequsuario = value;
					this.SendPropertyChanged("sequsuario");
				}
			}
		}
		
		/// <summary>
		/// The setter checks neither null nor length, so a string longer than the VarChar(20)
		/// column, or a null despite CanBeNull=false, is accepted here and meets the column rules
		/// only when the row reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usuario", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string usuario {
			get {
				return this._usuario;
			}
			set {
				if ((this._usuario != value)) {
					this.SendPropertyChanging();
					this._usuario = value;
					this.SendPropertyChanged("usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string nome {
			get {
				return this._nome;
			}
			set {
				if ((this._nome != value)) {
					this.SendPropertyChanging();
					this._nome = value;
					this.SendPropertyChanged("nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_senha", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string senha {
			get {
				return this._senha;
			}
			set {
				if ((this._senha != value)) {
					this.SendPropertyChanging();
					this._senha = value;
					this.SendPropertyChanged("senha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgaltera", DbType="Char(1) NOT NULL")]
		public char flgaltera {
			get {
				return this._flgaltera;
			}
			set {
				if ((this._flgaltera != value)) {
					this.SendPropertyChanging();
					this._flgaltera = value;
					this.SendPropertyChanged("flgaltera");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_versaoatual", DbType="VarChar(8)")]
		public string versaoatual {
			get {
				return this._versaoatual;
			}
			set {
				if ((this._versaoatual != value)) {
					this.SendPropertyChanging();
					this._versaoatual = value;
					this.SendPropertyChanged("versaoatual");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultlogin", DbType="DateTime")]
		public System.Nullable<System.DateTime> ultlogin {
			get {
				return this._ultlogin;
			}
			set {
				// The != on Nullable<DateTime> is lifted: two nulls compare equal and raise no
				// events, while null against a date counts as a change.
				if ((this._ultlogin != value)) {
					this.SendPropertyChanging();
					this._ultlogin = value;
					this.SendPropertyChanged("ultlogin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultlogout", DbType="DateTime")]
		public System.Nullable<System.DateTime> ultlogout {
			get {
				return this._ultlogout;
			}
			set {
				if ((this._ultlogout != value)) {
					this.SendPropertyChanging();
					this._ultlogout = value;
					this.SendPropertyChanged("ultlogout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqgrupo", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> seqgrupo {
			get {
				return this._seqgrupo;
			}
			set {
				if ((this._seqgrupo != value)) {
					this.SendPropertyChanging();
					this._seqgrupo = value;
					this.SendPropertyChanged("seqgrupo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgativo", DbType="Char(1) NOT NULL")]
		public char flgativo {
			get {
				return this._flgativo;
			}
			set {
				if ((this._flgativo != value)) {
					this.SendPropertyChanging();
					this._flgativo = value;
					this.SendPropertyChanged("flgativo");
				}
			}
		}
		
		/// <summary>
		/// This and the next three VarChar(6) columns are optional, so a null string is allowed and
		/// maps to SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordzoomhor", DbType="VarChar(6)")]
		public string coordzoomhor {
			get {
				return this._coordzoomhor;
			}
			set {
				if ((this._coordzoomhor != value)) {
					this.SendPropertyChanging();
					this._coordzoomhor = value;
					this.SendPropertyChanged("coordzoomhor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordzoomver", DbType="VarChar(6)")]
		public string coordzoomver {
			get {
				return this._coordzoomver;
			}
			set {
				if ((this._coordzoomver != value)) {
					this.SendPropertyChanging();
					this._coordzoomver = value;
					this.SendPropertyChanged("coordzoomver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordtamarea1", DbType="VarChar(6)")]
		public string coordtamarea1 {
			get {
				return this._coordtamarea1;
			}
			set {
				if ((this._coordtamarea1 != value)) {
					this.SendPropertyChanging();
					this._coordtamarea1 = value;
					this.SendPropertyChanged("coordtamarea1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coordtamarea2", DbType="VarChar(6)")]
		public string coordtamarea2 {
			get {
				return this._coordtamarea2;
			}
			set {
				if ((this._coordtamarea2 != value)) {
					this.SendPropertyChanging();
					this._coordtamarea2 = value;
					this.SendPropertyChanged("coordtamarea2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_direstat", DbType="VarChar(200)")]
		public string direstat {
			get {
				return this._direstat;
			}
			set {
				if ((this._direstat != value)) {
					this.SendPropertyChanging();
					this._direstat = value;
					this.SendPropertyChanged("direstat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dirplanej", DbType="VarChar(200)")]
		public string dirplanej {
			get {
				return this._dirplanej;
			}
			set {
				if ((this._dirplanej != value)) {
					this.SendPropertyChanging();
					this._dirplanej = value;
					this.SendPropertyChanged("dirplanej");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codanac", DbType="VarChar(10)")]
		public string codanac {
			get {
				return this._codanac;
			}
			set {
				if ((this._codanac != value)) {
					this.SendPropertyChanging();
					this._codanac = value;
					this.SendPropertyChanged("codanac");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_usuario_sig_usuariofuncao", Storage="_sig_usuariofuncaos", ThisKey="sequsuario", OtherKey="sequsuario")]
		public EntitySet<sig_usuariofuncao> sig_usuariofuncaos {
			get {
				return this._sig_usuariofuncaos;
			}
			set {
				// Assign replaces the set's contents. Items added or removed by it pass through
				// attach_sig_usuariofuncaos and detach_sig_usuariofuncaos.
				this._sig_usuariofuncaos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_usuario_sig_usuarioperfil", Storage="_sig_usuarioperfils", ThisKey="sequsuario", OtherKey="sequsuario", IsUnique=true, IsForeignKey=false)]
		public sig_usuarioperfil sig_usuarioperfils {
			get {
				return this._sig_usuarioperfils.Entity;
			}
			set {
				sig_usuarioperfil previousValue = this._sig_usuarioperfils.Entity;
				// Passes when the partner differs or when nothing has been loaded or assigned yet.
				// The first assignment therefore runs even with an equal value, such as null on a
				// fresh instance, and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._sig_usuarioperfils.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The previous partner is unhooked on this side first and then has its
					// sig_usuario cleared. Only after that is the new partner stored and pointed
					// at this object.
					if ((previousValue != null)) {
						this._sig_usuarioperfils.Entity = null;
						previousValue.sig_usuario = null;
					}
					this._sig_usuarioperfils.Entity = value;
					if ((value != null)) {
						value.sig_usuario = this;
					}
					this.SendPropertyChanged("sig_usuarioperfils");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends one shared PropertyChangingEventArgs with an empty property name. The changing
		/// event names no property, while the changed event that follows does.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds new args carrying the property's name, so listeners can tell which
		/// column changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging for this user before the child is re-pointed, so the owner is
		/// reported as changing when the set gains a member.
		/// </summary>
		private void attach_sig_usuariofuncaos(sig_usuariofuncao entity) {
			this.SendPropertyChanging();
			entity.sig_usuario = this;
		}
		
		/// <summary>
		/// Counterpart of the attach callback: it raises PropertyChanging and then clears the
		/// child's sig_usuario when the child leaves the set.
		/// </summary>
		private void detach_sig_usuariofuncaos(sig_usuariofuncao entity) {
			this.SendPropertyChanging();
			entity.sig_usuario = null;
		}
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}
}
