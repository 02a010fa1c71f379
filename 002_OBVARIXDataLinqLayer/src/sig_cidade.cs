/*
 * Maps the dbo.sig_cidade table for LINQ to SQL with the same change-notifying property pattern as
 * sig_aeroporto. A sig_cidade row is parent to sig_tripulante and sig_aeroporto rows through
 * EntitySets, and child to one sig_uf and one sig_pais through EntityRefs. The reference setters
 * update the parent's collection and copy its key into coduf or codpais. The key setters throw
 * once the matching reference is loaded or assigned.
 */
namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Column values are stored in the fields named by Storage, so rows read from the database
	/// bypass the setters and raise no events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_cidade")]
	public class sig_cidade : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqcidade;
		
		private string _codcidade;
		
		private string _nomecidade;
		
		private string _codpais;
		
		private string _coduf;
		
		private char _flgcapital;
		
		/// <summary>
		/// Children matched on seqcidade. Adding to or removing from either set calls the attach or
		/// detach callbacks near the end of the class, which set or clear the child's sig_cidade
		/// reference.
		/// </summary>
		private EntitySet<sig_tripulante> _sig_tripulantes;
		
		private EntitySet<sig_aeroporto> _sig_aeroportos;
		
		private EntityRef<sig_uf> _sig_uf;
		
		private EntityRef<sig_pais> _sig_pais;

		public sig_cidade()
		{
			this._sig_tripulantes = new EntitySet<sig_tripulante>(new Action<sig_tripulante>(this.attach_sig_tripulantes), new Action<sig_tripulante>(this.detach_sig_tripulantes));
			this._sig_aeroportos = new EntitySet<sig_aeroporto>(new Action<sig_aeroporto>(this.attach_sig_aeroportos), new Action<sig_aeroporto>(this.detach_sig_aeroportos));
			this._sig_uf = default(EntityRef<sig_uf>);
			this._sig_pais = default(EntityRef<sig_pais>);
		}
		
		/// <summary>
		/// Primary key, Decimal(5,0), the same precision as the nullable seqcidade column on
		/// sig_aeroporto that points to it.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcidade", DbType="Char(3)")]
		public string codcidade
		{
			get
			{
				return this._codcidade;
			}
			set
			{
				if ((this._codcidade != value))
				{
					this.SendPropertyChanging();
					this._codcidade = value;
					this.SendPropertyChanged("codcidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomecidade", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string nomecidade
		{
			get
			{
				return this._nomecidade;
			}
			set
			{
				if ((this._nomecidade != value))
				{
					this.SendPropertyChanging();
					this._nomecidade = value;
					this.SendPropertyChanged("nomecidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpais", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string codpais
		{
			get
			{
				return this._codpais;
			}
			set
			{
				if ((this._codpais != value))
				{
					// Once sig_pais has been loaded or assigned, a new codpais would disagree with
					// it, so the setter throws. Change the sig_pais reference instead, which
					// writes codpais directly.
					if (this._sig_pais.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._codpais = value;
					this.SendPropertyChanged("codpais");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coduf", DbType="Char(2)")]
		public string coduf
		{
			get
			{
				return this._coduf;
			}
			set
			{
				if ((this._coduf != value))
				{
					// Same guard for coduf against the sig_uf reference. An unchanged value still
					// passes because the check sits inside the inequality test.
					if (this._sig_uf.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._coduf = value;
					this.SendPropertyChanged("coduf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcapital", DbType="Char(1) NOT NULL")]
		public char flgcapital
		{
			get
			{
				return this._flgcapital;
			}
			set
			{
				if ((this._flgcapital != value))
				{
					this.SendPropertyChanging();
					this._flgcapital = value;
					this.SendPropertyChanged("flgcapital");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_cidade_sig_tripulante", Storage="_sig_tripulantes", ThisKey="seqcidade", OtherKey="seqcidade")]
		public EntitySet<sig_tripulante> sig_tripulantes
		{
			get
			{
				return this._sig_tripulantes;
			}
			set
			{
				this._sig_tripulantes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_cidade_sig_aeroporto", Storage="_sig_aeroportos", ThisKey="seqcidade", OtherKey="seqcidade")]
		public EntitySet<sig_aeroporto> sig_aeroportos
		{
			get
			{
				return this._sig_aeroportos;
			}
			set
			{
				this._sig_aeroportos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_uf_sig_cidade", Storage="_sig_uf", ThisKey="coduf", OtherKey="coduf", IsForeignKey=true)]
		public sig_uf sig_uf
		{
			get
			{
				return this._sig_uf.Entity;
			}
			set
			{
				// Runs when the value differs or when nothing has been assigned yet. The reference
				// is cleared before Remove, so the detach callback in sig_uf, which assigns null
				// back here, sees no change and returns. The same holds for Add after the new
				// value is set. Example: assigning a sig_uf whose coduf is "SP" makes coduf "SP".
				// Assigning null makes it null.
				sig_uf previousValue = this._sig_uf.Entity;
				if (((previousValue != value) 
							|| (this._sig_uf.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_uf.Entity = null;
						previousValue.sig_cidades.Remove(this);
					}
					this._sig_uf.Entity = value;
					if ((value != null))
					{
						value.sig_cidades.Add(this);
						this._coduf = value.coduf;
					}
					else
					{
						this._coduf = default(string);
					}
					this.SendPropertyChanged("sig_uf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_pais_sig_cidade", Storage="_sig_pais", ThisKey="codpais", OtherKey="codpais", IsForeignKey=true)]
		public sig_pais sig_pais
		{
			get
			{
				return this._sig_pais.Entity;
			}
			set
			{
				// Same steps as sig_uf above, for sig_pais: the old parent's sig_cidades set loses
				// this row, the new one gains it, and codpais follows the new parent's key or
				// becomes null.
				sig_pais previousValue = this._sig_pais.Entity;
				if (((previousValue != value) 
							|| (this._sig_pais.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_pais.Entity = null;
						previousValue.sig_cidades.Remove(this);
					}
					this._sig_pais.Entity = value;
					if ((value != null))
					{
						value.sig_cidades.Add(this);
						this._codpais = value.codpais;
					}
					else
					{
						this._codpais = default(string);
					}
					this.SendPropertyChanged("sig_pais");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the changing event with the shared empty-named arguments, only when a handler is
		/// subscribed.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by _sig_tripulantes when an item is added. It raises PropertyChanging on this row
		/// and points the item's sig_cidade at it; detach clears that reference.
		/// </summary>
		private void attach_sig_tripulantes(sig_tripulante entity)
		{
			this.SendPropertyChanging();
			entity.sig_cidade = this;
		}
		
		private void detach_sig_tripulantes(sig_tripulante entity)
		{
			this.SendPropertyChanging();
			entity.sig_cidade = null;
		}
		
		/// <summary>
		/// The sig_aeroporto sig_cidade setter that these callbacks call returns early when the
		/// reference already matches, so the nested Add or Remove from that setter does not loop.
		/// </summary>
		private void attach_sig_aeroportos(sig_aeroporto entity)
		{
			this.SendPropertyChanging();
			entity.sig_cidade = this;
		}
		
		private void detach_sig_aeroportos(sig_aeroporto entity)
		{
			this.SendPropertyChanging();
			entity.sig_cidade = null;
		}
	}
}
#pragma warning restore 1591
