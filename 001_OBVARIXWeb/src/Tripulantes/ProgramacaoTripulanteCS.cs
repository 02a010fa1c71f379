/*
 * Shows one crew member's programming for a work period. On first load the page reads a jornada
 * number and a year, month and day from the query string. It posts the member and jornada to the
 * api/programacao/ endpoint and binds the returned ProgramacaoDTO rows to a repeater; the date
 * only feeds the translated subtitle. The reply types here also include ProgramacaoTripSaida and
 * ProgramacaoTrip, the crew-list shapes bound by the flight crew page, and ProgramacaoTripEntrada,
 * which mirrors that request's fields.
 */
using RestSharp;
using OBVARIX.Web.Base;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace OBVARIX.Web.Tripulantes
{

#region DTOs usados neste módulo (não há expediente para consumir operador na API)...

    /// <summary>
    /// Every field is a string, so times and sequence numbers reach the repeater exactly as the API
    /// formatted them.
    /// </summary>
    public class ProgramacaoDTO
    {
        public string FlgTipo { get; set; }
        public string SeqVooDiaEsc { get; set; }
        public string SeqTrecho { get; set; }
        public string DescrProgr { get; set; }
        public string Local { get; set; }
        public string Horario { get; set; }
        public string Aeronave { get; set; }
        public string Observacao { get; set; }

        public string Voo { get; set; }
        public string Empresa { get; set; }
        public string Origem { get; set; }
        public string Destino { get; set; }
        public string PartidaEst { get; set; }
        public string Funcao { get; set; }
        public string Inicio { get; set; }
        public string Fim { get; set; }

        public string Atividade { get; set; }
        public string Localidade { get; set; }
    }

    public class ProgramacaoSaida
    {
        /// <summary>
        /// Starts with an empty list so a new instance never has a null Programacao.
        /// </summary>
        public ProgramacaoSaida()
        {
            this.Programacao = new List<ProgramacaoDTO>();
        }

        public List<ProgramacaoDTO> Programacao{ get; set; }

        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }
    }

    public class ProgramacaoTripSaida
    {
        /// <summary>
        /// Starts with an empty list so a new instance never has a null ProgramacaoTrip.
        /// </summary>
        public ProgramacaoTripSaida()
        {
            this.ProgramacaoTrip = new List<ProgramacaoTrip>();
        }

        public List<ProgramacaoTrip> ProgramacaoTrip { get; set; }

        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }
    }

    public class ProgramacaoTrip
    {
        public string Tripulante { get; set; }
        public string Jornada { get; set; }
        public string Horario { get; set; }
        public string Funcao { get; set; }
        public string CodCargo { get; set; }
    }

    public class ProgramacaoTripEntrada
    {
        public string Chave { get; set; }
        public string tokenWeb { get; set; }
        public int SeqTripulante { get; set; }
        public int SeqVooDiaEsc { get; set; }
        public int SeqTrecho { get; set; }
    }
    
#endregion DTOs usados neste módulo (não há expediente para consumir operador na API)...

    public class ProgramacaoTripulante : BasePage
    {
        protected Label lblSubtitulo;
        protected Label Label1;
        protected Label lblTripulante;
        protected Repeater rptProgramacao;
        protected ToolkitScriptManager ToolKitScriptManager;

        #region Page_Load...

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // ToString throws if the login entry is missing from the session.
                this.lblTripulante.Text = Session["login"].ToString();

                // Int32.Parse throws for a missing or non-numeric Ano, Mes or Dia, and the
                // DateTime constructor throws for impossible dates such as day 31 of month 2.
                DateTime data = new DateTime(Int32.Parse(Request.QueryString["Ano"]), Int32.Parse(Request.QueryString["Mes"]), Int32.Parse(Request.QueryString["Dia"]));

                // The jornada is parsed the same way, so a non-numeric value stops the page before
                // any API call.
                CarregarProgramacao(Int32.Parse(Request.QueryString["jornada"]), data);

                // The translation under ProgramacaoTripulante_Subtitulo is used as a format
                // string, with the date as dd/MM/yyyy in {0}.
                this.lblSubtitulo.Text = string.Format(ObterTraducao("ProgramacaoTripulante_Subtitulo"), data.ToString("dd/MM/yyyy"));
            }
        }

        #endregion

        #region Métodos...

        /// <summary>
        /// Carrega o grid de programação das informações solicitadas.
        /// </summary>
        private void CarregarProgramacao(int seqJornada, DateTime data)
        {
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);

            var request = new RestRequest("api/programacao/", Method.POST);
            request.RequestFormat = DataFormat.Json;
            // Only the member, the web token and SeqJornada are sent; the member comes from the
            // session through Convert.ToInt32, so an absent value becomes 0.
            request.AddBody(new { seqTripulante = Convert.ToInt32(Session["member"]), tokenWeb = "YOUR_API_TOKEN", SeqJornada = seqJornada});
            
            ProgramacaoSaida apiRetorno = null;
            // Data is null when the call fails or the reply cannot be read as ProgramacaoSaida.
            apiRetorno = client.Execute<ProgramacaoSaida>(request).Data;

            if (apiRetorno == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                        "Se o erro persistir entre em contato com o seu suporte técnico.");

                return;
            }

            // The [ERR001] check must precede the OK check; reversed, that code would appear as an
            // alert instead of sending the user to the default page.
            if (apiRetorno.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            if (apiRetorno.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(apiRetorno.MensagemCliente);
                return;
            }

            List<ProgramacaoDTO> listJornada = apiRetorno.Programacao;

            this.rptProgramacao.DataSource = listJornada;
            rptProgramacao.DataBind();
        }

        /// <summary>
        /// Escapes single quotes so the message stays inside the alert string, and registers it
        /// under the key Mensagem, which allows one alert per request.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder strMensagem = new StringBuilder();

            strMensagem.Append("alert('");
            strMensagem.Append(mensagem.Replace("'", "\\'"));
            strMensagem.Append("');");

            ClientScript.RegisterStartupScript(GetType(), "Mensagem", strMensagem.ToString(), true);
        }
        #endregion
    }
}
