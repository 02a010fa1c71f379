/*
 * Page that asks the OBVARIX API to build an APIS MCL message for one crew member. On first load
 * it fills the country list from DocumentosBL and the type list with three fixed codes. On submit
 * it looks up the crew member by the text in txtNomeGuerra and stops with an alert if none is
 * found. Otherwise it posts the crew sequence, country, type and reference date to api/apismcl/.
 * The reply is handled as on the FCM page: message text goes into txtXml, errors become an alert,
 * and [ERR001] redirects to the start page.
 */
using RestSharp;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using OBVARIX.Web.Base;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Funcionarios
{
    public class ApisMclManual : BasePage
    {
        protected Label lblTituloPagina;
        protected MultiView mvwPedidos;
        protected View vwConsulta;
        protected TextBox txtNomeGuerra;
        protected TextBox txtDataReferencia;
        protected DropDownList ddlPais;
        protected DropDownList ddlTipo;
        protected Button btnGerarMcl;
        protected AjaxControlToolkit.MaskedEditExtender txtPeriodoDe_MaskedEditExtender;
        protected AjaxControlToolkit.CalendarExtender txtPeriodoDe_CalendarExtender;
        protected CompareValidator cvPeriodoDe;
        protected RequiredFieldValidator rfvPeriodoDe;
        protected RequiredFieldValidator rfvPais;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Panel Panel1;
        protected TextBox txtXml;
        protected ValidationSummary vsPedidos;
        protected AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;

        private PedidosFolgaBL objPedidoFolgaBL = new PedidosFolgaBL();

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Lists are filled only on first load; on postbacks their items and selection come
                // back from view state.
                CarregarDdls();
                mvwPedidos.SetActiveView(vwConsulta);
                ViewState["XML_FILED_ID"] = txtXml.ClientID;
            }
        }

        /// <summary>
        /// Binds countries by nomepais and codpais, then puts a blank entry first, so no country is
        /// chosen until the user picks one.
        /// </summary>
        private void CarregarDdls()
        {
            var objBL = new DocumentosBL();
            ddlPais.DataTextField = "nomepais";
            ddlPais.DataValueField = "codpais";
            ddlPais.DataSource = objBL.SelectPaisAll();
            ddlPais.DataBind();
            // Inserted after DataBind, because binding replaces the item list and would drop an
            // entry added earlier.
            ddlPais.Items.Insert(0, new ListItem("", ""));

            // Each insert goes to index 0, so the final order is the reverse of the insert order:
            // blank, Alteração (I), Exclusão (H), Inclusão (G).
            ddlTipo.Items.Insert(0, new ListItem("Inclusão", "G"));
            ddlTipo.Items.Insert(0, new ListItem("Exclusão", "H"));
            ddlTipo.Items.Insert(0, new ListItem("Alteração", "I"));
            ddlTipo.Items.Insert(0, new ListItem("", ""));
            // Inclusão (G) starts selected even though the blank entry is listed first.
            ddlTipo.Items.FindByValue("G").Selected = true;
        }
        #endregion

        protected void btnGerarMcl_Click(object sender, EventArgs e)
        {
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest("api/apismcl/", Method.POST);
            var objBL = new DocumentosBL();

            // A null result ends the click with an alert, and no API call is made.
            sig_tripulante tripulante = objBL.ObterTripulante(txtNomeGuerra.Text);
            if (tripulante == null)
            {
                MostrarMensagem("Tripulante não localizado.");
                return;
            }
            var seqTrip = tripulante.seqtripulante;
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new
            {
                seqtripulante = seqTrip,
                Chave = "<api-key>",
                Pais = ddlPais.SelectedValue,
                Tipo = ddlTipo.SelectedValue,
                DatRef = DateTime.Parse(txtDataReferencia.Text)
            });

            // Null Data means the call failed or the reply could not be read as ApisMclSaida.
            var retorno = client.Execute<ApisMclSaida>(request).Data;
            if (retorno == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                                "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }

            // [ERR001] in any letter case sends the user to the start page; other non-OK text is
            // shown as an alert.
            if (retorno.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            if (retorno.ErrTexto.ToUpper() != "OK")
                MostrarMensagem(retorno.MensagemCliente);
            else
            {
                txtXml.Text = retorno.MensagemApis;
            }


        }

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }

        #region Métodos

        /// <summary>
        /// Escapes single quotes so the text stays one JavaScript string; the key Mensagem allows
        /// one such alert per request.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder mostrarMsg = new StringBuilder();
            mostrarMsg.Append("alert('");
            mostrarMsg.Append(mensagem.Replace("'", @"\'"));
            mostrarMsg.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", mostrarMsg.ToString(), true);
        }

        /// <summary>
        /// Lines are joined with an escaped newline, so three errors show as three lines in one
        /// alert.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder mostrarMsg = new StringBuilder();
            mostrarMsg.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    mostrarMsg.Append("\\n");
                }
                mostrarMsg.Append(erros[i].Replace("'", @"\'"));
            }
            mostrarMsg.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "ErroUpdate", mostrarMsg.ToString(), true);
        }


        #endregion

        /// <summary>
        /// Returns to the query view, the only view this page switches to.
        /// </summary>
        protected void btnVoltarAmosLista_Click1(object sender, EventArgs e)
        {
            mvwPedidos.SetActiveView(vwConsulta);
        }
    }

    /// <summary>
    /// Request shape with the key, a tokenWeb and the crew sequence; the click handler sends an
    /// anonymous object with more fields instead.
    /// </summary>
    public class ApisMclFiltro
    {
        public string Chave { get; set; }
        public string tokenWeb { get; set; }

        public int seqtripulante { get; set; }

    }

    /// <summary>
    /// Reply read after the MCL call; MensagemApis fills txtXml when ErrTexto is OK.
    /// </summary>
    public class ApisMclSaida
    {
        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }

        public string MensagemApis { get; set; }

    }
}
