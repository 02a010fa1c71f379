/*
 * Maps one row of dbo.sig_pais to an object for LINQ to SQL, keyed by the two-character codpais.
 * Column setters raise PropertyChanging and PropertyChanged only when the value really changes.
 * Two EntitySet collections hold the sig_tripulante and sig_cidade rows whose codpais matches this
 * key. The attach and detach callbacks passed to them keep each child's sig_pais reference in step
 * as items are added or removed.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_pais")]
	public class sig_pais : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _codpais;
		
		private string _nomepais;
		
		private string _codpaisicao;
		
		/// <summary>
		/// Child rows that refer to this row by codpais; the set is created once in the constructor
		/// and never replaced.
		/// </summary>
		private EntitySet<sig_tripulante> _sig_tripulantes;
		
		private EntitySet<sig_cidade> _sig_cidades;
		
		public sig_pais()
		{
			// Wires the callbacks: EntitySet calls attach when an entity is added and detach when
			// it is removed, which is how the child's sig_pais side gets set or cleared.
			this._sig_tripulantes = new EntitySet<sig_tripulante>(new Action<sig_tripulante>(this.attach_sig_tripulantes), new Action<sig_tripulante>(this.detach_sig_tripulantes));
			this._sig_cidades = new EntitySet<sig_cidade>(new Action<sig_cidade>(this.attach_sig_cidades), new Action<sig_cidade>(this.detach_sig_cidades));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpais", DbType="Char(2) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._codpais = value;
					this.SendPropertyChanged("codpais");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomepais", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
		public string nomepais
		{
			get
			{
				return this._nomepais;
			}
			set
			{
				if ((this._nomepais != value))
				{
					this.SendPropertyChanging();
					this._nomepais = value;
					this.SendPropertyChanged("nomepais");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpaisicao", DbType="Char(3)")]
		public string codpaisicao
		{
			get
			{
				return this._codpaisicao;
			}
			set
			{
				if ((this._codpaisicao != value))
				{
					this.SendPropertyChanging();
					this._codpaisicao = value;
					this.SendPropertyChanged("codpaisicao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_pais_sig_tripulante", Storage="_sig_tripulantes", ThisKey="codpais", OtherKey="codpais")]
		public EntitySet<sig_tripulante> sig_tripulantes
		{
			get
			{
				return this._sig_tripulantes;
			}
			set
			{
				// Assign replaces the contents of the existing set with the given items rather
				// than swapping the instance, so the attach and detach callbacks still run for
				// each entity.
				this._sig_tripulantes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_pais_sig_cidade", Storage="_sig_cidades", ThisKey="codpais", OtherKey="codpais")]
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
		/// Raises PropertyChanging on this object before setting the child's sig_pais to this, so a
		/// change on the collection side is also announced; no PropertyChanged follows.
		/// </summary>
		private void attach_sig_tripulantes(sig_tripulante entity)
		{
			this.SendPropertyChanging();
			entity.sig_pais = this;
		}
		
		/// <summary>
		/// Clears the child's back-reference when it leaves the set; the child then has no sig_pais
		/// until one is assigned again.
		/// </summary>
		private void detach_sig_tripulantes(sig_tripulante entity)
		{
			this.SendPropertyChanging();
			entity.sig_pais = null;
		}
		
		private void attach_sig_cidades(sig_cidade entity)
		{
			this.SendPropertyChanging();
			entity.sig_pais = this;
		}
		
		private void detach_sig_cidades(sig_cidade entity)
		{
			this.SendPropertyChanging();
			entity.sig_pais = null;
		}
	}
}
#pragma warning restore 1591
