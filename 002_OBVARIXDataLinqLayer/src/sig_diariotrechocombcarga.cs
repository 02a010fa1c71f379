/*
 * Maps rows of dbo.sig_diariotrechocombcarga for LINQ to SQL, keyed by four columns: seqvoodia,
 * seqtrecho, seqcombinada and iduld. The first three also form a composite foreign key to
 * sig_diariotrechocomb. Once the parent reference is loaded or assigned, setting any of those
 * three directly throws, and only assigning a new parent rewrites all three at once. Each setter
 * raises PropertyChanging before a real change and PropertyChanged after it, so a DataContext can
 * record original values on demand. The remaining columns are plain data with no rules that link
 * one field to another.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechocombcarga")]
	public class sig_diariotrechocombcarga : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// notification, so raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private decimal _seqcombinada;
		
		private string _iduld;
		
		private string _posicao;
		
		private decimal _cargapaga;
		
		private decimal _cargagratis;
		
		private decimal _correioao;
		
		private decimal _correiolc;
		
		private string _codtipocarga1;
		
		private string _codtipocarga2;
		
		private string _codtipocarga3;
		
		private string _observacao;
		
		private System.Nullable<decimal> _cubagem;
		
		private System.Nullable<decimal> _pesobruto;
		
		private System.Nullable<char> _flguld;
		
		private string _tipould;
		
		private System.Nullable<decimal> _cargapagaexp;
		
		/// <summary>
		/// Holds the parent row. It starts with nothing loaded or assigned, and that state is what
		/// lets the three key setters run freely on a new object.
		/// </summary>
		private EntityRef<sig_diariotrechocomb> _sig_diariotrechocomb;
		
		public sig_diariotrechocombcarga()
		{
			this._sig_diariotrechocomb = default(EntityRef<sig_diariotrechocomb>);
		}
		
		/// <summary>
		/// Decimal(10,0) allows up to ten digits for this key part, while seqtrecho and
		/// seqcombinada are Decimal(2,0), so 99 is their largest value.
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
				if ((this._seqvoodia != value))
				{
					// With the parent set, changing this one key part alone would leave the row
					// pointing at a parent whose keys no longer match, so the change is refused.
					if (this._sig_diariotrechocomb.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
				}
			}
		}
		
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
		/// iduld is part of the primary key but not of the foreign key, so it has no parent guard.
		/// It is compared by string value, and CanBeNull=false marks its column as taking no NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iduld", DbType="VarChar(20) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string iduld
		{
			get
			{
				return this._iduld;
			}
			set
			{
				if ((this._iduld != value))
				{
					this.SendPropertyChanging();
					this._iduld = value;
					this.SendPropertyChanged("iduld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicao", DbType="VarChar(3)")]
		public string posicao
		{
			get
			{
				return this._posicao;
			}
			set
			{
				if ((this._posicao != value))
				{
					this.SendPropertyChanging();
					this._posicao = value;
					this.SendPropertyChanged("posicao");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable decimal columns hold 0 on a new object, and that 0 is what gets inserted if
		/// they are never set.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codtipocarga1", DbType="VarChar(10)")]
		public string codtipocarga1
		{
			get
			{
				return this._codtipocarga1;
			}
			set
			{
				if ((this._codtipocarga1 != value))
				{
					this.SendPropertyChanging();
					this._codtipocarga1 = value;
					this.SendPropertyChanged("codtipocarga1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codtipocarga2", DbType="VarChar(10)")]
		public string codtipocarga2
		{
			get
			{
				return this._codtipocarga2;
			}
			set
			{
				if ((this._codtipocarga2 != value))
				{
					this.SendPropertyChanging();
					this._codtipocarga2 = value;
					this.SendPropertyChanged("codtipocarga2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codtipocarga3", DbType="VarChar(10)")]
		public string codtipocarga3
		{
			get
			{
				return this._codtipocarga3;
			}
			set
			{
				if ((this._codtipocarga3 != value))
				{
					this.SendPropertyChanging();
					this._codtipocarga3 = value;
					this.SendPropertyChanged("codtipocarga3");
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
		
		/// <summary>
		/// Nullable decimals map columns that allow NULL. The lifted != treats null and 0 as
		/// different, so changing null to 0 raises both notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cubagem", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> cubagem
		{
			get
			{
				return this._cubagem;
			}
			set
			{
				if ((this._cubagem != value))
				{
					this.SendPropertyChanging();
					this._cubagem = value;
					this.SendPropertyChanged("cubagem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pesobruto", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> pesobruto
		{
			get
			{
				return this._pesobruto;
			}
			set
			{
				if ((this._pesobruto != value))
				{
					this.SendPropertyChanging();
					this._pesobruto = value;
					this.SendPropertyChanged("pesobruto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flguld", DbType="Char(1)")]
		public System.Nullable<char> flguld
		{
			get
			{
				return this._flguld;
			}
			set
			{
				if ((this._flguld != value))
				{
					this.SendPropertyChanging();
					this._flguld = value;
					this.SendPropertyChanged("flguld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipould", DbType="VarChar(3)")]
		public string tipould
		{
			get
			{
				return this._tipould;
			}
			set
			{
				if ((this._tipould != value))
				{
					this.SendPropertyChanging();
					this._tipould = value;
					this.SendPropertyChanged("tipould");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cargapagaexp", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> cargapagaexp
		{
			get
			{
				return this._cargapagaexp;
			}
			set
			{
				if ((this._cargapagaexp != value))
				{
					this.SendPropertyChanging();
					this._cargapagaexp = value;
					this.SendPropertyChanged("cargapagaexp");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey pair the three columns in order, matching seqvoodia to seqvoodia,
		/// seqtrecho to seqtrecho and seqcombinada to seqcombinada.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_diariotrechocomb_sig_diariotrechocombcarga", Storage="_sig_diariotrechocomb", ThisKey="seqvoodia,seqtrecho,seqcombinada", OtherKey="seqvoodia,seqtrecho,seqcombinada", IsForeignKey=true)]
		public sig_diariotrechocomb sig_diariotrechocomb
		{
			get
			{
				return this._sig_diariotrechocomb.Entity;
			}
			set
			{
				// Reading Entity may run the deferred load, so the current parent is known before
				// it is replaced.
				sig_diariotrechocomb previousValue = this._sig_diariotrechocomb.Entity;
				// The setter goes ahead when the parent really changes, or when the reference has
				// never been loaded or assigned. Because of the second case, even assigning null
				// to a fresh object marks the reference as assigned and sets the keys to 0.
				if (((previousValue != value) 
							|| (this._sig_diariotrechocomb.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is cleared before Remove is called. If the removal leads back
						// into this setter with null, previousValue is already null, and the test
						// above makes that call do nothing.
						this._sig_diariotrechocomb.Entity = null;
						previousValue.sig_diariotrechocombcargas.Remove(this);
					}
					this._sig_diariotrechocomb.Entity = value;
					if ((value != null))
					{
						value.sig_diariotrechocombcargas.Add(this);
						// Copies the parent's keys into the fields directly, bypassing the guarded
						// setters, which would throw now that Entity is assigned. For example, a
						// parent with keys 1234567, 3 and 1 leaves this row with the same three
						// values.
						this._seqvoodia = value.seqvoodia;
						this._seqtrecho = value.seqtrecho;
						this._seqcombinada = value.seqcombinada;
					}
					else
					{
						// With no parent, all three key parts fall back to 0.
						this._seqvoodia = default(decimal);
						this._seqtrecho = default(decimal);
						this._seqcombinada = default(decimal);
					}
					this.SendPropertyChanged("sig_diariotrechocomb");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no listener is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call because, unlike the changing event, the changed event
		/// carries the property's name.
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
