/*
 * Maps the dbo.sig_uf table for LINQ to SQL. A sig_uf row holds a two-character key and a
 * description, and is parent to sig_tripulante and sig_cidade rows linked on coduf. Each property
 * setter raises PropertyChanging before and PropertyChanged after a real change. Adding a child to
 * either EntitySet calls a callback that points the child's sig_uf at this row, and removing one
 * clears it.
 */
namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_uf")]
	public class sig_uf : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _coduf;
		
		private string _descruf;
		
		private EntitySet<sig_tripulante> _sig_tripulantes;
		
		private EntitySet<sig_cidade> _sig_cidades;

		public sig_uf()
		{
			this._sig_tripulantes = new EntitySet<sig_tripulante>(new Action<sig_tripulante>(this.attach_sig_tripulantes), new Action<sig_tripulante>(this.detach_sig_tripulantes));
			this._sig_cidades = new EntitySet<sig_cidade>(new Action<sig_cidade>(this.attach_sig_cidades), new Action<sig_cidade>(this.detach_sig_cidades));
		}
		
		/// <summary>
		/// Primary key, Char(2) NOT NULL, matched by the coduf column of sig_cidade and
		/// sig_tripulante. The setter does not update children already holding the old value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coduf", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._coduf = value;
					this.SendPropertyChanged("coduf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descruf", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string descruf
		{
			get
			{
				return this._descruf;
			}
			set
			{
				if ((this._descruf != value))
				{
					this.SendPropertyChanging();
					this._descruf = value;
					this.SendPropertyChanged("descruf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_uf_sig_tripulante", Storage="_sig_tripulantes", ThisKey="coduf", OtherKey="coduf")]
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
		
		/// <summary>
		/// Assign swaps the set's contents and calls the attach and detach callbacks below for the
		/// items it takes in and lets go.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_uf_sig_cidade", Storage="_sig_cidades", ThisKey="coduf", OtherKey="coduf")]
		public EntitySet<sig_cidade> sig_cidades
		{
			get
			{
				return this._sig_cidades;
			}
			set
			{
				this._sig_cidades.Assign(value);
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
		
		/// <summary>
		/// Called by _sig_tripulantes on add. It raises PropertyChanging, then sets the item's
		/// sig_uf; detach sets it to null.
		/// </summary>
		private void attach_sig_tripulantes(sig_tripulante entity)
		{
			this.SendPropertyChanging();
			entity.sig_uf = this;
		}
		
		private void detach_sig_tripulantes(sig_tripulante entity)
		{
			this.SendPropertyChanging();
			entity.sig_uf = null;
		}
		
		/// <summary>
		/// The sig_uf setter in sig_cidade adds the row to this set and copies coduf. Because that
		/// setter returns early when its reference already matches, this callback does not loop.
		/// </summary>
		private void attach_sig_cidades(sig_cidade entity)
		{
			this.SendPropertyChanging();
			entity.sig_uf = this;
		}
		
		private void detach_sig_cidades(sig_cidade entity)
		{
			this.SendPropertyChanging();
			entity.sig_uf = null;
		}
	}
}
#pragma warning restore 1591
