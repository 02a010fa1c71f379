/*
 * Maps database tables to C# entity classes for LINQ to SQL and exposes them through a DataContext
 * subclass. Each entity raises PropertyChanging before a field write and PropertyChanged after it,
 * which lets a tracking context record original values and detect edits. OBVARIXDataContext
 * connects using configuration, a caller-supplied string or an open connection, and hands out one
 * Table<T> per entity type through GetTable. The link entities keep each foreign key column in
 * step with an EntityRef to the related row. Once that reference is loaded or assigned, the key
 * can change only by assigning the reference; writing the key directly throws.
 */
namespace OBVARIX.DataLinqLayer {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity for dbo.sig_usuarioaerop with a single primary key column and no association members,
	/// so each of its setters follows the same compare, notify, write, notify pattern.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_usuarioaerop")]
	public class sig_usuarioaerop : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise from this class. A listener learns that something is about to change, but not
		/// which property, and no argument object is allocated per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _sequsuarioaerop;
		
		private string _usuarioaerop;
		
		private string _nome;
		
		private string _senha;
		
		/// <summary>
		/// The char fields hold '\0' in a new instance until assigned, and that value is what would
		/// be sent for a NOT NULL Char(1) column left unset.
		/// </summary>
		private char _flgaltera;
		
		private decimal _seqaeroporto;
		
		private char _flgcombinada;
		
		private char _flgativo;
		
		public sig_usuarioaerop()
		{
		}
		
		/// <summary>
		/// LINQ to SQL identifies a tracked row by this key. Changing it on a row the context
		/// already tracks is rejected when changes are submitted, so set it before the row is
		/// inserted or attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequsuarioaerop", DbType="Decimal(5,0) NOT NULL", IsPrimaryKey=true)]
		public decimal sequsuarioaerop
		{
			get
			{
				return this._sequsuarioaerop;
			}
			set
			{
				// Because of the inequality test, assigning an equal value raises no events and
				// the row is not marked changed. Decimal equality ignores scale: with 5 stored,
				// assigning 5.00m is skipped and the stored value keeps its original scale.
				if ((this._sequsuarioaerop != value))
				{
					// PropertyChanging must come before the write. A tracking context copies the
					// row's original values on this event; if it were raised after the write, the
					// copy would already hold the new value and the edit could go unnoticed.
					this.SendPropertyChanging();
					this._sequsuarioaerop = value;
					this.SendPropertyChanged("sequsuarioaerop");
				}
			}
		}
		
