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
	/// Centro de gravidade da cabine para os passageiros
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_diariotrechodispatchpasseiocg")]
	public partial class sig_diariotrechodispatchpasseiocg : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqvoodia;
		
		private decimal _seqtrecho;
		
		private string _numedicao;
		
		private decimal _ordem;
		
		private decimal _peso;
		
		private decimal _valorcg;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnseqvoodiaChanging(decimal value);
    partial void OnseqvoodiaChanged();
    partial void OnseqtrechoChanging(decimal value);
    partial void OnseqtrechoChanged();
    partial void OnnumedicaoChanging(string value);
    partial void OnnumedicaoChanged();
    partial void OnordemChanging(decimal value);
    partial void OnordemChanged();
    partial void OnpesoChanging(decimal value);
    partial void OnpesoChanged();
    partial void OnvalorcgChanging(decimal value);
    partial void OnvalorcgChanged();
    #endregion

		public sig_diariotrechodispatchpasseiocg()
		{
			OnCreated();
		}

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
					this.OnseqvoodiaChanging(value);
					this.SendPropertyChanging();
					this._seqvoodia = value;
					this.SendPropertyChanged("seqvoodia");
					this.OnseqvoodiaChanged();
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
					this.OnseqtrechoChanging(value);
					this.SendPropertyChanging();
					this._seqtrecho = value;
					this.SendPropertyChanged("seqtrecho");
					this.OnseqtrechoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numedicao", DbType="VarChar(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string numedicao
		{
			get
			{
				return this._numedicao;
			}
			set
			{
				if ((this._numedicao != value))
				{
					this.OnnumedicaoChanging(value);
					this.SendPropertyChanging();
					this._numedicao = value;
					this.SendPropertyChanged("numedicao");
					this.OnnumedicaoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordem", DbType="Decimal(2,0) NOT NULL", IsPrimaryKey=true)]
		public decimal ordem
		{
			get
			{
				return this._ordem;
			}
			set
			{
				if ((this._ordem != value))
				{
					this.OnordemChanging(value);
					this.SendPropertyChanging();
					this._ordem = value;
					this.SendPropertyChanged("ordem");
					this.OnordemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="Decimal(6,0) NOT NULL")]
		public decimal peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this.OnpesoChanging(value);
					this.SendPropertyChanging();
					this._peso = value;
					this.SendPropertyChanged("peso");
					this.OnpesoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valorcg", DbType="Decimal(8,4) NOT NULL")]
		public decimal valorcg
		{
			get
			{
				return this._valorcg;
			}
			set
			{
				if ((this._valorcg != value))
				{
					this.OnvalorcgChanging(value);
					this.SendPropertyChanging();
					this._valorcg = value;
					this.SendPropertyChanged("valorcg");
					this.OnvalorcgChanged();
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
