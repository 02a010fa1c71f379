/*
 * Master page for the staff area. It turns away any request whose session lacks a member or a
 * login, or whose dominio is not the string "1". On the first request it builds a menu of four
 * groups plus an exit item, and each child entry depends on a permission lookup through
 * PermissaoBL. Each item's Value is the name of a Menu enum member. When an item posts back,
 * MenuItemClick looks that name up in MenuUrl, keeps only the file name and either transfers to
 * the ASPX2ASP bridge page for .asp targets or redirects for .aspx targets. MenuUrl is built once
 * and then carried in ViewState.
 */
#region NAMESPACES

using System;
using System.Web;
using System.Web.UI;
using System.Collections.Specialized;
using System.Web.UI.WebControls;

#endregion

namespace OBVARIX.Web.Funcionarios
{
    public partial class Funcionarios : System.Web.UI.MasterPage
    {
        #region VARIÁVEIS

        /// <summary>
        /// Every permission check goes through this instance. CarregarMenu calls Permissao once per
        /// gated item, passing the member number and an item code.
        /// </summary>
        private BL.PermissaoBL objPermissaoBL = new BL.PermissaoBL();

        /// <summary>
        /// Member names serve both as MenuItem.Value strings and as MenuUrl keys, through ToString.
        /// Renaming a member changes the posted value and the lookup key together, and both places
        /// must stay in step.
        /// </summary>
        private enum Menu
        {
            CoordenacaoDeVoos,
            ConsultaCoordenacao,
            DiarioDeBordo,
            MensagemDecPou,
            NotaAbastecimento,
            TechnicalLogbook,
            Despesas,
            ServicosAeroportuarios,
            RegistroDePermanenciaDeAeronaves,
            EscalaDeTripulantes,
            ApresentacaoDeTripulantes,
            ConsultaDeTripulantes,
            Folhao,
            Relatorios,
            AproveitamentoDeCarga,
            AproveitamentoDeEtapasDeVoo,
            MovimentoDeAeronaves,
            OrigemDestino,
            PontualidadeRegularidadeDosVoos,
            RegistroDeManutencao,
            VoosPlanejados,
            Balanceamento,
            MovimentoDeTransito,
            CargaEmbarcada,
            VoosCPA,
            GenDec,
            Ferramentas,
            Documentos,
            LiberacaoParaApresentacaoDeTripulantes,
            ImportaViagens,
            ArquivoSafe,
            EnvioAmosDiarioBordo,
            Notam,
            AlterarSenha,
            VersaoAtual,
            Sair,
            Turmas,
            Apis,
            ApisManualMcl,
            ApisManualFcm
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>
        /// Maps each Menu name to the page its item opens. An empty string marks entries that open
        /// nothing through MenuItemClick, such as group headers and the items driven by a
        /// javascript: NavigateUrl. Paths are either app-relative (~/ASP/...) or bare .aspx file
        /// names.
        /// </summary>
        private NameValueCollection MenuUrl
        {
            get
            {
                NameValueCollection nvc;

                // The map is built the first time the property is read on a fresh request and
                // stored in ViewState. Later postbacks read back the collection saved by the
                // previous response instead of rebuilding it.
                if (this.ViewState["MenuUrl"] == null)
                {
                    nvc = new NameValueCollection();
                    nvc.Add(Menu.CoordenacaoDeVoos.ToString(), "");
                    nvc.Add(Menu.ConsultaCoordenacao.ToString(), "~/ASP/CoordenacaoGrafico.asp");
                    nvc.Add(Menu.DiarioDeBordo.ToString(), "DiarioBordo.aspx");
                    nvc.Add(Menu.MensagemDecPou.ToString(), "~/ASP/listagemmvt.asp");
                    nvc.Add(Menu.NotaAbastecimento.ToString(), "~/ASP/na_Consulta_nota.asp");
                    nvc.Add(Menu.TechnicalLogbook.ToString(), "~/ASP/mnt1_registro_mnt.asp");
                    nvc.Add(Menu.Despesas.ToString(), "~/ASP/desp_func_consultadespesas.asp");
                    nvc.Add(Menu.ServicosAeroportuarios.ToString(), "~/ASP/listagemservicoaerop.asp");
                    nvc.Add(Menu.RegistroDePermanenciaDeAeronaves.ToString(), "PermanenciaAeronaves.aspx");
                    nvc.Add(Menu.EscalaDeTripulantes.ToString(), "");
                    nvc.Add(Menu.ApresentacaoDeTripulantes.ToString(), "~/ASP/relatorioescalaapresentacao.asp");
                    nvc.Add(Menu.ConsultaDeTripulantes.ToString(), "~/ASP/Trip_Listagem.asp");
                    nvc.Add(Menu.Folhao.ToString(), "~/ASP/fol_consulta.asp");
                    nvc.Add(Menu.Relatorios.ToString(), "");
                    nvc.Add(Menu.AproveitamentoDeCarga.ToString(), "~/ASP/relatorioaproveitcargasconsult.asp");
                    nvc.Add(Menu.AproveitamentoDeEtapasDeVoo.ToString(), "~/ASP/relatorioaproveitvoosconsult.asp");
                    nvc.Add(Menu.MovimentoDeAeronaves.ToString(), "~/ASP/Rel_Movacft_Coordenacao.asp");
                    nvc.Add(Menu.OrigemDestino.ToString(), "~/ASP/relatoriomatrizpaxconsult.asp");
                    nvc.Add(Menu.PontualidadeRegularidadeDosVoos.ToString(), "~/ASP/relatoriopontualidadeconsult.asp");
                    nvc.Add(Menu.RegistroDeManutencao.ToString(), "~/ASP/Mnt_Registro_Relatorio.asp");
                    nvc.Add(Menu.VoosPlanejados.ToString(), "~/ASP/relatoriovoosplanejconsult.asp");
                    nvc.Add(Menu.Balanceamento.ToString(), "~/ASP/dispatchlistagem.asp");
                    nvc.Add(Menu.MovimentoDeTransito.ToString(), "~/ASP/listagemtransito.asp");
                    nvc.Add(Menu.CargaEmbarcada.ToString(), "CargaEmbarcada.aspx");
                    nvc.Add(Menu.VoosCPA.ToString(), "VoosCPA.aspx");
                    nvc.Add(Menu.GenDec.ToString(), "RelatorioGenDec.aspx");
                    nvc.Add(Menu.Ferramentas.ToString(), "");
                    nvc.Add(Menu.Documentos.ToString(), "Documentos.aspx");
                    nvc.Add(Menu.EnvioAmosDiarioBordo.ToString(), "EnvioAmosDiarioBordo.aspx");
                    nvc.Add(Menu.Notam.ToString(), "Notam.aspx");
                    nvc.Add(Menu.Turmas.ToString(), "turmas.aspx");
                    nvc.Add(Menu.LiberacaoParaApresentacaoDeTripulantes.ToString(), "LiberaApresentTrip.aspx");
                    nvc.Add(Menu.ArquivoSafe.ToString(), "ArquivoSafe.aspx");
                    nvc.Add(Menu.AlterarSenha.ToString(), "~/ASP/alterasenhafuncionarios.asp");
                    nvc.Add(Menu.VersaoAtual.ToString(), "");
                    nvc.Add(Menu.Sair.ToString(), "");

                    this.ViewState["MenuUrl"] = nvc;
                }
                else
                    nvc = (NameValueCollection)this.ViewState["MenuUrl"];

                return nvc;
            }
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Runs before Page_Load, so by the time CarregarMenu calls Session["member"].ToString()
        /// the value is known to be present.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Member, login and dominio must all be present and non-empty, and dominio must equal
            // "1" exactly. In each pair the null test comes first, and || short-circuits, so
            // ToString is never called on a missing session value.
            if ((this.Session["member"] == null) || (string.IsNullOrEmpty(this.Session["member"].ToString())) ||
                (this.Session["login"] == null) || (string.IsNullOrEmpty(this.Session["login"].ToString())) ||
                (this.Session["dominio"] == null) || (string.IsNullOrEmpty(this.Session["dominio"].ToString())) ||
                (this.Session["dominio"].ToString() != "1"))
            {
                // Response.Redirect(string) ends the response, so the rest of the page lifecycle
                // does not run for a rejected session.
                this.Response.Redirect(@"../ASP/Default.asp");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the response as no-cache, so browsers and proxies request the page again
            // instead of reusing a stored copy of this permission-dependent menu.
            this.Response.Cache.SetCacheability(HttpCacheability.NoCache);

            // The menu is built only on the first request. On postbacks the Menu control restores
            // its items from view state, so calling CarregarMenu again would append every item a
            // second time.
            if (!IsPostBack)
            {
                CarregarMenu();
            }
        }

        /// <summary>
        /// Resolves the clicked item's Value through MenuUrl, reduces the URL to its file name and
        /// chooses the navigation by the file extension.
        /// </summary>
        protected void mnuFuncionarios_MenuItemClick(object sender, MenuEventArgs e)
        {
            // For a group header the lookup yields "". Tracing that value through the steps below
            // leaves an empty extension, so neither branch navigates.
            string nomePagina = MenuUrl[e.Item.Value];
            // Keeps the text after the last '/'. For example, "~/ASP/listagemmvt.asp" has its last
            // '/' at index 5, which gives "listagemmvt.asp". With no '/' the index is -1 and
            // Substring(0) keeps the whole string, so "DiarioBordo.aspx" stays as it is.
            nomePagina = nomePagina.Substring(nomePagina.LastIndexOf('/') + 1);

            string extensao;

            // With a query string the extension stops just before '?'. For "a.asp?x=1", '.' is at
            // 1 and '?' at 5, so the length is 5 - 1 - 1 = 3 and the result is "asp". Without '?'
            // everything after the last '.' is taken. For "" the index is -1, the start becomes 0,
            // and the extension is "".
            if (nomePagina.IndexOf('?') > -1)
                extensao = nomePagina.Substring(nomePagina.LastIndexOf('.') + 1, nomePagina.IndexOf('?') - 1 - nomePagina.LastIndexOf('.'));
            else
                extensao = nomePagina.Substring(nomePagina.LastIndexOf('.') + 1);

            // The comparison is done in lower case, so ".ASP" and ".Aspx" match too. Classic ASP
            // pages are reached by Server.Transfer to the ASPX2ASP.aspx bridge, with the file name
            // as paginaDestino. For .aspx pages the relative file name is redirected against the
            // current request's folder.
            if (extensao.ToLower().Equals("asp"))
                this.Server.Transfer(@"~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=" + nomePagina);
            else if (extensao.ToLower().Equals("aspx"))
                this.Response.Redirect(nomePagina);
        }

        /// <summary>
        /// Raised while the menu is data-bound. Any item whose NavigateUrl does not start with
        /// "javascript:" (matched case-insensitively) has it cleared, so selecting that item posts
        /// back to MenuItemClick. The version and exit scripts keep their javascript: URLs.
        /// </summary>
        protected void mnuFuncionarios_MenuItemDataBound(object sender, MenuEventArgs e)
        {
            if (!e.Item.NavigateUrl.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                e.Item.NavigateUrl = string.Empty;
        }

        #endregion

        #region CARREGAR MENU

        /// <summary>
        /// Builds the whole menu tree. The four group headers are always added, even when none of
        /// their children pass. Each child is added only when its permission check passes, and Sair
        /// sits at the top level.
        /// </summary>
        private void CarregarMenu()
        {
            // Page_Init has already turned away sessions without a member, so this ToString runs
            // on a present value.
            string strMemberFunc = this.Session["member"].ToString();

            // TryParse overwrites the -1 starting value. A session value that is not numeric, such
            // as "abc", leaves decMember at 0, and every Permissao call below then receives 0.
            decimal decMember = decimal.MinusOne;
            decimal.TryParse(strMemberFunc, out decMember);

            //CRIA MENU COORDENAÇÃO DE VOOS //

            MenuItem miGrupoCoordenacaoVoos = new MenuItem("Coordenação de Voos");
            // A group header's Value maps to "" in MenuUrl, so clicking the header itself goes
            // nowhere.
            miGrupoCoordenacaoVoos.Value = Menu.CoordenacaoDeVoos.ToString();
            miGrupoCoordenacaoVoos.Text = "Coordenação de Voos";
            miGrupoCoordenacaoVoos.ToolTip = "Coordenação de Voos";

            // Two kinds of gate are used. Items checked with Equals("A") appear only for that
            // exact result. The seven checked with !Equals("") (I16, I14, I07, I18, I23, I24, I22)
            // appear for any non-empty result.
            if (objPermissaoBL.Permissao(decMember, "I11").Equals("A"))
            {
                MenuItem miConsultaCoordenacao = new MenuItem("Consulta Coordenação");
                miConsultaCoordenacao.Value = Menu.ConsultaCoordenacao.ToString();
                miConsultaCoordenacao.Text = "Consulta Coordenação";
                miConsultaCoordenacao.ToolTip = "Consulta Coordenação";
                miGrupoCoordenacaoVoos.ChildItems.Add(miConsultaCoordenacao);
            }

            if (objPermissaoBL.Permissao(decMember, "I09").Equals("A"))
            {
                MenuItem miDiarioDeBordo = new MenuItem("Diário de bordo");
                miDiarioDeBordo.Value = Menu.DiarioDeBordo.ToString();
                miDiarioDeBordo.Text = "Diário de bordo";
                miDiarioDeBordo.ToolTip = "Diário de bordo";
                miGrupoCoordenacaoVoos.ChildItems.Add(miDiarioDeBordo);
            }

            // The I06 code also gates Movimento de Trânsito under Relatórios, so the two items
            // appear or disappear together.
            if (objPermissaoBL.Permissao(decMember, "I06").Equals("A"))
            {
                MenuItem miMensagemDecPou = new MenuItem("Mensagem Dec. & Pou.");
                miMensagemDecPou.Value = Menu.MensagemDecPou.ToString();
                miMensagemDecPou.Text = "Mensagem Dec. & Pou.";
                miMensagemDecPou.ToolTip = "Mensagem Dec. & Pou.";
                miGrupoCoordenacaoVoos.ChildItems.Add(miMensagemDecPou);
            }

            if (objPermissaoBL.Permissao(decMember, "I10").Equals("A"))
            {
                MenuItem miNotaAbastecimento = new MenuItem("Nota Abastecimento");
                miNotaAbastecimento.Value = Menu.NotaAbastecimento.ToString();
                miNotaAbastecimento.Text = "Nota Abastecimento";
                miNotaAbastecimento.ToolTip = "Nota Abastecimento";
                miGrupoCoordenacaoVoos.ChildItems.Add(miNotaAbastecimento);
            }

            if (!objPermissaoBL.Permissao(decMember, "I16").Equals(""))
            {
                MenuItem miTechnicalLogbook = new MenuItem("Technical Logbook");
                miTechnicalLogbook.Value = Menu.TechnicalLogbook.ToString();
                miTechnicalLogbook.Text = "Technical Logbook";
                miTechnicalLogbook.ToolTip = "Technical Logbook";
                miGrupoCoordenacaoVoos.ChildItems.Add(miTechnicalLogbook);
            }

            if (objPermissaoBL.Permissao(decMember, "I15").Equals("A"))
            {
                MenuItem miDespesas = new MenuItem("Despesas");
                miDespesas.Value = Menu.Despesas.ToString();
                miDespesas.Text = "Despesas";
                miDespesas.ToolTip = "Despesas";
                miGrupoCoordenacaoVoos.ChildItems.Add(miDespesas);
            }

            if (objPermissaoBL.Permissao(decMember, "I17").Equals("A"))
            {
                MenuItem miServicosAeroportuarios = new MenuItem("Serviços Aeroportuários");
                miServicosAeroportuarios.Value = Menu.ServicosAeroportuarios.ToString();
                miServicosAeroportuarios.Text = "Serviços Aeroportuários";
                miServicosAeroportuarios.ToolTip = "Serviços Aeroportuários";
                miGrupoCoordenacaoVoos.ChildItems.Add(miServicosAeroportuarios);
            }

            if (objPermissaoBL.Permissao(decMember, "I20").Equals("A"))
            {
                MenuItem miRegistroDePermanenciaDeAeronaves = new MenuItem("Registro de Permanência de Aeronaves");
                miRegistroDePermanenciaDeAeronaves.Value = Menu.RegistroDePermanenciaDeAeronaves.ToString();
                miRegistroDePermanenciaDeAeronaves.Text = "Registro de Permanência de Aeronaves";
                miRegistroDePermanenciaDeAeronaves.ToolTip = "Registro de Permanência de Aeronaves";
                miGrupoCoordenacaoVoos.ChildItems.Add(miRegistroDePermanenciaDeAeronaves);
            }

            //CRIA MENU ESCALA DE TRIPULANTES //

            MenuItem miGrupoEscalaTripulantes = new MenuItem("Escala de Tripulantes");
            miGrupoEscalaTripulantes.Value = Menu.EscalaDeTripulantes.ToString();
            miGrupoEscalaTripulantes.Text = "Escala de Tripulantes";
            miGrupoEscalaTripulantes.ToolTip = "Escala de Tripulantes";

            // I08 is checked again for Liberação para Apresentação de Tripulantes and for Arquivo
            // SAFE under Ferramentas, so this one code controls all three items.
            if (objPermissaoBL.Permissao(decMember, "I08").Equals("A"))
            {
                MenuItem miApresentacaoDeTripulantes = new MenuItem("Apresentação de Tripulantes");
                miApresentacaoDeTripulantes.Value = Menu.ApresentacaoDeTripulantes.ToString();
                miApresentacaoDeTripulantes.Text = "Apresentação de Tripulantes";
                miApresentacaoDeTripulantes.ToolTip = "Apresentação de Tripulantes";
                miGrupoEscalaTripulantes.ChildItems.Add(miApresentacaoDeTripulantes);
            }

            if (!objPermissaoBL.Permissao(decMember, "I14").Equals(""))
            {
                MenuItem miConsultaDeTripulantes = new MenuItem("Consulta de Tripulantes");
                miConsultaDeTripulantes.Value = Menu.ConsultaDeTripulantes.ToString();
                miConsultaDeTripulantes.Text = "Consulta de Tripulantes";
                miConsultaDeTripulantes.ToolTip = "Consulta de Tripulantes";
                miGrupoEscalaTripulantes.ChildItems.Add(miConsultaDeTripulantes);
            }

            if (!objPermissaoBL.Permissao(decMember, "I07").Equals(""))
            {
                MenuItem miFolhao = new MenuItem("Folhão");
                miFolhao.Value = Menu.Folhao.ToString();
                miFolhao.Text = "Folhão";
                miFolhao.ToolTip = "Folhão";
                miGrupoEscalaTripulantes.ChildItems.Add(miFolhao);
            }

            //CRIA MENU RELATORIOS //

            MenuItem miGrupoRelatorios = new MenuItem("Relatórios");
            miGrupoRelatorios.Value = Menu.Relatorios.ToString();
            miGrupoRelatorios.Text = "Relatórios";
            miGrupoRelatorios.ToolTip = "Relatórios";

            if (objPermissaoBL.Permissao(decMember, "I05").Equals("A"))
            {
                MenuItem miAproveitamentoDeCarga = new MenuItem("Aproveitamento de Carga");
                miAproveitamentoDeCarga.Value = Menu.AproveitamentoDeCarga.ToString();
                miAproveitamentoDeCarga.Text = "Aproveitamento de Carga";
                miAproveitamentoDeCarga.ToolTip = "Aproveitamento de Carga";
                miGrupoRelatorios.ChildItems.Add(miAproveitamentoDeCarga);
            }

            if (objPermissaoBL.Permissao(decMember, "I01").Equals("A"))
            {
                MenuItem miAproveitamentoDeEtapasDeVoo = new MenuItem("Aproveitamento de Etapas de Voo");
                miAproveitamentoDeEtapasDeVoo.Value = Menu.AproveitamentoDeEtapasDeVoo.ToString();
                miAproveitamentoDeEtapasDeVoo.Text = "Aproveitamento de Etapas de Voo";
                miAproveitamentoDeEtapasDeVoo.ToolTip = "Aproveitamento de Etapas de Voo";
                miGrupoRelatorios.ChildItems.Add(miAproveitamentoDeEtapasDeVoo);
            }

            if (objPermissaoBL.Permissao(decMember, "I12").Equals("A"))
            {
                MenuItem miMovimentoDeAeronaves = new MenuItem("Movimento de Aeronaves");
                miMovimentoDeAeronaves.Value = Menu.MovimentoDeAeronaves.ToString();
                miMovimentoDeAeronaves.Text = "Movimento de Aeronaves";
                miMovimentoDeAeronaves.ToolTip = "Movimento de Aeronaves";
                miGrupoRelatorios.ChildItems.Add(miMovimentoDeAeronaves);
            }

            if (objPermissaoBL.Permissao(decMember, "I04").Equals("A"))
            {
                MenuItem miMatrizOrigemDestino = new MenuItem("Origem e Destino");
                miMatrizOrigemDestino.Value = Menu.OrigemDestino.ToString();
                miMatrizOrigemDestino.Text = "Origem e Destino";
                miMatrizOrigemDestino.ToolTip = "Origem e Destino";
                miGrupoRelatorios.ChildItems.Add(miMatrizOrigemDestino);
            }

            if (objPermissaoBL.Permissao(decMember, "I03").Equals("A"))
            {
                MenuItem miPontualidadeRegularidadeDosVoos = new MenuItem("Pontualidade e Regularidade dos Voos");
                miPontualidadeRegularidadeDosVoos.Value = Menu.PontualidadeRegularidadeDosVoos.ToString();
                miPontualidadeRegularidadeDosVoos.Text = "Pontualidade e Regularidade dos Voos";
                miPontualidadeRegularidadeDosVoos.ToolTip = "Pontualidade e Regularidade dos Voos";
                miGrupoRelatorios.ChildItems.Add(miPontualidadeRegularidadeDosVoos);
            }

            if (objPermissaoBL.Permissao(decMember, "I13").Equals("A"))
            {
                MenuItem miRegistroDeManutencao = new MenuItem("Registro de Manutenção");
                miRegistroDeManutencao.Value = Menu.RegistroDeManutencao.ToString();
                miRegistroDeManutencao.Text = "Registro de Manutenção";
                miRegistroDeManutencao.ToolTip = "Registro de Manutenção";
                miGrupoRelatorios.ChildItems.Add(miRegistroDeManutencao);
            }

            if (objPermissaoBL.Permissao(decMember, "I02").Equals("A"))
            {
                MenuItem miVoosPlanejados = new MenuItem("Voos Planejados");
                miVoosPlanejados.Value = Menu.VoosPlanejados.ToString();
                miVoosPlanejados.Text = "Voos Planejados";
                miVoosPlanejados.ToolTip = "Voos Planejados";
                miGrupoRelatorios.ChildItems.Add(miVoosPlanejados);
            }

            if (objPermissaoBL.Permissao(decMember, "I19").Equals("A"))
            {
                MenuItem miBalanceamento = new MenuItem("Balanceamento");
                miBalanceamento.Value = Menu.Balanceamento.ToString();
                miBalanceamento.Text = "Balanceamento";
                miBalanceamento.ToolTip = "Balanceamento";
                miGrupoRelatorios.ChildItems.Add(miBalanceamento);
            }

            if (objPermissaoBL.Permissao(decMember, "I06").Equals("A"))
            {
                MenuItem miMovimentoDeTransito = new MenuItem("Movimento de Trânsito");
                miMovimentoDeTransito.Value = Menu.MovimentoDeTransito.ToString();
                miMovimentoDeTransito.Text = "Movimento de Trânsito";
                miMovimentoDeTransito.ToolTip = "Movimento de Trânsito";
                miGrupoRelatorios.ChildItems.Add(miMovimentoDeTransito);
            }

            if (objPermissaoBL.Permissao(decMember, "I21").Equals("A"))
            {
                MenuItem miCargaEmbarcada = new MenuItem("Carga Embarcada");
                miCargaEmbarcada.Value = Menu.CargaEmbarcada.ToString();
                miCargaEmbarcada.Text = "Carga Embarcada";
                miCargaEmbarcada.ToolTip = "Carga Embarcada";
                miGrupoRelatorios.ChildItems.Add(miCargaEmbarcada);
            }

            if (objPermissaoBL.Permissao(decMember, "I25").Equals("A"))
            {
                MenuItem miVoosCPA = new MenuItem("Voos CPA");
                miVoosCPA.Value = Menu.VoosCPA.ToString();
                miVoosCPA.Text = "Voos CPA";
                miVoosCPA.ToolTip = "Voos CPA";
                miGrupoRelatorios.ChildItems.Add(miVoosCPA);
            }

            if (objPermissaoBL.Permissao(decMember, "I26").Equals("A"))
            {
                MenuItem miGenDec = new MenuItem("General Declaration");
                miGenDec.Value = Menu.GenDec.ToString();
                miGenDec.Text = "General Declaration";
                miGenDec.ToolTip = "General Declaration";
                miGrupoRelatorios.ChildItems.Add(miGenDec);
            }

            //CRIA MENU FERRAMENTAS //

            MenuItem miGrupoFerramentas = new MenuItem("Ferramentas");
            miGrupoFerramentas.Value = Menu.Ferramentas.ToString();
            miGrupoFerramentas.Text = "Ferramentas";
            miGrupoFerramentas.ToolTip = "Ferramentas";

            if (!objPermissaoBL.Permissao(decMember, "I18").Equals(""))
            {
                MenuItem miDocumentos = new MenuItem("Documentos");
                miDocumentos.Value = Menu.Documentos.ToString();
                miDocumentos.Text = "Documentos";
                miDocumentos.ToolTip = "Documentos";
                miGrupoFerramentas.ChildItems.Add(miDocumentos);
            }
            if (!objPermissaoBL.Permissao(decMember, "I23").Equals(""))
            {
                MenuItem miEnvioAmosDiarioBordo = new MenuItem("Amos - Diário de Bordo");
                miEnvioAmosDiarioBordo.Value = Menu.EnvioAmosDiarioBordo.ToString();
                miEnvioAmosDiarioBordo.Text = "Amos - Diário de Bordo";
                miEnvioAmosDiarioBordo.ToolTip = "Amos - Diário de Bordo";
                miGrupoFerramentas.ChildItems.Add(miEnvioAmosDiarioBordo);
            }
            if (!objPermissaoBL.Permissao(decMember, "I24").Equals(""))
            {
                MenuItem miNotam = new MenuItem("Notam");
                miNotam.Value = Menu.Notam.ToString();
                miNotam.Text = "Notam";
                miNotam.ToolTip = "Notam";
                miGrupoFerramentas.ChildItems.Add(miNotam);
            }

            if (!objPermissaoBL.Permissao(decMember, "I22").Equals(""))
            {
                MenuItem miTurmas = new MenuItem("Turmas");
                miTurmas.Value = Menu.Turmas.ToString();
                miTurmas.Text = "Turmas";
                miTurmas.ToolTip = "Turmas";
                miGrupoFerramentas.ChildItems.Add(miTurmas);
            }

            // This item and Arquivo SAFE are given a NavigateUrl naming the same page as their
            // MenuUrl entry. With a NavigateUrl set, the Menu renders the item as a link to that
            // page rather than as a postback.
            if (objPermissaoBL.Permissao(decMember, "I08").Equals("A"))
            {
                MenuItem miLiberacaoParaApresentacaoDeTripulantes = new MenuItem("Liberação para Apresentação de Tripulantes");
                miLiberacaoParaApresentacaoDeTripulantes.Value = Menu.LiberacaoParaApresentacaoDeTripulantes.ToString();
                miLiberacaoParaApresentacaoDeTripulantes.Text = "Liberação para Apresentação de Tripulantes";
                miLiberacaoParaApresentacaoDeTripulantes.ToolTip = "Liberação para Apresentação de Tripulantes";
                miLiberacaoParaApresentacaoDeTripulantes.NavigateUrl = "LiberaApresentTrip.aspx";
                miGrupoFerramentas.ChildItems.Add(miLiberacaoParaApresentacaoDeTripulantes);
            }

            if (objPermissaoBL.Permissao(decMember, "I08").Equals("A"))
            {
                // The constructor text "ArquivoSafe" is replaced by the Text assignment below, so
                // the menu shows "Arquivo SAFE".
                MenuItem miArquivoSafe = new MenuItem("ArquivoSafe");
                miArquivoSafe.Value = Menu.ArquivoSafe.ToString();
                miArquivoSafe.Text = "Arquivo SAFE";
                miArquivoSafe.ToolTip = "Arquivo SAFE";
                miArquivoSafe.NavigateUrl = "ArquivoSafe.aspx";
                miGrupoFerramentas.ChildItems.Add(miArquivoSafe);
            }

            // Alterar Senha has no permission check. It reaches the classic ASP password page
            // through MenuItemClick and the ASPX2ASP bridge.
            MenuItem miAlterarSenha = new MenuItem("Alterar Senha");
            miAlterarSenha.Value = Menu.AlterarSenha.ToString();
            miAlterarSenha.Text = "Alterar Senha";
            miAlterarSenha.ToolTip = "Alterar Senha";
            miGrupoFerramentas.ChildItems.Add(miAlterarSenha);

            MenuItem miVersaoAtual = new MenuItem("Versão Atual");
            miVersaoAtual.Value = Menu.AlterarSenha.ToString();
            miVersaoAtual.Text = "Versão Atual";
            miVersaoAtual.ToolTip = "Versão Atual";
            // Builds a javascript: URL that shows an alert containing the value of
            // Session["VERSAO"]. The doubled backslashes in the C# literal become \t and \n
            // escapes inside the JavaScript string, which the alert shows as a tab and line
            // breaks.
            miVersaoAtual.NavigateUrl = "javascript:alert('\\tOBVARIX\\n\\nSistema Integrado de Gestão de Linhas Aéreas\\n\\nVersão - " + this.Session["VERSAO"].ToString() + "\\n\\nRegistro no INPI sob o número: 085841');";
            miGrupoFerramentas.ChildItems.Add(miVersaoAtual);

            //EXIBE SAIR NO MENU //
            MenuItem miSair = new MenuItem("Sair");
            miSair.Value = Menu.Sair.ToString();
            miSair.Text = "Sair";
            miSair.ToolTip = "Sair";
            // The exit item asks for confirmation in the browser and loads the classic ASP logout
            // page only if the user accepts. Cancelling leaves the current page as it is.
            miSair.NavigateUrl = "javascript:var answer = confirm('Deseja sair do sistema?'); if (answer){window.location='../ASP/Logout_Funcionarios.asp'};";

            //ADICIONA ITENS NO MENU //

            mnuFuncionarios.Items.Add(miGrupoCoordenacaoVoos);
            // The groups appear in the menu in the order they are added here, and Sair comes last.
            mnuFuncionarios.Items.Add(miGrupoEscalaTripulantes);
            mnuFuncionarios.Items.Add(miGrupoRelatorios);
            mnuFuncionarios.Items.Add(miGrupoFerramentas);
            mnuFuncionarios.Items.Add(miSair);
        }

        #endregion
    }
}
