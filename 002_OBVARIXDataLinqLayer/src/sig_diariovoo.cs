/*
 * Maps one row of the dbo.sig_diariovoo table to an object for LINQ to SQL and keeps change
 * notification in step with every edit. Each column property wraps a private field. Only when the
 * new value differs does it raise PropertyChanging before the write and PropertyChanged with the
 * property name after it, which is how a tracking DataContext sees the edit. Four EntityRef fields
 * hold one-to-one links to related rows that share the seqvoodia key. Their setters also set the
 * back-reference on the other entity, so both ends point at each other.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariovoo")]
	public class sig_diariovoo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument object with an empty property name is reused for every
		/// PropertyChanging event, so listeners learn that something is about to change but not
		/// which property; the name arrives only with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _nrvoo;
		
		private System.DateTime _dtoper;
		
		private char _tipovoo;
		
		private System.Nullable<char> _statusvoo;
		
		private string _idjustificativa;
		
		private string _codhotran;
		
		private System.Nullable<decimal> _seqvoohotran;
		
		private string _idjustifinterna;
		
		private string _observacao;
		
		private System.Nullable<decimal> _sequsuario;
		
		private System.Nullable<System.DateTime> _dthralteracao;
		
		private System.Nullable<char> _ordem;
		
		private string _codlinha;
		
		/// <summary>
		/// Each EntityRef holds at most one related entity; until that entity is loaded or
		/// assigned, HasLoadedOrAssignedValue stays false, which the association setters below
		/// test.
		/// </summary>
		private EntityRef<sig_diariotrechosecao> _sig_diariotrechosecaos;
		
		private EntityRef<sig_diariotrechocombsecao> _sig_diariotrechocombsecaos;
		
		private EntityRef<sig_diariotrecho> _sig_diariotrechos;
		
		private EntityRef<sig_diariotrechocomb> _sig_diariotrechocombs;
		
		/// <summary>
		/// Starts all four links as default EntityRef values: empty, not loaded and not assigned.
		/// Column fields keep the language defaults, so seqvoodia is 0 until it is set or loaded.
		/// </summary>
		public sig_diariovoo()
		{
			this._sig_diariotrechosecaos = default(EntityRef<sig_diariotrechosecao>);
			this._sig_diariotrechocombsecaos = default(EntityRef<sig_diariotrechocombsecao>);
			this._sig_diariotrechos = default(EntityRef<sig_diariotrecho>);
			this._sig_diariotrechocombs = default(EntityRef<sig_diariotrechocomb>);
		}
		
		/// <summary>
		/// Primary key, Decimal(10,0): it identifies the row and is also the value all four
		/// associations match against the other table's seqvoodia.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvoodia", DbType="Decimal(10,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqvoodia
		{
			get
			{
				return this._seqvoodia;
			}
			set
			{
				// Equal values return without raising events, so writing 5 over 5 does nothing.
				// Changing 5 to 7 raises PropertyChanging, stores 7, then raises
				// PropertyChanged("seqvoodia"). Every column setter below keeps this same order.
				if ((this._seqvoodia != value))
				{
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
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
		
		/// <summary>
		/// Char(1) NOT NULL maps to a plain char, so the property always holds a value; the
		/// nullable Char(1) columns below use char? instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipovoo", DbType="Char(1) NOT NULL")]
		public char tipovoo
		{
			get
			{
				return this._tipovoo;
			}
			set
			{
				if ((this._tipovoo != value))
				{
					this.SendPropertyChanging();
					this._tipovoo = value;
					this.SendPropertyChanged("tipovoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statusvoo", DbType="Char(1)")]
		public System.Nullable<char> statusvoo
		{
			get
			{
				return this._statusvoo;
			}
			set
			{
				// Lifted comparison: null to 'A' or 'A' to null counts as a change and raises both
				// events, while null to null does not.
				if ((this._statusvoo != value))
				{
					this.SendPropertyChanging();
					this._statusvoo = value;
					this.SendPropertyChanged("statusvoo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustificativa", DbType="Char(2)")]
		public string idjustificativa
		{
			get
			{
				return this._idjustificativa;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance raises no events; null and the empty string count as different.
				if ((this._idjustificativa != value))
				{
					this.SendPropertyChanging();
					this._idjustificativa = value;
					this.SendPropertyChanged("idjustificativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codhotran", DbType="VarChar(10)")]
		public string codhotran
		{
			get
			{
				return this._codhotran;
			}
			set
			{
				if ((this._codhotran != value))
				{
					this.SendPropertyChanging();
					this._codhotran = value;
					this.SendPropertyChanged("codhotran");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqvoohotran", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> seqvoohotran
		{
			get
			{
				return this._seqvoohotran;
			}
			set
			{
				if ((this._seqvoohotran != value))
				{
					this.SendPropertyChanging();
					this._seqvoohotran = value;
					this.SendPropertyChanged("seqvoohotran");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idjustifinterna", DbType="Char(2)")]
		public string idjustifinterna
		{
			get
			{
				return this._idjustifinterna;
			}
			set
			{
				if ((this._idjustifinterna != value))
				{
					this.SendPropertyChanging();
					this._idjustifinterna = value;
					this.SendPropertyChanged("idjustifinterna");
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
				if ((this._observacao != value))
				{
					this.SendPropertyChanging();
					this._observacao = value;
					this.SendPropertyChanged("observacao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuario", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> sequsuario
		{
			get
			{
				return this._sequsuario;
			}
			set
			{
				if ((this._sequsuario != value))
				{
					this.SendPropertyChanging();
					this._sequsuario = value;
					this.SendPropertyChanged("sequsuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthralteracao", DbType="DateTime")]
		public System.Nullable<System.DateTime> dthralteracao
		{
			get
			{
				return this._dthralteracao;
			}
			set
			{
				if ((this._dthralteracao != value))
				{
					this.SendPropertyChanging();
					this._dthralteracao = value;
					this.SendPropertyChanged("dthralteracao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordem", DbType="Char(1)")]
		public System.Nullable<char> ordem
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codlinha", DbType="VarChar(10)")]
		public string codlinha
		{
			get
			{
				return this._codlinha;
			}
			set
			{
				if ((this._codlinha != value))
				{
					this.SendPropertyChanging();
					this._codlinha = value;
					this.SendPropertyChanged("codlinha");
				}
			}
		}
		
		/// <summary>
		/// Parent end of a one-to-one link (IsUnique, not the foreign-key side). The related
		/// sig_diariotrechosecao is found by matching its seqvoodia to this row's seqvoodia. The
		/// other three associations follow the same pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrechosecao", Storage="_sig_diariotrechosecaos", ThisKey="seqvoodia", OtherKey="seqvoodia", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrechosecao sig_diariotrechosecaos
		{
			get
			{
				return this._sig_diariotrechosecaos.Entity;
			}
			set
			{
				sig_diariotrechosecao previousValue = this._sig_diariotrechosecaos.Entity;
				// The body runs when the entity changes, and also on the first assignment even if
				// the value is the same, such as null over an unloaded link, so that the link is
				// then marked as assigned.
				if (((previousValue != value) 
							|| (this._sig_diariotrechosecaos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detaches the old entity: this side is emptied first, then the old entity's
					// back-reference is cleared, so no half-linked pair remains.
					if ((previousValue != null))
					{
						this._sig_diariotrechosecaos.Entity = null;
						previousValue.sig_diariovoo = null;
					}
					this._sig_diariotrechosecaos.Entity = value;
					// Sets the back-reference so the new entity points back to this object;
					// assigning null leaves only the detach step above.
					if ((value != null))
					{
						value.sig_diariovoo = this;
					}
					this.SendPropertyChanged("sig_diariotrechosecaos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrechocombsecao", Storage="_sig_diariotrechocombsecaos", ThisKey="seqvoodia", OtherKey="seqvoodia", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrechocombsecao sig_diariotrechocombsecaos
		{
			get
			{
				return this._sig_diariotrechocombsecaos.Entity;
			}
			set
			{
				sig_diariotrechocombsecao previousValue = this._sig_diariotrechocombsecaos.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechocombsecaos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechocombsecaos.Entity = null;
						previousValue.sig_diariovoo = null;
					}
					this._sig_diariotrechocombsecaos.Entity = value;
					if ((value != null))
					{
						value.sig_diariovoo = this;
					}
					this.SendPropertyChanged("sig_diariotrechocombsecaos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrecho", Storage="_sig_diariotrechos", ThisKey="seqvoodia", OtherKey="seqvoodia", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrecho sig_diariotrechos
		{
			get
			{
				return this._sig_diariotrechos.Entity;
			}
			set
			{
				sig_diariotrecho previousValue = this._sig_diariotrechos.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechos.Entity = null;
						previousValue.sig_diariovoo = null;
					}
					this._sig_diariotrechos.Entity = value;
					if ((value != null))
					{
						value.sig_diariovoo = this;
					}
					this.SendPropertyChanged("sig_diariotrechos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariovoo_sig_diariotrechocomb", Storage="_sig_diariotrechocombs", ThisKey="seqvoodia", OtherKey="seqvoodia", IsUnique=true, IsForeignKey=false)]
		public sig_diariotrechocomb sig_diariotrechocombs
		{
			get
			{
				return this._sig_diariotrechocombs.Entity;
			}
			set
			{
				sig_diariotrechocomb previousValue = this._sig_diariotrechocombs.Entity;
				if (((previousValue != value) 
							|| (this._sig_diariotrechocombs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_diariotrechocombs.Entity = null;
						previousValue.sig_diariovoo = null;
					}
					this._sig_diariotrechocombs.Entity = value;
					if ((value != null))
					{
						value.sig_diariovoo = this;
					}
					this.SendPropertyChanged("sig_diariotrechocombs");
				}
			}
		}
		
		/// <summary>
		/// Raised before any property value changes, always without a property name; see
		/// emptyChangingEventArgs.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so subclasses can change how notifications go out; nothing is raised when no
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object carries the property name each time, unlike the shared one used
		/// for PropertyChanging.
		/// </summary>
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
