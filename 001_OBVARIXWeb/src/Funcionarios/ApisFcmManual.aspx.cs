/*
 * Page where staff enter a flight number, date, origin and destination and ask the OBVARIX API to
 * build an APIS FCM message. The click handler posts these fields as JSON to api/apisfcm/ and
 * reads the reply into ApisFcmSaida. It then does one of three things: shows the returned message
 * text in txtXml, shows the API's customer message as a browser alert, or sends the user to the
 * start page when the error text holds [ERR001]. The alert helpers build a JavaScript alert call
 * and register it to run when the page loads.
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
    public class ApisFcmManual : BasePage
    {
        protected Label lblTituloPagina;
        protected MultiView mvwPedidos;
        protected View vwConsulta;
        protected TextBox txtNumeroVoo;
        protected TextBox txtDataReferencia;
        protected TextBox txtOrigem;
        protected TextBox txtDestino;
        protected Button btnGerarFcm;
        protected RequiredFieldValidator rfvNumeroVoo;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected AjaxControlToolkit.MaskedEditExtender txtPeriodoDe_MaskedEditExtender;
        protected AjaxControlToolkit.CalendarExtender txtPeriodoDe_CalendarExtender;
        protected CompareValidator cvPeriodoDe;
        protected RequiredFieldValidator rfvPeriodoDe;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RequiredFieldValidator RequiredFieldValidator2;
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
                mvwPedidos.SetActiveView(vwConsulta);
                // Stored on the first load only; view state carries it across postbacks.
                ViewState["XML_FILED_ID"] = txtXml.ClientID;
            }
        }
        #endregion

        protected void btnGerarFcm_Click(object sender, EventArgs e)
        {
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest("api/apisfcm/", Method.POST);
            int numeroVoo = 0;
            // A non-numeric entry leaves numeroVoo at 0 instead of throwing, so the API receives
            // flight 0.
            Int32.TryParse(txtNumeroVoo.Text, out numeroVoo);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new
            {
                Chave = "<api-key>",
                NumeroVoo = numeroVoo,
                Origem = txtOrigem.Text,
                Destino = txtDestino.Text,
                DataVoo = DateTime.Parse(txtDataReferencia.Text).Date
            });

            // Data is null when the call fails or the reply cannot be read as ApisFcmSaida; the
            // next check reports that as the API being unreachable.
            var retorno = client.Execute<ApisFcmSaida>(request).Data;
            if (retorno == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                                "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }

            // Upper-casing makes the [ERR001] match case-insensitive; that code sends the user to
            // the start page instead of showing a message.
            if (retorno.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            // Any error text other than OK, in any letter case, is reported with the API's
            // customer message.
            if (retorno.ErrTexto.ToUpper() != "OK")
                MostrarMensagem(retorno.MensagemCliente);
            else
            {
                txtXml.Text = retorno.MensagemApis;
            }


        }

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Server.Transfer hands the request to the bridge page on the server, so the browser's
            // address does not change.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }

        #region Métodos

        /// <summary>
        /// Escapes single quotes so the text cannot close the JavaScript string early: Don't
        /// becomes alert('Don\'t');. It is registered under the key Mensagem, so only the first
        /// such alert per request is emitted.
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
        /// Joins the messages with an escaped newline inside one alert: ["a", "b"] gives
        /// alert('a\nb');. An empty list gives an empty alert.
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

        protected void btnVoltarAmosLista_Click1(object sender, EventArgs e)
        {
            mvwPedidos.SetActiveView(vwConsulta);
        }
    }

    /// <summary>
    /// Request shape for the FCM call: the fields the click handler sends, plus tokenWeb.
    /// </summary>
    public class ApisFcmFiltro
    {
        public string Chave { get; set; }
        public string tokenWeb { get; set; }
        public int NumeroVoo { get; set; }
        public DateTime DataVoo { get; set; }
        public string Origem { get; set; }
        public string Destino { get; set; }

    }

    /// <summary>
    /// Reply shape: ErrTexto carries OK or an error code, MensagemCliente the text for the user,
    /// and MensagemApis the message shown in txtXml.
    /// </summary>
    public class ApisFcmSaida
    {
        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }

        public string MensagemApis { get; set; }

    }
}
