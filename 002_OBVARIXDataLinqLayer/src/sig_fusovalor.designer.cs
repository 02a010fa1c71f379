#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Variação do horario de verão. Adiciona ou remove as horas em relação ao horario oficial de brasilia. Esta tabela armazena esta variação para cada estado
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_fusovalor")]
	public partial class sig_fusovalor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _codfuso;
		
		private System.DateTime _dtinicio;
		
		private System.Nullable<System.DateTime> _dtfim;
		
		private decimal _fuso;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OncodfusoChanging(string value);
    partial void OncodfusoChanged();
    partial void OndtinicioChanging(System.DateTime value);
    partial void OndtinicioChanged();
    partial void OndtfimChanging(System.Nullable<System.DateTime> value);
    partial void OndtfimChanged();
    partial void OnfusoChanging(decimal value);
    partial void OnfusoChanged();
    #endregion
		
		public sig_fusovalor()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuso", DbType="VarChar(6) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuso
		{
			get
			{
				return this._codfuso;
			}
			set
			{
				if ((this._codfuso != value))
				{
					this.OncodfusoChanging(value);
					this.SendPropertyChanging();
					this._codfuso = value;
					this.SendPropertyChanged("codfuso");
					this.OncodfusoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtinicio", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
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
					this.OndtinicioChanging(value);
					this.SendPropertyChanging();
					this._dtinicio = value;
					this.SendPropertyChanged("dtinicio");
					this.OndtinicioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtfim", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtfim
		{
			get
			{
				return this._dtfim;
			}
			set
			{
				if ((this._dtfim != value))
				{
					this.OndtfimChanging(value);
					this.SendPropertyChanging();
					this._dtfim = value;
					this.SendPropertyChanged("dtfim");
					this.OndtfimChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fuso", DbType="Decimal(3,0) NOT NULL")]
		public decimal fuso
		{
			get
			{
				return this._fuso;
			}
			set
			{
				if ((this._fuso != value))
				{
					this.OnfusoChanging(value);
					this.SendPropertyChanging();
					this._fuso = value;
					this.SendPropertyChanged("fuso");
					this.OnfusoChanged();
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
#pragma warning restore 1591
