/*
 * Maps rows of the dbo.sig_basetrip table, keyed by seqcidade alone, to objects that LINQ to SQL
 * can read, track and write back. Each setter compares the new value with the stored one. Only
 * when they differ does it raise PropertyChanging, write the field and then raise PropertyChanged.
 * That order lets the DataContext keep the old value for change tracking.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_basetrip")]
	public class sig_basetrip : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and every property, because the changing event carries no
		/// property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqcidade;
		
		private System.Nullable<decimal> _seqaeroporto;
		
		private System.Nullable<decimal> _tempoapresentacao;
		
		public sig_basetrip()
		{
		}
		
		/// <summary>
		/// Decimal(5,0) holds whole numbers of up to five digits, so 99999 fits and 100000 does
		/// not.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporto", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> seqaeroporto
		{
			get
			{
				return this._seqaeroporto;
			}
			set
			{
				// This is a lifted comparison of nullable decimals. Setting null over null raises
				// nothing, while setting 0 over null counts as a change and raises both events.
				if ((this._seqaeroporto != value))
				{
					this.SendPropertyChanging();
					this._seqaeroporto = value;
					this.SendPropertyChanged("seqaeroporto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tempoapresentacao", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> tempoapresentacao
		{
			get
			{
				return this._tempoapresentacao;
			}
			set
			{
				if ((this._tempoapresentacao != value))
				{
					this.SendPropertyChanging();
					this._tempoapresentacao = value;
					this.SendPropertyChanged("tempoapresentacao");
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