		/// <summary>
		/// The setter does no length or null check. The VarChar(20) limit and CanBeNull=false are
		/// enforced only by LINQ to SQL and the database, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usuarioaerop", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string usuarioaerop
		{
			get
			{
				return this._usuarioaerop;
			}
			set
			{
				// String != compares contents, not references, so writing an equal string built
				// elsewhere raises no events.
				if ((this._usuarioaerop != value))
				{
					this.SendPropertyChanging();
					this._usuarioaerop = value;
					this.SendPropertyChanged("usuarioaerop");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nome", DbType="VarChar(40) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// No association attribute is attached to seqaeroporto, so no reference object is kept in
		/// step with it and its setter has no foreign key guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqaeroporto", DbType="Decimal(4,0) NOT NULL")]
		public decimal seqaeroporto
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgcombinada", DbType="Char(1) NOT NULL")]
		public char flgcombinada
		{
			get
			{
				return this._flgcombinada;
			}
			set
			{
				if ((this._flgcombinada != value))
				{
					this.SendPropertyChanging();
					this._flgcombinada = value;
					this.SendPropertyChanged("flgcombinada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgativo", DbType="Char(1) NOT NULL")]
		public char flgativo
		{
			get
			{
				return this._flgativo;
			}
			set
			{
				if ((this._flgativo != value))
				{
					this.SendPropertyChanging();
					this._flgativo = value;
					this.SendPropertyChanged("flgativo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is virtual so a subclass can add its own handling. The null test skips the
        /// raise when no one is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				// Unlike the changing event, each raise allocates new arguments carrying the
				// property name, so listeners can react to just that member.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Name is the database name carried by the mapping; the database actually queried follows the
	/// connection given to the constructor.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="OBVARIX_TESTE")]
	public class OBVARIXDataContext : DataContext
	{
		
		/// <summary>
		/// AttributeMappingSource builds its model from the mapping attributes in this file. One
		/// static instance lets every context created with the default mapping share that model
		/// instead of rebuilding it.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Throws NullReferenceException if configuration has no entry named ObvarixConnectionString,
		/// because the indexer returns null for a missing name.
		/// </summary>
		public OBVARIXDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ObvarixConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		/// <summary>
		/// Accepts whatever string DataContext accepts and uses the shared static mapping source.
		/// </summary>
		public OBVARIXDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Wraps a connection the caller already built, again with the shared mapping source.
		/// </summary>
		public OBVARIXDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The mappingSource parameter shadows the static field of the same name, so this overload
		/// and the next pass the caller's mapping, not the shared attribute mapping.
		/// </summary>
		public OBVARIXDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public OBVARIXDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

        /// <summary>
        /// Each table property only calls GetTable&lt;T&gt;. That call throws if T is not a mapped
        /// entity, and the context caches the Table, so repeated reads return the same object.
        /// Queries built on it run only when enumerated.
        /// </summary>
        public Table<sig_usuariofuncao> sig_usuariofuncaos 
        {
			get 
            {
				return this.GetTable<sig_usuariofuncao>();
			}
		}

        public Table<sig_usuarioperfil> sig_usuarioperfils 
        {
			get 
            {
				return this.GetTable<sig_usuarioperfil>();
			}
		}

        public Table<sig_perfilfuncao> sig_perfilfuncaos 
        {
			get 
            {
				return this.GetTable<sig_perfilfuncao>();
			}
		}

        public Table<sig_perfil> sig_perfils 
        {
			get 
            {
				return this.GetTable<sig_perfil>();
			}
		}
		
		public Table<sig_funcao> sig_funcaos
		{
			get
			{
				return this.GetTable<sig_funcao>();
			}
		}
		
		public Table<sig_usuario> sig_usuarios
		{
			get
			{
				return this.GetTable<sig_usuario>();
			}
		}
		
		public Table<sig_tripulante> sig_tripulantes
		{
			get
			{
				return this.GetTable<sig_tripulante>();
			}
		}
		
		public Table<sig_tripcargo> sig_tripcargos
		{
			get
			{
				return this.GetTable<sig_tripcargo>();
			}
		}
		
		public Table<sig_cidade> sig_cidades
		{
			get
			{
				return this.GetTable<sig_cidade>();
			}
		}
		
		public Table<sig_uf> sig_ufs
		{
			get
			{
				return this.GetTable<sig_uf>();
			}
		}
		
		public Table<sig_aeroporto> sig_aeroportos
		{
			get
			{
				return this.GetTable<sig_aeroporto>();
			}
		}
		
		public Table<sig_pais> sig_pais
		{
			get
			{
				return this.GetTable<sig_pais>();
			}
		}
		
		public Table<sig_diariovoo> sig_diariovoos
		{
			get
			{
				return this.GetTable<sig_diariovoo>();
			}
		}
		
		public Table<sig_aeronave> sig_aeronaves
		{
			get
			{
				return this.GetTable<sig_aeronave>();
			}
		}
		
		public Table<sig_diariotrechosecao> sig_diariotrechosecaos
		{
			get
			{
				return this.GetTable<sig_diariotrechosecao>();
			}
		}
		
		public Table<sig_diariotrechocombsecao> sig_diariotrechocombsecaos
		{
			get
			{
				return this.GetTable<sig_diariotrechocombsecao>();
			}
		}
		
		public Table<sig_auditoria> sig_auditorias
		{
			get
			{
				return this.GetTable<sig_auditoria>();
			}
		}
		
		public Table<sig_diariotrechocombtransecao> sig_diariotrechocombtransecaos
		{
			get
			{
				return this.GetTable<sig_diariotrechocombtransecao>();
			}
		}
		
		public Table<sig_secaoarm> sig_secaoarms
		{
			get
			{
				return this.GetTable<sig_secaoarm>();
			}
		}
		
		public Table<sig_aeronaveenvelope> sig_aeronaveenvelopes
		{
			get
			{
				return this.GetTable<sig_aeronaveenvelope>();
			}
		}
		
		public Table<sig_diariotrechodispatchpasseiocg> sig_diariotrechodispatchpasseiocgs
		{
			get
			{
				return this.GetTable<sig_diariotrechodispatchpasseiocg>();
			}
		}
		
		public Table<sig_fusovalor> sig_fusovalors
		{
			get
			{
				return this.GetTable<sig_fusovalor>();
			}
		}
		
		public Table<sig_jornada> sig_jornadas
		{
			get
			{
				return this.GetTable<sig_jornada>();
			}
		}
		
		public Table<sig_programacao> sig_programacaos
		{
			get
			{
				return this.GetTable<sig_programacao>();
			}
		}
		
		public Table<sig_escdiariovoo> sig_escdiariovoos
		{
			get
			{
				return this.GetTable<sig_escdiariovoo>();
			}
		}
		
		public Table<sig_escdiariotrecho> sig_escdiariotrechos
		{
			get
			{
				return this.GetTable<sig_escdiariotrecho>();
			}
		}
		
		public Table<sig_diariotrechocombcarga> sig_diariotrechocombcargas
		{
			get
			{
				return this.GetTable<sig_diariotrechocombcarga>();
			}
		}
		
		public Table<sig_arquivogrupousuario> sig_arquivogrupousuarios
		{
			get
			{
				return this.GetTable<sig_arquivogrupousuario>();
			}
		}
		
		public Table<sig_atividade> sig_atividades
		{
			get
			{
				return this.GetTable<sig_atividade>();
			}
		}
		
		public Table<sig_diariotrecho> sig_diariotrechos
		{
			get
			{
				return this.GetTable<sig_diariotrecho>();
			}
		}
		
		public Table<sig_diariotrechocomb> sig_diariotrechocombs
		{
			get
			{
				return this.GetTable<sig_diariotrechocomb>();
			}
		}
		
		public Table<sig_diariotrechocombtran> sig_diariotrechocombtrans
		{
			get
			{
				return this.GetTable<sig_diariotrechocombtran>();
			}
		}
		
		public Table<sig_trippasse> sig_trippasses
		{
			get
			{
				return this.GetTable<sig_trippasse>();
			}
		}
		
		public Table<sig_permanencia> sig_permanencias
		{
			get
			{
				return this.GetTable<sig_permanencia>();
			}
		}
		
		public Table<sig_funcaobordo> sig_funcaobordos
		{
			get
			{
				return this.GetTable<sig_funcaobordo>();
			}
		}
		
		public Table<sig_diariotrechodispatchporao> sig_diariotrechodispatchporaos
		{
			get
			{
				return this.GetTable<sig_diariotrechodispatchporao>();
			}
		}
		
		public Table<sig_diariotrechodispatchsecao> sig_diariotrechodispatchsecaos
		{
			get
			{
				return this.GetTable<sig_diariotrechodispatchsecao>();
			}
		}
		
		public Table<sig_justificativa> sig_justificativas
		{
			get
			{
				return this.GetTable<sig_justificativa>();
			}
		}
		
		public Table<sig_justifinterna> sig_justifinternas
		{
			get
			{
				return this.GetTable<sig_justifinterna>();
			}
		}
		
		public Table<sig_frota> sig_frotas
		{
			get
			{
				return this.GetTable<sig_frota>();
			}
		}
		
		public Table<sig_diariotrechodb> sig_diariotrechodbs
		{
			get
			{
				return this.GetTable<sig_diariotrechodb>();
			}
		}
		
		public Table<sig_arquivogrupo> sig_arquivogrupos
		{
			get
			{
				return this.GetTable<sig_arquivogrupo>();
			}
		}
		
		public Table<sig_cargo> sig_cargos
		{
			get
			{
				return this.GetTable<sig_cargo>();
			}
		}
		
		public Table<sig_basetrip> sig_basetrips
		{
			get
			{
				return this.GetTable<sig_basetrip>();
			}
		}
		
		public Table<sig_tripbase> sig_tripbases
		{
			get
			{
				return this.GetTable<sig_tripbase>();
			}
		}
		
		public Table<sig_tripfrota> sig_tripfrotas
		{
			get
			{
				return this.GetTable<sig_tripfrota>();
			}
		}
		
		public Table<sig_turma> sig_turmas
		{
			get
			{
				return this.GetTable<sig_turma>();
			}
		}
		
		public Table<sig_turmatripulante> sig_turmatripulantes
		{
			get
			{
				return this.GetTable<sig_turmatripulante>();
			}
		}
		
		public Table<sig_trippedido> sig_trippedidos
		{
			get
			{
				return this.GetTable<sig_trippedido>();
			}
		}
		
		public Table<sig_tripfuncaotrip> sig_tripfuncaotrips
		{
			get
			{
				return this.GetTable<sig_tripfuncaotrip>();
			}
		}
		
		public Table<sig_funcaotrip> sig_funcaotrips
		{
			get
			{
				return this.GetTable<sig_funcaotrip>();
			}
		}
		
		public Table<sig_arquivo> sig_arquivos
		{
			get
			{
				return this.GetTable<sig_arquivo>();
			}
		}
		
		/// <summary>
		/// This table holds the sig_usuarioaerop entity declared above. Of the entities declared in
		/// this file, it is the only one without association members.
		/// </summary>
		public Table<sig_usuarioaerop> sig_usuarioaerops
		{
			get
			{
				return this.GetTable<sig_usuarioaerop>();
			}
		}
		
		public Table<sig_auditoriadoc> sig_auditoriadocs
		{
			get
			{
				return this.GetTable<sig_auditoriadoc>();
			}
		}

        public Table<sig_parametro> sig_parametros 
        {
			get 
            {
				return this.GetTable<sig_parametro>();
			}
		}
	}

	/// <summary>
	/// Row keyed by sequsuario and codfuncao together. Each key column also serves as the foreign
	/// key behind one EntityRef, pointing to sig_usuario and sig_funcao respectively.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_usuariofuncao")]
	public class sig_usuariofuncao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _sequsuario;
		
		private string _codfuncao;
		
		private char _flgpermissao;
		
		private decimal _contador;
		
		/// <summary>
		/// The EntityRef holds the related row and records whether a value has been loaded or
		/// assigned; the key setters test that flag.
		/// </summary>
		private EntityRef<sig_funcao> _sig_funcao;
		
		private EntityRef<sig_usuario> _sig_usuario;
		
		public sig_usuariofuncao()
		{
			// default(EntityRef<T>) is an empty reference with nothing loaded or assigned, so the
			// key columns stay writable until the association is touched.
			this._sig_funcao = default(EntityRef<sig_funcao>);
			this._sig_usuario = default(EntityRef<sig_usuario>);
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
					// Once the sig_usuario reference is loaded or assigned, a direct key write
					// would leave the column and the reference disagreeing, so it throws instead.
					// To change the key, assign sig_usuario.
					if (this._sig_usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._sequsuario = value;
					this.SendPropertyChanged("sequsuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncao", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuncao
		{
			get
			{
				return this._codfuncao;
			}
			set
			{
				if ((this._codfuncao != value))
				{
					if (this._sig_funcao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._codfuncao = value;
					this.SendPropertyChanged("codfuncao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpermissao", DbType="Char(1) NOT NULL")]
		public char flgpermissao
		{
			get
			{
				return this._flgpermissao;
			}
			set
			{
				if ((this._flgpermissao != value))
				{
					this.SendPropertyChanging();
					this._flgpermissao = value;
					this.SendPropertyChanged("flgpermissao");
				}
			}
		}
		
		/// <summary>
		/// contador has no key role; writes go through the plain compare and notify path.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contador", DbType="Decimal(6,0) NOT NULL")]
		public decimal contador
		{
			get
			{
				return this._contador;
			}
			set
			{
				if ((this._contador != value))
				{
					this.SendPropertyChanging();
					this._contador = value;
					this.SendPropertyChanged("contador");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_funcao_sig_usuariofuncao", Storage="_sig_funcao", ThisKey="codfuncao", OtherKey="codfuncao", IsForeignKey=true)]
		public sig_funcao sig_funcao
		{
			get
			{
				return this._sig_funcao.Entity;
			}
			set
			{
				sig_funcao previousValue = this._sig_funcao.Entity;
				// The second test lets the first assignment through even when the value is null.
				// On a new row, setting sig_funcao = null therefore still marks the reference as
				// assigned and resets codfuncao to null, and from then on a direct codfuncao write
				// throws.
				if (((previousValue != value) 
							|| (this._sig_funcao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old collection. If
						// that removal calls back into this setter, it finds a null previous
						// value, a null target and an assigned reference, so it returns without
						// repeating the work.
						this._sig_funcao.Entity = null;
						previousValue.sig_usuariofuncaos.Remove(this);
					}
					this._sig_funcao.Entity = value;
					if ((value != null))
					{
						// Entity already holds value at this point, so a callback from Add that
						// assigns sig_funcao again finds previousValue equal to value and does
						// nothing.
						value.sig_usuariofuncaos.Add(this);
						// The key is written to the field rather than through codfuncao, because
						// that setter would now throw with the reference assigned. No separate
						// PropertyChanged is raised for codfuncao; listeners see only sig_funcao.
						this._codfuncao = value.codfuncao;
					}
					else
					{
						// Clearing the association leaves codfuncao null, which its NOT NULL
						// Char(3) column cannot store, so the row needs a new sig_funcao before it
						// can be saved.
						this._codfuncao = default(string);
					}
					this.SendPropertyChanged("sig_funcao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_usuario_sig_usuariofuncao", Storage="_sig_usuario", ThisKey="sequsuario", OtherKey="sequsuario", IsForeignKey=true)]
		public sig_usuario sig_usuario
		{
			get
			{
				return this._sig_usuario.Entity;
			}
			set
			{
				sig_usuario previousValue = this._sig_usuario.Entity;
				if (((previousValue != value) 
							|| (this._sig_usuario.HasLoadedOrAssignedValue == false)))
				{
					// The user side mirrors sig_funcao: detach from the old user's collection,
					// attach to the new one, then copy the key.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_usuario.Entity = null;
						previousValue.sig_usuariofuncaos.Remove(this);
					}
					this._sig_usuario.Entity = value;
					if ((value != null))
					{
						value.sig_usuariofuncaos.Add(this);
						// Assigning a sig_usuario whose sequsuario is 42 leaves this row's
						// sequsuario at 42, written past the guard in the sequsuario setter.
						this._sequsuario = value.sequsuario;
					}
					else
					{
						// Clearing the user sets the key to 0 rather than null, so the column
						// still holds a value after the reference is removed.
						this._sequsuario = default(decimal);
					}
					this.SendPropertyChanged("sig_usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row keyed by sequsuario and seqperfil together, each also the foreign key behind one
	/// EntityRef.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_usuarioperfil")]
	public class sig_usuarioperfil : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _sequsuario;
		
		private decimal _seqperfil;
		
		private EntityRef<sig_perfil> _sig_perfil;
		
		private EntityRef<sig_usuario> _sig_usuario;
		
		public sig_usuarioperfil()
		{
			this._sig_perfil = default(EntityRef<sig_perfil>);
			this._sig_usuario = default(EntityRef<sig_usuario>);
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
					// This is the same guard as in sig_usuariofuncao: once sig_usuario is loaded
					// or assigned, only that reference may change the key.
					if (this._sig_usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._sequsuario = value;
					this.SendPropertyChanged("sequsuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqperfil", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqperfil
		{
			get
			{
				return this._seqperfil;
			}
			set
			{
				if ((this._seqperfil != value))
				{
					// seqperfil is locked the same way once sig_perfil has been loaded or
					// assigned.
					if (this._sig_perfil.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqperfil = value;
					this.SendPropertyChanged("seqperfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_perfil_sig_usuarioperfil", Storage="_sig_perfil", ThisKey="seqperfil", OtherKey="seqperfil", IsForeignKey=true)]
		public sig_perfil sig_perfil
		{
			get
			{
				return this._sig_perfil.Entity;
			}
			set
			{
				sig_perfil previousValue = this._sig_perfil.Entity;
				if (((previousValue != value) 
							|| (this._sig_perfil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_perfil.Entity = null;
						// The reverse side here is a single member, not a collection. The previous
						// sig_perfil has its sig_usuarioperfils set to null, and the new one is
						// pointed at this row, so through that member each sig_perfil refers to
						// the last row assigned to it.
						previousValue.sig_usuarioperfils = null;
					}
					this._sig_perfil.Entity = value;
					if ((value != null))
					{
						value.sig_usuarioperfils = this;
						// The key is copied into the field directly for the same reason as in the
						// other setters: the seqperfil setter would throw now that the reference
						// is assigned.
						this._seqperfil = value.seqperfil;
					}
					else
					{
						// Clearing the perfil leaves seqperfil at 0.
						this._seqperfil = default(decimal);
					}
					this.SendPropertyChanged("sig_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_usuario_sig_usuarioperfil", Storage="_sig_usuario", ThisKey="sequsuario", OtherKey="sequsuario", IsForeignKey=true)]
		public sig_usuario sig_usuario
		{
			get
			{
				return this._sig_usuario.Entity;
			}
			set
			{
				sig_usuario previousValue = this._sig_usuario.Entity;
				if (((previousValue != value) 
							|| (this._sig_usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_usuario.Entity = null;
						previousValue.sig_usuarioperfils = null;
					}
					this._sig_usuario.Entity = value;
					if ((value != null))
					{
						// The user's single back member is pointed at this row before the key is
						// copied, matching the order in the sig_perfil setter.
						value.sig_usuarioperfils = this;
						this._sequsuario = value.sequsuario;
					}
					else
					{
						this._sequsuario = default(decimal);
					}
					this.SendPropertyChanged("sig_usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row keyed by seqperfil and codfuncao together, with flgpermissao as its only non-key column.
	/// Both key columns are foreign keys kept in step with their references.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sig_perfilfuncao")]
	public class sig_perfilfuncao : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _seqperfil;
		
		private string _codfuncao;
		
		private char _flgpermissao;
		
		private EntityRef<sig_perfil> _sig_perfil;
		
		private EntityRef<sig_funcao> _sig_funcao;
		
		public sig_perfilfuncao()
		{
			this._sig_perfil = default(EntityRef<sig_perfil>);
			this._sig_funcao = default(EntityRef<sig_funcao>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seqperfil", DbType="Decimal(4,0) NOT NULL", IsPrimaryKey=true)]
		public decimal seqperfil
		{
			get
			{
				return this._seqperfil;
			}
			set
			{
				if ((this._seqperfil != value))
				{
					// seqperfil cannot be written directly after sig_perfil has been loaded or
					// assigned; assign the reference instead.
					if (this._sig_perfil.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._seqperfil = value;
					this.SendPropertyChanged("seqperfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codfuncao", DbType="Char(3) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string codfuncao
		{
			get
			{
				return this._codfuncao;
			}
			set
			{
				if ((this._codfuncao != value))
				{
					// The same lock applies to codfuncao once sig_funcao is loaded or assigned.
					if (this._sig_funcao.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._codfuncao = value;
					this.SendPropertyChanged("codfuncao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flgpermissao", DbType="Char(1) NOT NULL")]
		public char flgpermissao
		{
			get
			{
				return this._flgpermissao;
			}
			set
			{
				if ((this._flgpermissao != value))
				{
					this.SendPropertyChanging();
					this._flgpermissao = value;
					this.SendPropertyChanged("flgpermissao");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_perfil_sig_perfilfuncao", Storage="_sig_perfil", ThisKey="seqperfil", OtherKey="seqperfil", IsForeignKey=true)]
		public sig_perfil sig_perfil
		{
			get
			{
				return this._sig_perfil.Entity;
			}
			set
			{
				sig_perfil previousValue = this._sig_perfil.Entity;
				// As in the other link rows, the first assignment passes even for null, marking
				// the reference assigned and resetting seqperfil to 0.
				if (((previousValue != value) 
							|| (this._sig_perfil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_perfil.Entity = null;
						// The back link is again a single member: the previous sig_perfil's
						// sig_perfilfuncaos is cleared and the new one is pointed at this row.
						previousValue.sig_perfilfuncaos = null;
					}
					this._sig_perfil.Entity = value;
					if ((value != null))
					{
						value.sig_perfilfuncaos = this;
						this._seqperfil = value.seqperfil;
					}
					else
					{
						this._seqperfil = default(decimal);
					}
					this.SendPropertyChanged("sig_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="sig_funcao_sig_perfilfuncao", Storage="_sig_funcao", ThisKey="codfuncao", OtherKey="codfuncao", IsForeignKey=true)]
		public sig_funcao sig_funcao
		{
			get
			{
				return this._sig_funcao.Entity;
			}
			set
			{
				sig_funcao previousValue = this._sig_funcao.Entity;
				if (((previousValue != value) 
							|| (this._sig_funcao.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._sig_funcao.Entity = null;
						// The previous sig_funcao's sig_perfilfuncaos is cleared after this row's
						// reference is emptied, so a call back into this setter finds nothing left
						// to detach.
						previousValue.sig_perfilfuncaos = null;
					}
					this._sig_funcao.Entity = value;
					if ((value != null))
					{
						value.sig_perfilfuncaos = this;
						this._codfuncao = value.codfuncao;
					}
					else
					{
						// Clearing sig_funcao leaves codfuncao null, which the NOT NULL key column
						// cannot hold, so a new sig_funcao must be assigned before saving.
						this._codfuncao = default(string);
					}
					this.SendPropertyChanged("sig_funcao");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This class uses the same shared empty arguments, so PropertyChanging listeners here
        /// cannot tell which property is about to change either.
        /// </summary>
        protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
