/*
 * Shows a crew member's flight and activity hours for a date range, split into day and night, by
 * asking a remote API. Page_Load gates published data behind an app setting and sets the subtitle.
 * btnPesquisar_Click validates the range, posts it with the member's session id and binds the
 * returned stages, activity summaries, ground-time row and totals. The totals are kept in Session
 * and read back by the ObterTotal* methods, so those return values only after a search that
 * returned stages.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.Web.Base;
using RestSharp;
using System.Text;

using OBVARIX.BL;
using OBVARIX.DTO;


namespace OBVARIX.Web.Tripulantes
{
    public partial class PagamentoHr : OBVARIX.Web.Base.BasePage
    {
        /// Carrega a página de Pagamento de Horas noturnas do Tripulante
        protected void Page_Load(object sender, EventArgs e)
        {
            var tipo = Request.QueryString["tipo"].ToString();

            var empresa = int.Parse(Session["Empresa"].ToString());

            // Type "P" is allowed only when the ExibirEscalaPublicada setting is exactly "S";
            // otherwise the user is redirected.
            if (tipo == "P" && (ConfigurationManager.AppSettings["ExibirEscalaPublicada"] == null ||
                ConfigurationManager.AppSettings["ExibirEscalaPublicada"].ToString() != "S"))
            {
                Response.Redirect("../Default.aspx");
            }

            if (!this.Page.IsPostBack)
            {
                lblTripulante.Text = Session["login"].ToString();

                // "E" after trimming and upper-casing gets the executed label; any other value
                // gets the published one.
                if (Request.QueryString["tipo"].ToString().ToUpper().Trim() == "E")
                {
                    this.lblSubtitulo.Text += " " + ObterTraducao("Controle_Executada");
                }
                else
                {
                    this.lblSubtitulo.Text += " " + ObterTraducao("Controle_Publicada");
                }
            }
        }

        private void MostrarMensagem(String mensagem)
        {
            StringBuilder lsb = new StringBuilder();
            lsb.Append("alert('");
            // Single quotes are escaped so the message stays inside the JavaScript string, e.g.
            // "it's" becomes 'it\'s'.
            lsb.Append(mensagem.Replace("'", "\\'"));
            lsb.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", lsb.ToString(), true);
        }

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // A start date after the end date is rejected before any API call.
            if (DateTime.Parse(this.txtDataInicio.Text) > DateTime.Parse(txtDataFim.Text))
            {
                this.MostrarMensagem("Data início não pode ser maior do que data fim.");
                return;
            }

            // Ranges over 60 days are rejected; e.g. 1 January to 2 March in a non-leap year is
            // exactly 60 days and passes, while 3 March fails.
            if ((DateTime.Parse(this.txtDataFim.Text) - DateTime.Parse(txtDataInicio.Text)).TotalDays > 60)
            {
                this.MostrarMensagem("Diferença entre datas não pode ser superior a 60 dias.");
                return;
            }

            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);

            var request = new RestRequest("api/PagamentoTripHr/", Method.POST);
            request.RequestFormat = DataFormat.Json;

            // Dates are sent as yyyy-MM-dd, the member id comes from Session["member"] and the
            // "tipo" query value is forwarded as FlgEstado.
            request.AddBody(
                new
                {
                    Chave = "<API_KEY_PLACEHOLDER>",
                    SeqTripulante = Convert.ToInt32(Session["member"]),
                    DataInicio = DateTime.Parse(txtDataInicio.Text).ToString("yyyy-MM-dd"),
                    DataFim = DateTime.Parse(txtDataFim.Text).ToString("yyyy-MM-dd"),
                    FlgEstado = Request.QueryString["tipo"].ToString()
                });

            var response = client.Execute(request);

            // The body is deserialized into PagamentoTripHrSaida; a null Data is treated as
            // failure to reach the API.
            var response2 = client.Execute<PagamentoTripHrSaida>(request);

            var tripData = response2.Data;

            if (tripData == null)
            {
                this.MostrarMensagem(
                    "Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                    "Se o erro persistir entre em contato com o seu suporte técnico.");

                return;
            }

            // "[ERR001]" anywhere in ErrTexto, in any case, sends the user to the default page.
            if (tripData.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }

            // Any ErrTexto other than "OK" shows the server's MensagemCliente instead of results.
            if (tripData.ErrTexto.ToUpper() != "OK")
            {
                this.MostrarMensagem(tripData.MensagemCliente);
                return;
            }

            // All four repeaters are emptied first, so a previous search's output does not remain
            // when the new response lacks a section.
            rptSumarioAtividade.DataSource = null;
            rptSumarioAtividade.DataBind();

            rptSumarioAtividadeInstrucaoCheque.DataSource = null;
            rptSumarioAtividadeInstrucaoCheque.DataBind();

            rptSolo.DataSource = null;
            rptSolo.DataBind();

            rptPagamentos.DataSource = null;
            rptPagamentos.DataBind();

            List<PagamentoTripHrEtapa> etapas;
            // Summaries, totals and ground time are bound only when Etapas is present; the stage
            // repeater below is bound either way and shows nothing for null.
            if (tripData.Resultado.Etapas != null)
            {
                rptSumarioAtividade.DataSource = tripData.Resultado.PagamentoAtividade;
                rptSumarioAtividade.DataBind();

                rptSumarioAtividadeInstrucaoCheque.DataSource = tripData.Resultado.PagamentoAtividadeInstr;
                rptSumarioAtividadeInstrucaoCheque.DataBind();

                var totalEtapa = tripData.Resultado.EtapaTotal;

                // The totals go into Session for the ObterTotal* getters, which read them while
                // the page renders.
                Session["VOO_DIURNO_TOTAL"] = totalEtapa.HrVooDiurna;
                Session["VOO_NOTURNO_TOTAL"] = totalEtapa.HrVooNoturna;

                Session["VOO_DIURNO_ESP_TOTAL"] = totalEtapa.HrVooEspDiurna;
                Session["VOO_NOTURNO_ESP_TOTAL"] = totalEtapa.HrVooEspNoturna;

                Session["ATIV_DIURNO_TOTAL"] = totalEtapa.HrAtividadeDiurna;
                Session["ATIV_NOTURNO_TOTAL"] = totalEtapa.HrAtividadeNoturna;

                Session["ATIV_DIURNO_ESP_TOTAL"] = totalEtapa.HrAtividadeEspDiurna;
                Session["ATIV_NOTURNO_ESP_TOTAL"] = totalEtapa.HrAtividadeEspNoturna;

                Session["ATIV_TOTAL_GERAL"] = totalEtapa.HrTotal;

                var solo = tripData.Resultado.PagamentoTmpSolo;

                IList<PagamentoTripHrTmpsolo> soloTemp = null;

                // The single ground-time record is wrapped in a one-item list so the repeater can
                // bind it; null leaves the repeater empty.
                if (solo != null)
                {
                    soloTemp = new List<PagamentoTripHrTmpsolo>();
                    soloTemp.Add(solo);
                }

                this.rptSolo.DataSource = soloTemp;
                this.rptSolo.DataBind();
            }

            etapas = tripData.Resultado.Etapas;
            this.rptPagamentos.DataSource = etapas;
            this.rptPagamentos.DataBind();
        }

        // Horas de Voo - Horas Trip. - Pag. Hrs. noturnas
        protected string ObterTotalHoraVooDiurna()
        {
            // These getters read the totals stored by btnPesquisar_Click, so they rely on a search
            // with stages having run in this session.
            return Session["VOO_DIURNO_TOTAL"].ToString();
        }

        protected string ObterTotalHoraVooNoturna()
        {
            return Session["VOO_NOTURNO_TOTAL"].ToString();
        }

        protected string ObterTotalHoraVooEspDiurna()
        {
            return Session["VOO_DIURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalHoraVooEspNoturna()
        {
            return Session["VOO_NOTURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalHoraAtividadeDiurna()
        {
            return Session["ATIV_DIURNO_TOTAL"].ToString();
        }

        protected string ObterTotalHoraAtividadeNoturna()
        {
            return Session["ATIV_NOTURNO_TOTAL"].ToString();
        }

        protected string ObterTotalHoraAtividadeEspDiurna()
        {
            return Session["ATIV_DIURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalHoraAtividadeEspNoturna()
        {
            return Session["ATIV_NOTURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalHrTotal()
        {
            return Session["ATIV_TOTAL_GERAL"].ToString();
        }
    }
}
