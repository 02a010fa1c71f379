/*
 * Maps dbo.sig_turma rows, each identified by a seqturma that the database generates. Each row
 * also holds start and end dates and times, a seqatividade, an optional seqaeroporto and free
 * text. No associations are declared, so any link to other tables goes through these key values
 * alone. Setters compare the values and, only on a difference, raise PropertyChanging, write the
 * field and raise PropertyChanged.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_turma")]
	public class sig_turma : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _seqturma;
		
		private System.DateTime _dtinicio;
		
		private System.DateTime _dtfim;
		
		private System.DateTime _hrinicio;
		
		private System.DateTime _hrfim;
		
		private decimal _seqatividade;
		
		private System.Nullable<decimal> _seqaeroporto;
		
		private string _observacao;
		
		public sig_turma()
		{
		}
		
		/// <summary>
		/// IsDbGenerated leaves this column out of inserts, and AutoSync.OnInsert reads the
		/// identity back after the insert. A value set here before SubmitChanges is therefore
		/// replaced by the one the database assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqturma", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int seqturma
		{
			get
			{
				return this._seqturma;
			}
			set
			{
				if ((this._seqturma != value))
				{
					this.SendPropertyChanging();
					this._seqturma = value;
					this.SendPropertyChanged("seqturma");
				}
			}
		}
		
		/// <summary>
		/// The four date and time columns are all non-nullable, so a field left at
		/// DateTime.MinValue is still sent. That value lies before the earliest one that SQL
		/// Server's DateTime type accepts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtinicio", DbType="DateTime NOT NULL")]
		public System.DateTime dtinicio
		{
			get
			{
				return this._dtinicio;
			}
			set
			{
				if ((this._dtinicio != value))
				{
					this.SendPropertyChanging();
					this._dtinicio = value;
					this.SendPropertyChanged("dtinicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtfim", DbType="DateTime NOT NULL")]
		public System.DateTime dtfim
		{
			get
			{
				return this._dtfim;
			}
			set
			{
				if ((this._dtfim != value))
				{
					this.SendPropertyChanging();
					this._dtfim = value;
					this.SendPropertyChanged("dtfim");
				}
			}
		}
		
		/// <summary>
		/// hrinicio and hrfim are full DateTime values of their own, separate from dtinicio and
		/// dtfim. Nothing here combines them or checks them against each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrinicio", DbType="DateTime NOT NULL")]
		public System.DateTime hrinicio
		{
			get
			{
				return this._hrinicio;
			}
			set
			{
				if ((this._hrinicio != value))
				{
					this.SendPropertyChanging();
					this._hrinicio = value;
					this.SendPropertyChanged("hrinicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrfim", DbType="DateTime NOT NULL")]
		public System.DateTime hrfim
		{
			get
			{
				return this._hrfim;
			}
			set
			{
				if ((this._hrfim != value))
				{
					this.SendPropertyChanging();
					this._hrfim = value;
					this.SendPropertyChanged("hrfim");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqatividade", DbType="Decimal(4,0) NOT NULL")]
		public decimal seqatividade
		{
			get
			{
				return this._seqatividade;
			}
			set
			{
				if ((this._seqatividade != value))
				{
					this.SendPropertyChanging();
					this._seqatividade = value;
					this.SendPropertyChanged("seqatividade");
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
				if ((this._seqaeroporto != value))
				{
					this.SendPropertyChanging();
					this._seqaeroporto = value;
					this.SendPropertyChanged("seqaeroporto");
				}
			}
		}
		
		/// <summary>
		/// VarChar(500) allows up to 500 characters, yet the setter accepts longer strings because
		/// it checks nothing but equality.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacao", DbType="VarChar(500)")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared args with an empty name, so handlers learn that something is about to
		/// change but not which property.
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
	}
}
