/*
 * Serves as the master page for the crew pages. Page_Init stops any request whose session lacks a
 * non-empty member, login or dominio, or whose dominio is not "2", and sends it to the legacy ASP
 * login. It then sends the user to DocumentosTripulantes.aspx while DocumentosBL reports pending
 * mandatory documents, except on that page itself. Page_Load turns off response caching, and on
 * the first request it sets which menu blocks are visible from appSettings flags.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OBVARIX.BL;

namespace OBVARIX.Web.Tripulantes
{
    public partial class Tripulantes : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Used by Page_Init to check for pending mandatory documents on every request to a crew
        /// page.
        /// </summary>
        DocumentosBL objDocumentosBL = new DocumentosBL();

        /// <summary>
        /// The enum names, through ToString, are the keys of MenuUrl.
        /// </summary>
        private enum Menu
        {
            Escala,
            EscalaPublicada,
            EscalaEmExecução_Ativa,
            Diaria,
            BaseadaNaEscalaPublicada,
            BaseadaNaEscalaExecutada,
            PedidoDeFolga,
            RelatorioPagamentoTripulantes,
            RelatorioPagamentoTripulantesKmExecutado,
            RelatorioPagamentoTripulantesKmPublicada,
            RelatorioPagamentoTripulantesHrExecutado,
            RelatorioPagamentoTripulantesHrPublicada,
            Ferramentas,
            BibliotecaEletronica,
            RelatorioDePrevencao,
            ContatoComOperacoes,
            ContatoComOperacoesVisualizacaoDosRelatos,
            DesempenhoFuncionalConsultarElogios,
            DocumentosParaTripulacao,
            AvaliacaoDeDesempenho,
            SolicitacaoPasse,
            CadastroPessoal,
            RelatorioHorasVooMensais,
            AlterarSenha,
            VersaoAtual,
            Sair
        }

        private NameValueCollection MenuUrl
        {
            // The collection is built on the first read and cached in ViewState, so later
            // postbacks return the stored copy. Entries with an empty URL are also present, and
            // asking for a name that was never added, such as RelatorioPagamentoTripulantes,
            // returns null.
            get
            {
                if (ViewState["MenuUrl"] == null)
                {
                    // objeto que vai armazenar os pares chave=valor
                    NameValueCollection nvcMenuUrl = new NameValueCollection();

                    // incluindo os pares
                    nvcMenuUrl.Add(Menu.Escala.ToString(), "");
                    // The same page serves two entries, which differ only in the flgestado query
                    // value. URLs starting with "~/" are relative to the application root; the
                    // others are relative to this folder.
                    nvcMenuUrl.Add(Menu.EscalaPublicada.ToString(), "Escala.aspx?flgestado=P");
                    nvcMenuUrl.Add(Menu.EscalaEmExecução_Ativa.ToString(), "Escala.aspx?flgestado=E");
                    nvcMenuUrl.Add(Menu.Diaria.ToString(), "");
                    nvcMenuUrl.Add(Menu.BaseadaNaEscalaPublicada.ToString(), "Diaria.aspx?flgestado=P");
                    nvcMenuUrl.Add(Menu.BaseadaNaEscalaExecutada.ToString(), "Diaria.aspx?flgestado=E");
                    nvcMenuUrl.Add(Menu.PedidoDeFolga.ToString(), "PedidoFolga.aspx");
                    nvcMenuUrl.Add(Menu.Ferramentas.ToString(), "");
                    nvcMenuUrl.Add(Menu.BibliotecaEletronica.ToString(), "~/ASP/wbj_Biblioteca.asp");
                    nvcMenuUrl.Add(Menu.RelatorioDePrevencao.ToString(), "~/ASP/wbj_relperigo_chamada.asp");
                    nvcMenuUrl.Add(Menu.ContatoComOperacoes.ToString(), "~/ASP/wbj_contatooperacoes.asp");
                    nvcMenuUrl.Add(Menu.ContatoComOperacoesVisualizacaoDosRelatos.ToString(), "~/ASP/wbj_contatoopvisualrelatos.asp");
                    nvcMenuUrl.Add(Menu.DesempenhoFuncionalConsultarElogios.ToString(), "~/ASP/wbj_desempfuncconsultelogios.asp");
                    nvcMenuUrl.Add(Menu.DocumentosParaTripulacao.ToString(), "DocumentosTripulantes.aspx");
                    nvcMenuUrl.Add(Menu.AvaliacaoDeDesempenho.ToString(), "~/ASP/avaliacaodesempenho.asp");
                    nvcMenuUrl.Add(Menu.SolicitacaoPasse.ToString(), "SolicitacaoPasse.aspx");
                    nvcMenuUrl.Add(Menu.CadastroPessoal.ToString(), "CadastroPessoal.aspx");
                    nvcMenuUrl.Add(Menu.RelatorioHorasVooMensais.ToString(), "RelatorioHorasVooMensais.aspx");
                    nvcMenuUrl.Add(Menu.AlterarSenha.ToString(), "~/ASP/alterasenhatripulantes.asp");
                    nvcMenuUrl.Add(Menu.VersaoAtual.ToString(), "");
                    nvcMenuUrl.Add(Menu.Sair.ToString(), "");

                    // NameValueCollection is serializable, which is what lets ViewState persist it
                    // across postbacks.
                    ViewState["MenuUrl"] = nvcMenuUrl;
                }
                else
                {
                    return (NameValueCollection)ViewState["MenuUrl"];
                }

                return (NameValueCollection)ViewState["MenuUrl"];
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Any missing or empty value fails the check. A dominio other than exactly "2", for
            // example "1", also leads to the redirect.
            if (Session["member"] == null 
                || string.IsNullOrEmpty(Session["member"].ToString())
                || Session["login"] == null
                || string.IsNullOrEmpty(Session["login"].ToString())
                || Session["dominio"] == null
                || string.IsNullOrEmpty(Session["dominio"].ToString())
                || Session["dominio"].ToString() != "2")
            {
                // Response.Redirect ends the request here, so the document check below is skipped
                // for unauthenticated requests.
                Response.Redirect("../ASP/Default.asp");
            }

            // The path is upper-cased so the comparison ignores case. Leaving out the documents
            // page stops the pending-documents redirect from looping back to itself.
            if (Page.AppRelativeVirtualPath.ToUpper() != "~/TRIPULANTES/DOCUMENTOSTRIPULANTES.ASPX")
            {
                int seqTripulante = Convert.ToInt32(Session["member"]);
                int dominio = Convert.ToInt32(Session["dominio"]);
                // The relative URL resolves inside the current Tripulantes folder.
                if (objDocumentosBL.VerificarDocObrigatorioPendente(seqTripulante, dominio)) Response.Redirect("DocumentosTripulantes.aspx");
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no caching, browsers ask the server again on every visit instead of showing a
            // stored copy, so the session checks always run.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            if (!IsPostBack)
            {
                // Visibility set here persists through ViewState, so postbacks do not need to
                // recompute it.
                ConfiguraMenu();                
            }
        }

        private void ConfiguraMenu()
        {
            String NomeEmpresa = Session["Empresa"].ToString();
            String Numregistro = Session["member"].ToString();
            String Codcargo = Session["codcargo"].ToString();

            // Only the exact value "S" shows these blocks; a missing key or any other value hides
            // them.
            if (System.Configuration.ConfigurationManager.AppSettings["ExibirEscalaPublicada"] != null && System.Configuration.ConfigurationManager.AppSettings["ExibirEscalaPublicada"].ToString() == "S")
            {
                divEscalaPublicada.Visible = true;
                divDiariaPublicada.Visible = true;
            }
            else
            {
                divEscalaPublicada.Visible = false;
                divDiariaPublicada.Visible = false;
            }

            if (System.Configuration.ConfigurationManager.AppSettings["ExibirConferenciaEscala"] != null && System.Configuration.ConfigurationManager.AppSettings["ExibirConferenciaEscala"].ToString() == "S")
            {
                divControle.Visible = true;
            }
            else
            {
                divControle.Visible = false;
            }

            // The same ExibirEscalaPublicada flag also controls the published km and hour report
            // entries.
            if (System.Configuration.ConfigurationManager.AppSettings["ExibirEscalaPublicada"] != null && System.Configuration.ConfigurationManager.AppSettings["ExibirEscalaPublicada"].ToString() == "S")
            {
                divControleKmPublicada.Visible = true;
                divControleHrPublicada.Visible = true;
            }
            else
            {
                divControleKmPublicada.Visible = false;
                divControleHrPublicada.Visible = false;
            }

            // This block runs last, so it decides divControleKmPublicada. For example, with
            // ExibirEscalaPublicada "S" and ExibirQuilometragem "N", the km-published entry is
            // hidden while the hour-published entry stays visible. divControleHrExecutada is not
            // set here and keeps the visibility from its markup.
            if (System.Configuration.ConfigurationManager.AppSettings["ExibirQuilometragem"] != null && System.Configuration.ConfigurationManager.AppSettings["ExibirQuilometragem"].ToString() == "S")
            {
                divControleKmPublicada.Visible = true;
                divControleKmExecutada.Visible = true;
            }
            else
            {
                divControleKmPublicada.Visible = false;
                divControleKmExecutada.Visible = false;
            }
        }
    }
}
