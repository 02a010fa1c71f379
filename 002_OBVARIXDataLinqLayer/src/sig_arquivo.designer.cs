#pragma warning disable 1591

namespace OBVARIX.DataLinqLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_arquivo")]
	public class sig_arquivo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _nomearquivo;

		private decimal _seqarquivogrupo;

		private System.DateTime _dtarquivo;

		private System.Data.Linq.Binary _arquivo;

		private System.Nullable<char> _flgobrigatorio;

		private string _codcargo;

		private System.Nullable<decimal> _seqcidade;

		private System.Nullable<decimal> _seqfrota;

		private System.Nullable<decimal> _seqaeroporto;

		private System.Nullable<decimal> _sequsuarioaerop;

		private string _codfuncaotrip;

		private EntityRef<sig_arquivogrupo> _sig_arquivogrupo;

		public sig_arquivo()
		{
			this._sig_arquivogrupo = default(EntityRef<sig_arquivogrupo>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomearquivo", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtarquivo", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime dtarquivo
		{
			get
			{
				return this._dtarquivo;
			}
			set
			{
				if ((this._dtarquivo != value))
				{
					this.SendPropertyChanging();
					this._dtarquivo = value;
					this.SendPropertyChanged("dtarquivo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arquivo", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary arquivo
		{
			get
			{
				return this._arquivo;
			}
			set
			{
				if ((this._arquivo != value))
				{
					this.SendPropertyChanging();
					this._arquivo = value;
					this.SendPropertyChanged("arquivo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgobrigatorio", DbType="Char(1)")]
		public System.Nullable<char> flgobrigatorio
		{
			get
			{
				return this._flgobrigatorio;
			}
			set
			{
				if ((this._flgobrigatorio != value))
				{
					this.SendPropertyChanging();
					this._flgobrigatorio = value;
					this.SendPropertyChanged("flgobrigatorio");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_arquivogrupo_sig_arquivo", Storage="_sig_arquivogrupo", ThisKey="seqarquivogrupo", OtherKey="seqarquivogrupo", IsForeignKey=true)]
		public sig_arquivogrupo sig_arquivogrupo
		{
			get
			{
				return this._sig_arquivogrupo.Entity;
			}
			set
			{
				sig_arquivogrupo previousValue = this._sig_arquivogrupo.Entity;
				if (((previousValue != value) 
							|| (this._sig_arquivogrupo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_arquivogrupo.Entity = null;
						previousValue.sig_arquivos.Remove(this);
					}
					this._sig_arquivogrupo.Entity = value;
					if ((value != null))
					{
						value.sig_arquivos.Add(this);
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
#pragma warning restore 1591
