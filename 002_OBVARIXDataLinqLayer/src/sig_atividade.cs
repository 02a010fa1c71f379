/*
 * Maps rows of dbo.sig_atividade to plain objects that raise no change notifications, so a
 * DataContext that tracks them must keep a copy of each object to detect edits. No column is
 * marked IsPrimaryKey, and LINQ to SQL does not insert, update or delete rows of such a type
 * through SubmitChanges, so the type is used for reading. Each setter stores a value only when it
 * differs from the current one and has no other effect.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace OBVARIX.DataLinqLayer
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_atividade")]
	public class sig_atividade
	{
		/// <summary>
		/// seqatividade is an ordinary column here, not a key, so LINQ to SQL cannot match rows to
		/// objects by identity and does not treat two rows with the same value as one.
		/// </summary>
		private decimal _seqatividade;
		
		private string _codatividade;
		
		private string _codtipoatividade;
		
		/// <summary>
		/// Nullable because these DateTime columns allow NULL; a missing time reads back as null,
		/// not as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _hrinicio;
		
		private System.Nullable<System.DateTime> _hrfim;
		
		private string _descricao;
		
		/// <summary>
		/// Each flg field maps a NOT NULL Char(1) column to a single char; on a new object these
		/// fields hold '\0' until they are set.
		/// </summary>
		private char _flgpagadiaria;
		
		private char _flgrelat;
		
		private char _flgbloqueado;
		
		private char _flgalmoco;
		
		private char _flgrepouso;
		
		private char _flgpagapublic;
		
		private char _flgpasse;
		
		
		public sig_atividade()
		{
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
					this._seqatividade = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as taking no NULL, and VarChar(10) caps it at ten
		/// characters, so an 11-character code does not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codatividade", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string codatividade
		{
			get
			{
				return this._codatividade;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string leaves the
				// field untouched.
				if ((this._codatividade != value))
				{
					this._codatividade = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codtipoatividade", DbType="VarChar(6) NOT NULL", CanBeNull=false)]
		public string codtipoatividade
		{
			get
			{
				return this._codtipoatividade;
			}
			set
			{
				if ((this._codtipoatividade != value))
				{
					this._codtipoatividade = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrinicio", DbType="DateTime")]
		public System.Nullable<System.DateTime> hrinicio
		{
			get
			{
				return this._hrinicio;
			}
			set
			{
				// The lifted comparison makes null != null false and null != a time true, so
				// clearing a time that is already empty changes nothing.
				if ((this._hrinicio != value))
				{
					this._hrinicio = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hrfim", DbType="DateTime")]
		public System.Nullable<System.DateTime> hrfim
		{
			get
			{
				return this._hrfim;
			}
			set
			{
				if ((this._hrfim != value))
				{
					this._hrfim = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descricao", DbType="VarChar(40)")]
		public string descricao
		{
			get
			{
				return this._descricao;
			}
			set
			{
				if ((this._descricao != value))
				{
					this._descricao = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpagadiaria", DbType="Char(1) NOT NULL")]
		public char flgpagadiaria
		{
			get
			{
				return this._flgpagadiaria;
			}
			set
			{
				if ((this._flgpagadiaria != value))
				{
					this._flgpagadiaria = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgrelat", DbType="Char(1) NOT NULL")]
		public char flgrelat
		{
			get
			{
				return this._flgrelat;
			}
			set
			{
				if ((this._flgrelat != value))
				{
					this._flgrelat = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgbloqueado", DbType="Char(1) NOT NULL")]
		public char flgbloqueado
		{
			get
			{
				return this._flgbloqueado;
			}
			set
			{
				if ((this._flgbloqueado != value))
				{
					this._flgbloqueado = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgalmoco", DbType="Char(1) NOT NULL")]
		public char flgalmoco
		{
			get
			{
				return this._flgalmoco;
			}
			set
			{
				if ((this._flgalmoco != value))
				{
					this._flgalmoco = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgrepouso", DbType="Char(1) NOT NULL")]
		public char flgrepouso
		{
			get
			{
				return this._flgrepouso;
			}
			set
			{
				if ((this._flgrepouso != value))
				{
					this._flgrepouso = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpagapublic", DbType="Char(1) NOT NULL")]
		public char flgpagapublic
		{
			get
			{
				return this._flgpagapublic;
			}
			set
			{
				if ((this._flgpagapublic != value))
				{
					this._flgpagapublic = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpasse", DbType="Char(1) NOT NULL")]
		public char flgpasse
		{
			get
			{
				return this._flgpasse;
			}
			set
			{
				if ((this._flgpasse != value))
				{
					this._flgpasse = value;
				}
			}
		}
	}
}
