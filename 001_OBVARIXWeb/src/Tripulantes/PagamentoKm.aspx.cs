/*
 * Lists per-leg kilometre and hour figures for one crew member over a date range, with totals and
 * summaries, fetched from the api/PagamentoTripKm endpoint. Page_Load blocks the published variant
 * unless a configuration flag allows it and labels the page as executed or published from the tipo
 * query value. btnPesquisar_Click checks the dates, posts the request, copies the totals and
 * summaries from the response into session and binds the legs to rptPagamentos. The protected
 * Obter* getters then return those session values as strings, so they depend on a completed
 * search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.Web.Base;
using RestSharp;
using System.Configuration;
using OBVARIX.DTO;
using System.Text;

namespace OBVARIX.Web.Tripulantes
{
    public partial class PagamentoKm : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The tipo query value must be present, because ToString is called on it directly.
            string tipoPlanejamento = Request.QueryString["tipo"].ToString();
            int Empresa = int.Parse(Session["Empresa"].ToString());

            if (tipoPlanejamento == "P")//Escala Publicada (Só em caso de escala publicada, não vale a pena verificar em caso da executada)
            {
                // Allowed only when the ExibirEscalaPublicada setting exists and equals exactly
                // "S"; otherwise the user is sent to Default.aspx.
                if (ConfigurationManager.AppSettings["ExibirEscalaPublicada"] == null || ConfigurationManager.AppSettings["ExibirEscalaPublicada"].ToString() != "S")
                {
                    Response.Redirect("../Default.aspx");
                }
            }
            if (!this.Page.IsPostBack)
            {
                lblTripulante.Text = Session["login"].ToString();

                // The value is trimmed and upper-cased, so "e" or " E " count as executed; any
                // other value gets the published label. Both cases append to the subtitle text
                // already in the markup.
                if (Request.QueryString["tipo"].ToString().ToUpper().Trim() == "E")
                {
                    lblSubtitulo.Text += " " + ObterTraducao("Controle_Executada");
                }
                else
                {
                    lblSubtitulo.Text += " " + ObterTraducao("Controle_Publicada");
                }
            }
        }

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Rejects a start date later than the end date before any request is made.
            if (DateTime.Parse(txtDataInicio.Text) > DateTime.Parse(txtDataFim.Text))
            {
                MostrarMensagem("Data início não pode ser maior do que data fim.");
                return;
            }

            // The span is measured in whole days: a start on day 0 and an end on day 60 passes,
            // while an end on day 61 gives 61 and is rejected.
            if ((DateTime.Parse(txtDataFim.Text) - DateTime.Parse(txtDataInicio.Text)).TotalDays > 60.0)
            {
                MostrarMensagem("Diferença entre datas não pode ser superior a 60 dias.");
                return;
            }

            RestClient client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);

            var request = new RestRequest("api/PagamentoTripKm/", Method.POST);
            request.RequestFormat = DataFormat.Json;
            // Dates are resent as yyyy-MM-dd whatever format the text boxes used; tipo is the raw
            // query value.
            request.AddBody(new
            {
                chave = "<CHAVE_API>",
                numMembro = Convert.ToInt32(Session["member"]),
                dataInicio = DateTime.Parse(this.txtDataInicio.Text).ToString("yyyy-MM-dd"),
                dataFim = DateTime.Parse(this.txtDataFim.Text).ToString("yyyy-MM-dd"),
                tipo = Request.QueryString["tipo"].ToString()
            });

            client.Execute(request);
            var resultado = client.Execute<PagamentoTripKmSaida>(request).Data;

            // A null Data means the call or its deserialization failed.
            if (resultado == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                             "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }

            // Case-insensitive; any ErrTexto containing "[ERR001]" redirects before the "OK"
            // comparison.
            if (resultado.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }

            // Any text other than "OK", in any case, is treated as an error and the API's
            // MensagemCliente is shown.
            if (resultado.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(resultado.MensagemCliente);
                return;
            }

            #region Carga pesquisa

            // When Etapas is null, no session value is refreshed, so figures from an earlier
            // search stay in session, and the repeater is bound with no data.
            List<PagamentoTripKmEtapa> etapas = resultado.Resultado.Etapas;

            if (etapas != null)
            {
                // When Etapas is present, EtapaTotal, Sumario and SumarioAtividade are
                // dereferenced without null checks, so the API is expected to send them together.
                var etapaTotal = resultado.Resultado.EtapaTotal;

                // The figures are strings from the API and are stored and later shown unchanged,
                // with no parsing or rounding.
                Session["KM_DIURNO_TOTAL"] = etapaTotal.KmDiurna;
                Session["KM_NOTURNO_TOTAL"] = etapaTotal.KmNoturna;
                Session["KM_DIURNO_ESP_TOTAL"] = etapaTotal.KmEspDiurna;
                Session["KM_NOTURNO_ESP_TOTAL"] = etapaTotal.KmEspNoturna;
                Session["KM_TOTAL_GERAL"] = etapaTotal.KmTotal;

                Session["HR_DIURNO_TOTAL"] = etapaTotal.HrDiurna;
                Session["HR_NOTURNO_TOTAL"] = etapaTotal.HrNoturna;
                Session["HR_DIURNO_ESP_TOTAL"] = etapaTotal.HrEspDiurna;
                Session["HR_NOTURNO_ESP_TOTAL"] = etapaTotal.HrEspNoturna;
                Session["HR_TOTAL_GERAL"] = etapaTotal.HrTotal;
                Session["HR_TOTAL_EXTRA"] = etapaTotal.HrExtra;

                // Four groups (flight, reserve, standby and activity), each split into day, night,
                // special day, special night and total.
                var sumario = resultado.Resultado.Sumario;

                Session["KM_VOO_DIURNA"] = sumario.KmVooDiurna;
                Session["KM_VOO_NOTURNA"] = sumario.KmVooNoturna;
                Session["KM_VOO_ESP_DIURNA"] = sumario.KmVooEspDiurna;
                Session["KM_VOO_ESP_NOTURNA"] = sumario.KmVooEspNoturna;
                Session["KM_VOO_TOTAL"] = sumario.KmVooTotal;

                Session["KM_RESERVA_DIURNA"] = sumario.KmReservaDiurna;
                Session["KM_RESERVA_NOTURNA"] = sumario.KmReservaNoturna;
                Session["KM_RESERVA_ESP_DIURNA"] = sumario.KmReservaEspDiurna;
                Session["KM_RESERVA_ESP_NOTURNA"] = sumario.KmReservaEspNoturna;
                Session["KM_RESERVA_TOTAL"] = sumario.KmReservaTotal;

                Session["KM_SOBRE_AVISO_DIURNA"] = sumario.KmSavDiurna;
                Session["KM_SOBRE_AVISO_NOTURNA"] = sumario.KmSavNoturna;
                Session["KM_SOBRE_AVISO_ESP_DIURNA"] = sumario.KmSavEspDiurna;
                Session["KM_SOBRE_AVISO_ESP_NOTURNA"] = sumario.KmSavEspNoturna;
                Session["KM_SOBRE_AVISO_TOTAL"] = sumario.KmSavTotal;

                Session["KM_ATIVIDADE_DIURNA"] = sumario.KmAtivDiurna;
                Session["KM_ATIVIDADE_NOTURNA"] = sumario.KmAtivNoturna;
                Session["KM_ATIVIDADE_ESP_DIURNA"] = sumario.KmAtivEspDiurna;
                Session["KM_ATIVIDADE_ESP_NOTURNA"] = sumario.KmAtivEspNoturna;
                Session["KM_ATIVIDADE_TOTAL"] = sumario.KmAtivTotal;

                //sumário atividade
                var sumarioAtividade = resultado.Resultado.SumarioAtividade;

                // Activity hours and kilometres for route instruction, route check and course
                // instruction.
                Session["HR_INST_ROTA"] = sumarioAtividade.HrInstrRota;
                Session["KM_INST_ROTA"] = sumarioAtividade.KmInstrRota;
                Session["HR_CHEQ_ROTA"] = sumarioAtividade.HrChequeRota;
                Session["KM_CHEQ_ROTA"] = sumarioAtividade.KmChequeRota;
                Session["KM_INST_CURSO"] = sumarioAtividade.KmInstrCurso;
                Session["HR_INST_CURSO"] = sumarioAtividade.HrInstrCurso;
            }

            // Rows are rendered from PagamentoTripKmEtapa objects; bound only after a successful
            // response.
            rptPagamentos.DataSource = etapas;
            rptPagamentos.DataBind();

            #endregion
        }

        #region Métodos para sumário

        /// <summary>
        /// Each getter returns one session value stored by btnPesquisar_Click; ToString is called
        /// directly, so a getter used before any successful search has no value to return.
        /// </summary>
        protected string ObterTotalKmDiurno()
        {
            return Session["KM_DIURNO_TOTAL"].ToString();
        }

        protected string ObterTotalKmNoturno()
        {
            return Session["KM_NOTURNO_TOTAL"].ToString();
        }

        protected string ObterTotalKmEspDiurno()
        {
            return Session["KM_DIURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalKmEspNoturno()
        {
            return Session["KM_NOTURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalKmGeral()
        {
            return Session["KM_TOTAL_GERAL"].ToString();
        }

        protected string ObterTotalHrDiurno()
        {
            return Session["Hr_DIURNO_TOTAL"].ToString();
        }

        protected string ObterTotalHrNoturno()
        {
            return Session["Hr_NOTURNO_TOTAL"].ToString();
        }

        protected string ObterTotalHrEspDiurno()
        {
            return Session["Hr_DIURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalHrEspNoturno()
        {
            return Session["Hr_NOTURNO_ESP_TOTAL"].ToString();
        }

        protected string ObterTotalHrGeral()
        {
            return Session["Hr_TOTAL_GERAL"].ToString();
        }

        /// <summary>
        /// Extra hours exist only in the leg totals; the summaries have no matching field.
        /// </summary>
        protected string ObterTotalHrExtra()
        {
            return Session["HR_TOTAL_EXTRA"].ToString();
        }

        protected string ObterKmVooDiurna()
        {
            return Session["KM_VOO_DIURNA"].ToString();
        }

        protected string ObterKmVooNoturna()
        {
            return Session["KM_VOO_NOTURNA"].ToString();
        }

        protected string ObterKmVooEspDiurna()
        {
            return Session["KM_VOO_ESP_DIURNA"].ToString();
        }

        protected string ObterKmVooEspNoturna()
        {
            return Session["KM_VOO_ESP_NOTURNA"].ToString();
        }

        protected string ObterKmVooTotal()
        {
            return Session["KM_VOO_TOTAL"].ToString();
        }

        protected string ObterKmReservaDiurna()
        {
            return Session["KM_RESERVA_DIURNA"].ToString();
        }

        protected string ObterKmReservaNoturna()
        {
            return Session["KM_RESERVA_NOTURNA"].ToString();
        }

        protected string ObterKmReservaEspDiurna()
        {
            return Session["KM_RESERVA_ESP_DIURNA"].ToString();
        }

        protected string ObterKmReservaEspNoturna()
        {
            return Session["KM_RESERVA_ESP_NOTURNA"].ToString();
        }

        protected string ObterKmReservaTotal()
        {
            return Session["KM_RESERVA_TOTAL"].ToString();
        }

        protected string ObterKmSobreAvisoDiurna()
        {
            return Session["KM_SOBRE_AVISO_DIURNA"].ToString();
        }

        protected string ObterKmSobreAvisoNoturna()
        {
            return Session["KM_SOBRE_AVISO_NOTURNA"].ToString();
        }

        protected string ObterKmSobreAvisoEspDiurna()
        {
            return Session["KM_SOBRE_AVISO_ESP_DIURNA"].ToString();
        }

        protected string ObterKmSobreAvisoEspNoturna()
        {
            return Session["KM_SOBRE_AVISO_ESP_NOTURNA"].ToString();
        }

        protected string ObterKmSobreAvisoTotal()
        {
            return Session["KM_SOBRE_AVISO_TOTAL"].ToString();
        }

        protected string ObterKmAtividadesDiurna()
        {
            return Session["KM_ATIVIDADE_DIURNA"].ToString();
        }

        protected string ObterKmAtividadesNoturna()
        {
            return Session["KM_ATIVIDADE_NOTURNA"].ToString();
        }

        protected string ObterKmAtividadesEspDiurna()
        {
            return Session["KM_ATIVIDADE_ESP_DIURNA"].ToString();
        }

        protected string ObterKmAtividadesEspNoturna()
        {
            return Session["KM_ATIVIDADE_ESP_NOTURNA"].ToString();
        }

        protected string ObterKmAtividadesTotal()
        {
            return Session["KM_ATIVIDADE_TOTAL"].ToString();
        }

        /// <summary>
        /// The six activity getters return values copied from SumarioAtividade.
        /// </summary>
        protected string ObterHrInstRota()
        {
            return Session["HR_INST_ROTA"].ToString();
        }

        protected string ObterKmInstRota()
        {
            return Session["KM_INST_ROTA"].ToString();
        }

        protected string ObterHrCheqRota()
        {
            return Session["HR_CHEQ_ROTA"].ToString();
        }

        protected string ObterKmCheqRota()
        {
            return Session["KM_CHEQ_ROTA"].ToString();
        }

        protected string ObterHrInstCurso()
        {
            return Session["HR_INST_CURSO"].ToString();
        }

        protected string ObterKmInstCurso()
        {
            return Session["KM_INST_CURSO"].ToString();
        }
        
        #endregion

        /// <summary>
        /// Escapes single quotes so the message stays inside the alert's quoted string; the fixed
        /// key "Mensagem" means only the first message registered in a request is kept.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder scriptString = new StringBuilder();
            scriptString.Append("alert('");
            scriptString.Append(mensagem.Replace("'", "\\'"));
            scriptString.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", scriptString.ToString(), true);
        }    
    }
}
