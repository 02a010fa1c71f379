/*
 * Shows the crew of one flight leg. The page reads the flight and leg identifiers from the query
 * string, posts them with the session member to the api/programacaotrip/ endpoint and binds the
 * returned ProgramacaoTrip rows to a repeater. The reply is handled in a fixed order: no reply
 * shows a generic alert, an ErrTexto containing [ERR001] sends the user to the default page, any
 * other ErrTexto than OK shows the server's client message, and only OK binds the list. The Escala
 * and Avisado types describe day-by-day schedule replies with per-day hour buckets.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.Web.Base;
using System.Text;
using RestSharp;
using Newtonsoft.Json;
using AjaxControlToolkit;

namespace OBVARIX.Web.Tripulantes
{
    #region DTOs usados neste módulo (não há expediente para consumir operador na API)...

    public class EscalaEntrada
    {
        public string Chave { get; set; }
        public int seqtripulante { get; set; }
        public string tokenWeb { get; set; }
    }

    public class EscalaDTO
    {
        public int Dia { get; set; }
        public DateTime Data { get; set; }

        /// <summary>
        /// Year, month and day are read from Data, so they always agree with it; for a Data on day
        /// 5 of month 3 they give 3 and 5.
        /// </summary>
        public int DataAno { get { return this.Data.Year; } }
        public int DataMes { get { return this.Data.Month; } }
        public int DataDia { get { return this.Data.Day; } }

        public int SeqJornada { get; set; }
        public string DiaSemana { get; set; }
        public string Estado { get; set; }
        public string Programacao { get; set; }
        public string ProgramacaoAux { get; set; }

        /// <summary>
        /// Always day, month, four-digit year, with the slash replaced by the current culture's
        /// date separator.
        /// </summary>
        public string DataFormatada { get { return this.Data.ToString("dd/MM/yyyy"); } }

        public string TipoAgrupamento { get; set; }

        public string Apresentacao { get; set; }
        public string Corte { get; set; }
        public string Etapas { get; set; }

        public double Diurna { get; set; }
        public double Noturna { get; set; }
        public double EspecialDiurna { get; set; }
        public double EspecialNoturna { get; set; }

        /// <summary>
        /// Sum of the four hour buckets; for Diurna 1.5, Noturna 2.25, EspecialDiurna 0 and
        /// EspecialNoturna 0.25 it is 4.0.
        /// </summary>
        public double Total { get { return this.Diurna + this.Noturna + this.EspecialDiurna + this.EspecialNoturna; } }

        /// <summary>
        /// Each formatted property shows a whole number when TipoAgrupamento, trimmed and
        /// upper-cased, is KM, and two decimals otherwise, so 7.25 shows as 7 for KM and 7.25, with
        /// the culture's decimal separator, for any other grouping. TipoAgrupamento must be
        /// non-null before any of these is read, because Trim is called on it.
        /// </summary>
        public string DiurnaFormatada
        {
            get { return this.TipoAgrupamento.Trim().ToUpper() == "KM" ? this.Diurna.ToString("0") : this.Diurna.ToString("0.00"); }
        }
        public string NoturnaFormatada
        {
            get { return this.TipoAgrupamento.Trim().ToUpper() == "KM" ? this.Noturna.ToString("0") : this.Noturna.ToString("0.00"); }
        }
        public string EspecialDiurnaFormatada
        {
            get { return this.TipoAgrupamento.Trim().ToUpper() == "KM" ? this.EspecialDiurna.ToString("0") : this.EspecialDiurna.ToString("0.00"); }
        }
        public string EspecialNoturnaFormatada
        {
            get { return this.TipoAgrupamento.Trim().ToUpper() == "KM" ? this.EspecialNoturna.ToString("0") : this.EspecialNoturna.ToString("0.00"); }
        }
        /// <summary>
        /// Same KM rule applied to Total, so the example sum of 4.0 prints as 4 or 4.00.
        /// </summary>
        public string TotalFormatado
        {
            get { return this.TipoAgrupamento.Trim().ToUpper() == "KM" ? this.Total.ToString("0") : this.Total.ToString("0.00"); }
        }
    }

    public class EscalaSaida
    {
        /// <summary>
        /// Starts with an empty list so a newly built reply never has a null Escalas.
        /// </summary>
        public EscalaSaida()
        {
            this.Escalas = new List<EscalaDTO>();
        }
        public List<EscalaDTO> Escalas { get; set; }

        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }
        public string Observacoes { get; set; }
        public string TipoAgrupamento { get; set; }
    }


    public class AvisadoSaida
    {
        public string DtHrAvisado { get; set; }
        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }
    }
    #endregion

    public class EscalaTripulante : BasePage
    {
        protected Label lblSubtitulo;
        protected Label Label1;
        protected Label lblVoo;
        protected Repeater rptProgramacao;
        protected ToolkitScriptManager ToolKitScriptManager;

        /// <summary>
        /// Runs only on the first request, so postbacks do not call the API again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Flight number, origin and destination come straight from the query string and
                // are HTML-encoded so they render as text, giving for example 1234 [AAA - BBB].
                this.lblVoo.Text = string.Format("{0} [{1} - {2}]", HttpUtility.HtmlEncode(Request.QueryString["voo"]), HttpUtility.HtmlEncode(Request.QueryString["origem"]), HttpUtility.HtmlEncode(Request.QueryString["destino"]));

                // Int32.Parse throws if seqVooDiaEsc or seqTrecho is missing or not numeric, so
                // the page needs both.
                CarregarTripulacao(Int32.Parse(Request.QueryString["seqVooDiaEsc"]), Int32.Parse(Request.QueryString["seqTrecho"]));
            }
        }

        private void CarregarTripulacao(int seqVooDiaEsc, int seqTrecho)
        {
            // The API base address is read from the ServidorObvarixApi app setting on each call.
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);

            var request = new RestRequest("api/programacaotrip/", Method.POST);
            request.RequestFormat = DataFormat.Json;

            // The body is sent as JSON; Convert.ToInt32 turns an absent session member into 0.
            request.AddBody(new { seqTripulante = Convert.ToInt32(Session["member"]), tokenWeb = "YOUR_API_TOKEN", seqVooDiaEsc = seqVooDiaEsc, seqTrecho = seqTrecho });

            ProgramacaoTripSaida apiRetorno = null;
            // Data is null when the call fails or the reply cannot be read as
            // ProgramacaoTripSaida, which the next check handles.
            apiRetorno = client.Execute<ProgramacaoTripSaida>(request).Data;

            if (apiRetorno == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                        "Se o erro persistir entre em contato com o seu suporte técnico.");

                return;
            }

            // This test must come before the OK test, otherwise the [ERR001] code would surface as
            // an alert instead of a redirect; upper-casing makes the match case-insensitive.
            if (apiRetorno.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                // Response.Redirect ends the response, so nothing after it runs on this path.
                Response.Redirect("~/default.aspx");
                return;
            }
            if (apiRetorno.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(apiRetorno.MensagemCliente);
                return;
            }

            List<ProgramacaoTrip> listProgramacao = apiRetorno.ProgramacaoTrip;

            this.rptProgramacao.DataSource = listProgramacao;
            rptProgramacao.DataBind();
        }

        /// <summary>
        /// Builds an alert call with single quotes backslash-escaped so the message cannot close
        /// the JavaScript string early; it is registered under the key Mensagem, so a second call
        /// in the same request is ignored.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder strMensagem = new StringBuilder();

            strMensagem.Append("alert('");
            strMensagem.Append(mensagem.Replace("'", "\\'"));
            strMensagem.Append("');");

            ClientScript.RegisterStartupScript(GetType(), "Mensagem", strMensagem.ToString(), true);
        }
    }
}
