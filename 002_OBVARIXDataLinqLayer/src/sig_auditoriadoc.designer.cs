#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_auditoriadoc")]
	public class sig_auditoriadoc : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqauditoria;

		private System.DateTime _dthralteracao;

		private decimal _sequsuario;

		private string _dominio;

		private string _ipusuario;

		private string _nomearquivo;

		private string _nomearquivogrupo;

		private string _codcargo;

		private System.Nullable<decimal> _seqcidade;

		private System.Nullable<decimal> _seqfrota;

		private System.Nullable<decimal> _seqaeroporto;

		private System.Nullable<decimal> _sequsuarioaerop;

		private string _codfuncaotrip;

		public sig_auditoriadoc()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqauditoria", AutoSync=AutoSync.OnInsert, DbType="Decimal(10,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public decimal seqauditoria
		{
			get
			{
				return this._seqauditoria;
			}
			set
			{
				if ((this._seqauditoria != value))
				{
					this.SendPropertyChanging();
					this._seqauditoria = value;
					this.SendPropertyChanged("seqauditoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dthralteracao", DbType="DateTime NOT NULL")]
		public System.DateTime dthralteracao
		{
			get
			{
				return this._dthralteracao;
			}
			set
			{
				if ((this._dthralteracao != value))
				{
					this.SendPropertyChanging();
					this._dthralteracao = value;
					this.SendPropertyChanged("dthralteracao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuario", DbType="Decimal(5,0) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dominio", DbType="VarChar(25) NOT NULL", CanBeNull=false)]
		public string dominio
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ipusuario", DbType="VarChar(25)")]
		public string ipusuario
		{
			get
			{
				return this._ipusuario;
			}
			set
			{
				if ((this._ipusuario != value))
				{
					this.SendPropertyChanging();
					this._ipusuario = value;
					this.SendPropertyChanged("ipusuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomearquivo", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string nomearquivo
		{
			get
			{
				return this._nomearquivo;
			}
			set
			{
				if ((this._nomearquivo != value))
				{
					this.SendPropertyChanging();
					this._nomearquivo = value;
					this.SendPropertyChanged("nomearquivo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomearquivogrupo", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string nomearquivogrupo
		{
			get
			{
				return this._nomearquivogrupo;
			}
			set
			{
				if ((this._nomearquivogrupo != value))
				{
					this.SendPropertyChanging();
					this._nomearquivogrupo = value;
					this.SendPropertyChanged("nomearquivogrupo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcargo", DbType="VarChar(4)")]
		public string codcargo
		{
			get
			{
				return this._codcargo;
			}
			set
			{
				if ((this._codcargo != value))
				{
					this.SendPropertyChanging();
					this._codcargo = value;
					this.SendPropertyChanged("codcargo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqcidade", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> seqcidade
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqfrota", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> seqfrota
		{
			get
			{
				return this._seqfrota;
			}
			set
			{
				if ((this._seqfrota != value))
				{
					this.SendPropertyChanging();
					this._seqfrota = value;
					this.SendPropertyChanged("seqfrota");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuarioaerop", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> sequsuarioaerop
		{
			get
			{
				return this._sequsuarioaerop;
			}
			set
			{
				if ((this._sequsuarioaerop != value))
				{
					this.SendPropertyChanging();
					this._sequsuarioaerop = value;
					this.SendPropertyChanged("sequsuarioaerop");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncaotrip", DbType="VarChar(4)")]
		public string codfuncaotrip
		{
			get
			{
				return this._codfuncaotrip;
			}
			set
			{
				if ((this._codfuncaotrip != value))
				{
					this.SendPropertyChanging();
					this._codfuncaotrip = value;
					this.SendPropertyChanged("codfuncaotrip");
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
