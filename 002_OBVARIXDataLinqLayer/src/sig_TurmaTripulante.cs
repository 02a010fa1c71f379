/*
 * Maps dbo.sig_turmatripulante rows, each identified by the pair seqturma and seqtripulante, with
 * an optional codfuncaobordo and note. Its seqturma has the same Int type as the key of sig_turma.
 * No association is declared, though, so the two classes are not linked in memory.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_turmatripulante")]
	public class sig_turmatripulante : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _seqturma;
		
		private decimal _seqtripulante;
		
		private string _codfuncaobordo;
		
		private string _observacao;
		
		public sig_turmatripulante()
		{
		}
		
		/// <summary>
		/// Composite key: seqturma 4 with seqtripulante 12 and seqturma 4 with seqtripulante 13 are
		/// two different rows, while repeating a pair names the same row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqturma", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqtripulante", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqtripulante
		{
			get
			{
				return this._seqtripulante;
			}
			set
			{
				if ((this._seqtripulante != value))
				{
					this.SendPropertyChanging();
					this._seqtripulante = value;
					this.SendPropertyChanged("seqtripulante");
				}
			}
		}
		
		/// <summary>
		/// Char(3) is fixed width, so SQL Server pads a shorter value with spaces. For example,
		/// "AB" is read back as "AB ", and assigning "AB" again then counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncaobordo", DbType="Char(3)")]
		public string codfuncaobordo
		{
			get
			{
				return this._codfuncaobordo;
			}
			set
			{
				if ((this._codfuncaobordo != value))
				{
					this.SendPropertyChanging();
					this._codfuncaobordo = value;
					this.SendPropertyChanged("codfuncaobordo");
				}
			}
		}
		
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
		/// Raised before every field write, so that the DataContext can keep the old values of a
		/// tracked row.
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
