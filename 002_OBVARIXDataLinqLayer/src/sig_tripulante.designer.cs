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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_tripulante")]
	public class sig_tripulante : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqtripulante;
		
		private string _nomeguerra;
		
		private string _nome;
		
		private string _matricula;
		
		private System.Nullable<decimal> _senioridade;
		
		private string _cpf;
		
		private char _sexo;
		
		private System.Nullable<System.DateTime> _dtnascimento;
		
		private System.DateTime _dtadmissao;
		
		private System.Nullable<System.DateTime> _dtdesligamento;
		
		private string _endereco;
		
		private string _cep;
		
		private string _bairro;
		
		private System.Nullable<decimal> _seqcidade;
		
		private string _coduf;
		
		private string _codpais;
		
		private string _email;
		
		private string _telefone1;
		
		private string _telefone2;
		
		private string _senha;
		
		private char _flgaltera;
		
		private string _coddac;
		
		private string _passaporte;
		
		private string _banco;
		
		private string _agencia;
		
		private string _contacorrente;
		
		private string _licenca;
		
		private string _observacao;
		
		private string _codlicenca;
		
		private string _codpaistrip;
		
		private string _codpaispass;
		
		private System.Nullable<System.DateTime> _dtpassaporte;
		
		private string _seunumero;
		
		private string _identidade;
		
		private System.Nullable<char> _flgpasse;
		
		private EntitySet<sig_tripcargo> _sig_tripcargos;
		
		private EntitySet<sig_jornada> _sig_jornadas;
		
		private EntitySet<sig_trippasse> _sig_trippasses;
		
		private EntitySet<sig_tripbase> _sig_tripbases;
		
		private EntitySet<sig_tripfrota> _sig_tripfrotas;
		
		private EntitySet<sig_tripfuncaotrip> _sig_tripfuncaotrips;
		
		private EntityRef<sig_cidade> _sig_cidade;
		
		private EntityRef<sig_uf> _sig_uf;
		
		private EntityRef<sig_pais> _sig_pais;
		
		public sig_tripulante()
		{
			this._sig_tripcargos = new EntitySet<sig_tripcargo>(new Action<sig_tripcargo>(this.attach_sig_tripcargos), new Action<sig_tripcargo>(this.detach_sig_tripcargos));
			this._sig_jornadas = new EntitySet<sig_jornada>(new Action<sig_jornada>(this.attach_sig_jornadas), new Action<sig_jornada>(this.detach_sig_jornadas));
			this._sig_trippasses = new EntitySet<sig_trippasse>(new Action<sig_trippasse>(this.attach_sig_trippasses), new Action<sig_trippasse>(this.detach_sig_trippasses));
			this._sig_tripbases = new EntitySet<sig_tripbase>(new Action<sig_tripbase>(this.attach_sig_tripbases), new Action<sig_tripbase>(this.detach_sig_tripbases));
			this._sig_tripfrotas = new EntitySet<sig_tripfrota>(new Action<sig_tripfrota>(this.attach_sig_tripfrotas), new Action<sig_tripfrota>(this.detach_sig_tripfrotas));
			this._sig_tripfuncaotrips = new EntitySet<sig_tripfuncaotrip>(new Action<sig_tripfuncaotrip>(this.attach_sig_tripfuncaotrips), new Action<sig_tripfuncaotrip>(this.detach_sig_tripfuncaotrips));
			this._sig_cidade = default(EntityRef<sig_cidade>);
			this._sig_uf = default(EntityRef<sig_uf>);
			this._sig_pais = default(EntityRef<sig_pais>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nomeguerra", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string nomeguerra
		{
			get
			{
				return this._nomeguerra;
			}
			set
			{
				if ((this._nomeguerra != value))
				{
					this.SendPropertyChanging();
					this._nomeguerra = value;
					this.SendPropertyChanged("nomeguerra");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string nome
		{
			get
			{
				return this._nome;
			}
			set
			{
				if ((this._nome != value))
				{
					this.SendPropertyChanging();
					this._nome = value;
					this.SendPropertyChanged("nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_matricula", DbType="VarChar(20)")]
		public string matricula
		{
			get
			{
				return this._matricula;
			}
			set
			{
				if ((this._matricula != value))
				{
					this.SendPropertyChanging();
					this._matricula = value;
					this.SendPropertyChanged("matricula");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_senioridade", DbType="Decimal(5,0)")]
		public System.Nullable<decimal> senioridade
		{
			get
			{
				return this._senioridade;
			}
			set
			{
				if ((this._senioridade != value))
				{
					this.SendPropertyChanging();
					this._senioridade = value;
					this.SendPropertyChanged("senioridade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cpf", DbType="VarChar(11)")]
		public string cpf
		{
			get
			{
				return this._cpf;
			}
			set
			{
				if ((this._cpf != value))
				{
					this.SendPropertyChanging();
					this._cpf = value;
					this.SendPropertyChanged("cpf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sexo", DbType="Char(1) NOT NULL")]
		public char sexo
		{
			get
			{
				return this._sexo;
			}
			set
			{
				if ((this._sexo != value))
				{
					this.SendPropertyChanging();
					this._sexo = value;
					this.SendPropertyChanged("sexo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtnascimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtnascimento
		{
			get
			{
				return this._dtnascimento;
			}
			set
			{
				if ((this._dtnascimento != value))
				{
					this.SendPropertyChanging();
					this._dtnascimento = value;
					this.SendPropertyChanged("dtnascimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtadmissao", DbType="DateTime NOT NULL")]
		public System.DateTime dtadmissao
		{
			get
			{
				return this._dtadmissao;
			}
			set
			{
				if ((this._dtadmissao != value))
				{
					this.SendPropertyChanging();
					this._dtadmissao = value;
					this.SendPropertyChanged("dtadmissao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtdesligamento", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtdesligamento
		{
			get
			{
				return this._dtdesligamento;
			}
			set
			{
				if ((this._dtdesligamento != value))
				{
					this.SendPropertyChanging();
					this._dtdesligamento = value;
					this.SendPropertyChanged("dtdesligamento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endereco", DbType="VarChar(250)")]
		public string endereco
		{
			get
			{
				return this._endereco;
			}
			set
			{
				if ((this._endereco != value))
				{
					this.SendPropertyChanging();
					this._endereco = value;
					this.SendPropertyChanged("endereco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cep", DbType="VarChar(10)")]
		public string cep
		{
			get
			{
				return this._cep;
			}
			set
			{
				if ((this._cep != value))
				{
					this.SendPropertyChanging();
					this._cep = value;
					this.SendPropertyChanged("cep");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bairro", DbType="VarChar(30)")]
		public string bairro
		{
			get
			{
				return this._bairro;
			}
			set
			{
				if ((this._bairro != value))
				{
					this.SendPropertyChanging();
					this._bairro = value;
					this.SendPropertyChanged("bairro");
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
					if (this._sig_cidade.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqcidade = value;
					this.SendPropertyChanged("seqcidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coduf", DbType="Char(2)")]
		public string coduf
		{
			get
			{
				return this._coduf;
			}
			set
			{
				if ((this._coduf != value))
				{
					if (this._sig_uf.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._coduf = value;
					this.SendPropertyChanged("coduf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpais", DbType="Char(2)")]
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
					if (this._sig_pais.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._codpais = value;
					this.SendPropertyChanged("codpais");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="VarChar(250)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefone1", DbType="VarChar(40)")]
		public string telefone1
		{
			get
			{
				return this._telefone1;
			}
			set
			{
				if ((this._telefone1 != value))
				{
					this.SendPropertyChanging();
					this._telefone1 = value;
					this.SendPropertyChanged("telefone1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefone2", DbType="VarChar(40)")]
		public string telefone2
		{
			get
			{
				return this._telefone2;
			}
			set
			{
				if ((this._telefone2 != value))
				{
					this.SendPropertyChanging();
					this._telefone2 = value;
					this.SendPropertyChanged("telefone2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_senha", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string senha
		{
			get
			{
				return this._senha;
			}
			set
			{
				if ((this._senha != value))
				{
					this.SendPropertyChanging();
					this._senha = value;
					this.SendPropertyChanged("senha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgaltera", DbType="Char(1) NOT NULL")]
		public char flgaltera
		{
			get
			{
				return this._flgaltera;
			}
			set
			{
				if ((this._flgaltera != value))
				{
					this.SendPropertyChanging();
					this._flgaltera = value;
					this.SendPropertyChanged("flgaltera");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coddac", DbType="VarChar(10)")]
		public string coddac
		{
			get
			{
				return this._coddac;
			}
			set
			{
				if ((this._coddac != value))
				{
					this.SendPropertyChanging();
					this._coddac = value;
					this.SendPropertyChanged("coddac");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_passaporte", DbType="VarChar(40)")]
		public string passaporte
		{
			get
			{
				return this._passaporte;
			}
			set
			{
				if ((this._passaporte != value))
				{
					this.SendPropertyChanging();
					this._passaporte = value;
					this.SendPropertyChanged("passaporte");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_banco", DbType="VarChar(10)")]
		public string banco
		{
			get
			{
				return this._banco;
			}
			set
			{
				if ((this._banco != value))
				{
					this.SendPropertyChanging();
					this._banco = value;
					this.SendPropertyChanged("banco");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_agencia", DbType="VarChar(10)")]
		public string agencia
		{
			get
			{
				return this._agencia;
			}
			set
			{
				if ((this._agencia != value))
				{
					this.SendPropertyChanging();
					this._agencia = value;
					this.SendPropertyChanged("agencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contacorrente", DbType="VarChar(20)")]
		public string contacorrente
		{
			get
			{
				return this._contacorrente;
			}
			set
			{
				if ((this._contacorrente != value))
				{
					this.SendPropertyChanging();
					this._contacorrente = value;
					this.SendPropertyChanged("contacorrente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_licenca", DbType="VarChar(20)")]
		public string licenca
		{
			get
			{
				return this._licenca;
			}
			set
			{
				if ((this._licenca != value))
				{
					this.SendPropertyChanging();
					this._licenca = value;
					this.SendPropertyChanged("licenca");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacao", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codlicenca", DbType="VarChar(10)")]
		public string codlicenca
		{
			get
			{
				return this._codlicenca;
			}
			set
			{
				if ((this._codlicenca != value))
				{
					this.SendPropertyChanging();
					this._codlicenca = value;
					this.SendPropertyChanged("codlicenca");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpaistrip", DbType="Char(2)")]
		public string codpaistrip
		{
			get
			{
				return this._codpaistrip;
			}
			set
			{
				if ((this._codpaistrip != value))
				{
					this.SendPropertyChanging();
					this._codpaistrip = value;
					this.SendPropertyChanged("codpaistrip");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codpaispass", DbType="Char(2)")]
		public string codpaispass
		{
			get
			{
				return this._codpaispass;
			}
			set
			{
				if ((this._codpaispass != value))
				{
					this.SendPropertyChanging();
					this._codpaispass = value;
					this.SendPropertyChanged("codpaispass");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtpassaporte", DbType="DateTime")]
		public System.Nullable<System.DateTime> dtpassaporte
		{
			get
			{
				return this._dtpassaporte;
			}
			set
			{
				if ((this._dtpassaporte != value))
				{
					this.SendPropertyChanging();
					this._dtpassaporte = value;
					this.SendPropertyChanged("dtpassaporte");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seunumero", DbType="VarChar(20)")]
		public string seunumero
		{
			get
			{
				return this._seunumero;
			}
			set
			{
				if ((this._seunumero != value))
				{
					this.SendPropertyChanging();
					this._seunumero = value;
					this.SendPropertyChanged("seunumero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_identidade", DbType="VarChar(50)")]
		public string identidade
		{
			get
			{
				return this._identidade;
			}
			set
			{
				if ((this._identidade != value))
				{
					this.SendPropertyChanging();
					this._identidade = value;
					this.SendPropertyChanged("identidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpasse", DbType="Char(1)")]
		public System.Nullable<char> flgpasse
		{
			get
			{
				return this._flgpasse;
			}
			set
			{
				if ((this._flgpasse != value))
				{
					this.SendPropertyChanging();
					this._flgpasse = value;
					this.SendPropertyChanged("flgpasse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripcargo", Storage="_sig_tripcargos", ThisKey="seqtripulante", OtherKey="seqtripulante")]
		public EntitySet<sig_tripcargo> sig_tripcargos
		{
			get
			{
				return this._sig_tripcargos;
			}
			set
			{
				this._sig_tripcargos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_jornada", Storage="_sig_jornadas", ThisKey="seqtripulante", OtherKey="seqtripulante")]
		public EntitySet<sig_jornada> sig_jornadas
		{
			get
			{
				return this._sig_jornadas;
			}
			set
			{
				this._sig_jornadas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_trippasse", Storage="_sig_trippasses", ThisKey="seqtripulante", OtherKey="seqtripulante")]
		public EntitySet<sig_trippasse> sig_trippasses
		{
			get
			{
				return this._sig_trippasses;
			}
			set
			{
				this._sig_trippasses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripbase", Storage="_sig_tripbases", ThisKey="seqtripulante", OtherKey="seqtripulante")]
		public EntitySet<sig_tripbase> sig_tripbases
		{
			get
			{
				return this._sig_tripbases;
			}
			set
			{
				this._sig_tripbases.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripfrota", Storage="_sig_tripfrotas", ThisKey="seqtripulante", OtherKey="seqtripulante")]
		public EntitySet<sig_tripfrota> sig_tripfrotas
		{
			get
			{
				return this._sig_tripfrotas;
			}
			set
			{
				this._sig_tripfrotas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripfuncaotrip", Storage="_sig_tripfuncaotrips", ThisKey="seqtripulante", OtherKey="seqtripulante")]
		public EntitySet<sig_tripfuncaotrip> sig_tripfuncaotrips
		{
			get
			{
				return this._sig_tripfuncaotrips;
			}
			set
			{
				this._sig_tripfuncaotrips.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_cidade_sig_tripulante", Storage="_sig_cidade", ThisKey="seqcidade", OtherKey="seqcidade", IsForeignKey=true)]
		public sig_cidade sig_cidade
		{
			get
			{
				return this._sig_cidade.Entity;
			}
			set
			{
				sig_cidade previousValue = this._sig_cidade.Entity;
				if (((previousValue != value) 
							|| (this._sig_cidade.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_cidade.Entity = null;
						previousValue.sig_tripulantes.Remove(this);
					}
					this._sig_cidade.Entity = value;
					if ((value != null))
					{
						value.sig_tripulantes.Add(this);
						this._seqcidade = value.seqcidade;
					}
					else
					{
						this._seqcidade = default(Nullable<decimal>);
					}
					this.SendPropertyChanged("sig_cidade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_uf_sig_tripulante", Storage="_sig_uf", ThisKey="coduf", OtherKey="coduf", IsForeignKey=true)]
		public sig_uf sig_uf
		{
			get
			{
				return this._sig_uf.Entity;
			}
			set
			{
				sig_uf previousValue = this._sig_uf.Entity;
				if (((previousValue != value) 
							|| (this._sig_uf.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_uf.Entity = null;
						previousValue.sig_tripulantes.Remove(this);
					}
					this._sig_uf.Entity = value;
					if ((value != null))
					{
						value.sig_tripulantes.Add(this);
						this._coduf = value.coduf;
					}
					else
					{
						this._coduf = default(string);
					}
					this.SendPropertyChanged("sig_uf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_pais_sig_tripulante", Storage="_sig_pais", ThisKey="codpais", OtherKey="codpais", IsForeignKey=true)]
		public sig_pais sig_pais
		{
			get
			{
				return this._sig_pais.Entity;
			}
			set
			{
				sig_pais previousValue = this._sig_pais.Entity;
				if (((previousValue != value) 
							|| (this._sig_pais.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_pais.Entity = null;
						previousValue.sig_tripulantes.Remove(this);
					}
					this._sig_pais.Entity = value;
					if ((value != null))
					{
						value.sig_tripulantes.Add(this);
						this._codpais = value.codpais;
					}
					else
					{
						this._codpais = default(string);
					}
					this.SendPropertyChanged("sig_pais");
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
		
		private void attach_sig_tripcargos(sig_tripcargo entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = this;
		}
		
		private void detach_sig_tripcargos(sig_tripcargo entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = null;
		}
		
		private void attach_sig_jornadas(sig_jornada entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = this;
		}
		
		private void detach_sig_jornadas(sig_jornada entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = null;
		}
		
		private void attach_sig_trippasses(sig_trippasse entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = this;
		}
		
		private void detach_sig_trippasses(sig_trippasse entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = null;
		}
		
		private void attach_sig_tripbases(sig_tripbase entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = this;
		}
		
		private void detach_sig_tripbases(sig_tripbase entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = null;
		}
		
		private void attach_sig_tripfrotas(sig_tripfrota entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = this;
		}
		
		private void detach_sig_tripfrotas(sig_tripfrota entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = null;
		}
		
		private void attach_sig_tripfuncaotrips(sig_tripfuncaotrip entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = this;
		}
		
		private void detach_sig_tripfuncaotrips(sig_tripfuncaotrip entity)
		{
			this.SendPropertyChanging();
			entity.sig_tripulante = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_tripcargo")]
	public class sig_tripcargo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqtripulante;
		
		private string _codcargo;
		
		private System.DateTime _dtinicio;
		
		private System.Nullable<System.DateTime> _dtfim;
		
		private EntityRef<sig_tripulante> _sig_tripulante;
		
		private EntityRef<sig_cargo> _sig_cargo;
		
		public sig_tripcargo()
		{
			this._sig_tripulante = default(EntityRef<sig_tripulante>);
			this._sig_cargo = default(EntityRef<sig_cargo>);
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
					if (this._sig_tripulante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqtripulante = value;
					this.SendPropertyChanged("seqtripulante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codcargo", DbType="VarChar(4) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					if (this._sig_cargo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._codcargo = value;
					this.SendPropertyChanged("codcargo");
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
					this.SendPropertyChanging();
					this._dtinicio = value;
					this.SendPropertyChanged("dtinicio");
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
					this.SendPropertyChanging();
					this._dtfim = value;
					this.SendPropertyChanged("dtfim");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_tripulante_sig_tripcargo", Storage="_sig_tripulante", ThisKey="seqtripulante", OtherKey="seqtripulante", IsForeignKey=true)]
		public sig_tripulante sig_tripulante
		{
			get
			{
				return this._sig_tripulante.Entity;
			}
			set
			{
				sig_tripulante previousValue = this._sig_tripulante.Entity;
				if (((previousValue != value) 
							|| (this._sig_tripulante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_tripulante.Entity = null;
						previousValue.sig_tripcargos.Remove(this);
					}
					this._sig_tripulante.Entity = value;
					if ((value != null))
					{
						value.sig_tripcargos.Add(this);
						this._seqtripulante = value.seqtripulante;
					}
					else
					{
						this._seqtripulante = default(decimal);
					}
					this.SendPropertyChanged("sig_tripulante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_cargo_sig_tripcargo", Storage="_sig_cargo", ThisKey="codcargo", OtherKey="codcargo", IsForeignKey=true)]
		public sig_cargo sig_cargo
		{
			get
			{
				return this._sig_cargo.Entity;
			}
			set
			{
				sig_cargo previousValue = this._sig_cargo.Entity;
				if (((previousValue != value) 
							|| (this._sig_cargo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_cargo.Entity = null;
						previousValue.sig_tripcargos.Remove(this);
					}
					this._sig_cargo.Entity = value;
					if ((value != null))
					{
						value.sig_tripcargos.Add(this);
						this._codcargo = value.codcargo;
					}
					else
					{
						this._codcargo = default(string);
					}
					this.SendPropertyChanged("sig_cargo");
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
