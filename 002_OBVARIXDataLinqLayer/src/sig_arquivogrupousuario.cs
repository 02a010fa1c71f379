/*
 * Maps each row of dbo.sig_arquivogrupousuario to an object that LINQ to SQL can track, insert and
 * update. Rows are keyed by seqarquivogrupo, sequsuario and dominio together. Every setter raises
 * PropertyChanging before storing a new value and PropertyChanged after it, which lets a
 * DataContext record old values only when an edit happens. The sig_arquivogrupo reference and the
 * seqarquivogrupo column carry the same foreign key. Once the reference is loaded or assigned,
 * that key changes only by assigning a new parent, which copies the parent's seqarquivogrupo into
 * the field.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_arquivogrupousuario")]
	public class sig_arquivogrupousuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging
		/// notification, so raising it allocates nothing; listeners learn that something will
		/// change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqarquivogrupo;
		
		private decimal _sequsuario;
		
		private decimal _dominio;
		
		private EntityRef<sig_arquivogrupo> _sig_arquivogrupo;
		
		public sig_arquivogrupousuario()
		{
			this._sig_arquivogrupo = default(EntityRef<sig_arquivogrupo>);
		}
		
		/// <summary>
		/// Decimal(6,0) takes whole numbers of at most six digits, so 999999 fits the column and
		/// 1000000 does not, even though the decimal field accepts both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqarquivogrupo", DbType="Decimal(6,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqarquivogrupo
		{
			get
			{
				return this._seqarquivogrupo;
			}
			set
			{
				if ((this._seqarquivogrupo != value))
				{
					// With a parent already linked, a raw key change would disagree with it, so
					// this throws; change the key by assigning sig_arquivogrupo instead.
					if (this._sig_arquivogrupo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqarquivogrupo = value;
					this.SendPropertyChanged("seqarquivogrupo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuario", DbType="Decimal(5,0) NOT NULL", IsPrimaryKey=true)]
		public decimal sequsuario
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dominio", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal dominio
		{
			get
			{
				return this._dominio;
			}
			set
			{
				if ((this._dominio != value))
				{
					this.SendPropertyChanging();
					this._dominio = value;
					this.SendPropertyChanged("dominio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_arquivogrupo_sig_arquivogrupousuario", Storage="_sig_arquivogrupo", ThisKey="seqarquivogrupo", OtherKey="seqarquivogrupo", IsForeignKey=true)]
		public sig_arquivogrupo sig_arquivogrupo
		{
			get
			{
				return this._sig_arquivogrupo.Entity;
			}
			set
			{
				sig_arquivogrupo previousValue = this._sig_arquivogrupo.Entity;
				// The second test lets a first assignment of null through on a fresh object, which
				// marks the reference as assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._sig_arquivogrupo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_arquivogrupo.Entity = null;
						previousValue.sig_arquivogrupousuarios.Remove(this);
					}
					this._sig_arquivogrupo.Entity = value;
					if ((value != null))
					{
						value.sig_arquivogrupousuarios.Add(this);
						this._seqarquivogrupo = value.seqarquivogrupo;
					}
					else
					{
						this._seqarquivogrupo = default(decimal);
					}
					this.SendPropertyChanged("sig_arquivogrupo");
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
