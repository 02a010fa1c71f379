/*
 * Shows a crew member's schedule for one month, either the published or the executed one depending
 * on the flgestado query value, using data fetched from the OBVARIX REST API. On first load
 * Page_Load fills the month, year and mode lists and sets the subtitle, while the published view
 * is blocked unless a configuration flag allows it. Pesquisar posts the selection to api/escala,
 * stores the observations and five column totals in session, tags each row and binds the repeater,
 * and the protected Obter* getters read those session values back. When the query carries
 * avisado=true, Page_Load restores month, year and mode and calls Avisar, which posts to
 * api/avisado and then refreshes through Pesquisar.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.Web.Base;
using RestSharp;
using System.Configuration;
using OBVARIX.DTO;
using System.Text;
using System.Web.UI.HtmlControls;

namespace OBVARIX.Web.Tripulantes
{
    public partial class Escala : BasePage
    {
        /// <summary>
        /// Read from the flgestado query value on every request; it drives the published-view gate
        /// and the subtitle, while Pesquisar sends the raw query value as estado.
        /// </summary>
        private string tipoPlanejamento;
        /// <summary>
        /// Each request gets a new page instance starting at false, and this is only set on the
        /// first load, so Avisar runs only on the initial request carrying avisado=true and never
        /// on a postback.
        /// </summary>
        private bool avisado = false;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The flgestado value must be present, because ToString is called on it directly; the
            // same holds for the Empresa session entry parsed below.
            tipoPlanejamento = Request.QueryString["flgestado"].ToString();
            int Empresa = int.Parse(Session["Empresa"].ToString());

            if (tipoPlanejamento == "P")//Escala Publicada
            {
                // The published view needs the ExibirEscalaPublicada setting to exist and equal
                // exactly "S"; a missing setting, "s" or "N" all send the user back to
                // Default.aspx.
                if (ConfigurationManager.AppSettings["ExibirEscalaPublicada"] == null || ConfigurationManager.AppSettings["ExibirEscalaPublicada"].ToString() != "S")
                {
                    Response.Redirect("../Default.aspx");
                }
            }
            // The lists are filled only once; on postbacks view state restores their items and the
            // user's selection.
            if (!this.Page.IsPostBack)
            {
                if (Request.QueryString["avisado"] != null)
                {
                    avisado = bool.Parse(Request.QueryString["avisado"].ToString());
                }

                // The values 1 to 12 are what Pesquisar parses as mes; only the visible text is
                // translated.
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Janeiro"), "1"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Fevereiro"), "2"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Marco"), "3"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Abril"), "4"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Maio"), "5"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Junho"), "6"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Julho"), "7"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Agosto"), "8"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Setembro"), "9"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Outubro"), "10"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Novembro"), "11"));
                ddlMeses.Items.Add(new ListItem(ObterTraducao("Escala_Dezembro"), "12"));

                // Preselects the current month so the first search covers it.
                if (ddlMeses.Items.FindByValue(DateTime.Now.Month.ToString()) != null)
                {
                    ddlMeses.Items.FindByValue(DateTime.Now.Month.ToString()).Selected = true;
                }
                // Offers 2015 through the year after the current one, so the next year's schedule
                // can be picked; the current year is preselected below.
                for (int i = 2015; i <= DateTime.Now.Year + 1; i++)
                {
                    ddlAnos.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }

                if (ddlAnos.Items.FindByValue(DateTime.Now.Year.ToString()) != null)
                {
                    ddlAnos.Items.FindByValue(DateTime.Now.Year.ToString()).Selected = true;
                }

                ddlModos.Items.Add(new ListItem(ObterTraducao("Escala_Hora"), "Hr"));
                // SIDERAL gets only the hour mode. Hours is the first item and the default for
                // everyone.
                if (Empresa != (int)EmpresasEnum.SIDERAL)
                {
                    ddlModos.Items.Add(new ListItem(ObterTraducao("Escala_Km"), "Km"));
                }
                ddlModos.Items[0].Selected = true;

                lblTripulante.Text = Session["login"].ToString();

                // "P" gets the planned-schedule subtitle and every other flgestado value gets the
                // executed one.
                if (tipoPlanejamento == "P")
                {
                    lblSubtitulo.Text = ObterTraducao("Escala_SubtituloPlanejada");
                }
                else
                {
                    lblSubtitulo.Text = ObterTraducao("Escala_SubtituloExecutada");
                }
            }

            //Evitando problemas na reexibição da tela.
            if (ddlModos.SelectedValue.ToString().ToUpper() == "HR")
            {
                // ObterListagemAgrupamento returns this label, so it is refreshed on every
                // request; on a postback the posted mode is already applied to ddlModos when
                // Page_Load runs, so the label follows the user's latest choice.
                Session["ESCALA_LISTAGEM_AGRUPAMENTO"] = ObterTraducao("Escala_ListagemAgrupamentoHr");
            }
            else
            {
                Session["ESCALA_LISTAGEM_AGRUPAMENTO"] = ObterTraducao("Escala_ListagemAgrupamentoKm");
            }

            // Restores the selection the user had when the confirmation link was built: mes and
            // ano from the query, which must match existing list values, and the mode from the
            // MODO_ESCALA entry kept by ddlModos_SelectedIndexChanged. Avisar then searches with
            // these values.
            if (avisado)
            {
                ddlMeses.ClearSelection();
                ddlMeses.Items.FindByValue(Request.QueryString["mes"]).Selected = true;

                ddlAnos.ClearSelection();
                ddlAnos.Items.FindByValue(Request.QueryString["ano"]).Selected = true;

                if (Session["MODO_ESCALA"] != null)
                {
                    ddlModos.ClearSelection();
                    ddlModos.Items.FindByValue(Session["MODO_ESCALA"].ToString()).Selected = true;
                }

                Avisar();
            }
        }

        /// <summary>
        /// Posts the member number, the API key and the jornada query value, which must be an
        /// integer, to api/avisado. Error handling matches Pesquisar: a null result shows a generic
        /// error, an ErrTexto containing "[ERR001]" redirects, any other text than "OK" shows
        /// MensagemCliente. Only on success is the confirmation shown and the schedule reloaded.
        /// </summary>
        private void Avisar()
        {
            RestClient client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest("api/avisado", Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new
            {
                numMembro = Convert.ToInt32(Session["member"]),
                chave = "<CHAVE_API>",
                numjor = int.Parse(Request.QueryString["jornada"].ToString())
            });

            AvisadoSaida resultado = null;
            resultado = client.Execute<AvisadoSaida>(request).Data;

            if (resultado == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                             "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }

            if (resultado.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }

            if (resultado.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(resultado.MensagemCliente);
                return;
            }

            // The confirmation is registered before Pesquisar runs; because MostrarMensagem always
            // uses the same script key, a second message in the same request, such as an error
            // from Pesquisar, is not added.
            MostrarMensagem(string.Format(ObterTraducao("Escala_AlteradaConfirmacao"),DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));

            Pesquisar();
        }

        protected void btnPesquisar_Click1(object sender, EventArgs e)
        {
            Pesquisar();
        }

        /// <summary>
        /// Fetches the schedule for the selected month, year and mode and binds it to rptEscala.
        /// The totals it stores in session are what the Obter* getters read, so those getters need
        /// a successful run of this method first.
        /// </summary>
        private void Pesquisar()
        {
            RestClient client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest("api/escala/", Method.POST);
            request.RequestFormat = DataFormat.Json;
            // Falls back to January and the current year when no value is selected; modo is sent
            // as "Hr" or "Km" exactly as stored in the list.
            request.AddBody(new
            {
                numMembro = Convert.ToInt32(Session["member"]),
                chave = "<CHAVE_API>",
                mes = ddlMeses.SelectedValue != null ? int.Parse(ddlMeses.SelectedValue) : 1,
                ano = ddlAnos.SelectedValue != null ? int.Parse(ddlAnos.SelectedValue) : DateTime.Now.Year,
                estado = Request.QueryString["flgestado"].ToString(),
                modo = ddlModos.SelectedValue
            });

            EscalaSaida resultado = null;
            resultado = client.Execute<EscalaSaida>(request).Data;

            // RestSharp leaves Data null when the call or the deserialization fails, which is
            // reported with a generic message.
            if (resultado == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                             "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }

            // ErrTexto is upper-cased, so "[err001]" anywhere in the text also redirects; this
            // check runs before the "OK" comparison.
            if (resultado.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }

            if (resultado.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(resultado.MensagemCliente);
                return;
            }

            // Totals are summed over all rows before the loop below; an empty Escalas list stores
            // zeros.
            Session["ESCALA_LISTAGEM_OBS"] = resultado.Observacoes;
            Session["ESCALA_TOTAL_DIURNA"] = resultado.Escalas.Sum(n => n.Diurna);
            Session["ESCALA_TOTAL_NOTURNA"] = resultado.Escalas.Sum(n => n.Noturna);
            Session["ESCALA_TOTAL_ESPECIALDIURNA"] = resultado.Escalas.Sum(n => n.EspecialDiurna);
            Session["ESCALA_TOTAL_ESPECIALNOTURNA"] = resultado.Escalas.Sum(n => n.EspecialNoturna);
            Session["ESCALA_TOTAL_TOTAL"] = resultado.Escalas.Sum(n => n.Total);

            var escala = resultado.Escalas;
            foreach (EscalaDTO item in escala)
            {
                // TipoAgrupamento becomes "HR" or "KM" after trimming and upper-casing, and a null
                // Estado becomes an empty string.
                item.DiaSemana = ObterDiaSemana(item.Data);
                item.TipoAgrupamento = ddlModos.SelectedValue.Trim().ToUpper();

                if (item.Estado == null)
                {
                    item.Estado = "";
                }
            }

            rptEscala.DataSource = escala;
            rptEscala.DataBind();
        }

        protected string ObterObservacao()
        {
            return Session["ESCALA_LISTAGEM_OBS"].ToString();
        }

        /// <summary>
        /// Kilometres are shown without decimals and hours with two: a stored 1234.567 prints as
        /// "1235" in Km mode and "1234.57" in Hr mode. The same rule is used by the four getters
        /// below.
        /// </summary>
        protected string ObterTotalDiurna()
        {
            if (ddlModos.SelectedValue.Trim().ToUpper() == "KM")
            {
                return double.Parse(Session["ESCALA_TOTAL_DIURNA"].ToString()).ToString("0");
            }
            else
            {
                return double.Parse(Session["ESCALA_TOTAL_DIURNA"].ToString()).ToString("0.00");
            }
        }

        protected string ObterTotalNoturna()
        {
            if (ddlModos.SelectedValue.Trim().ToUpper() == "KM")
            {
                return double.Parse(Session["ESCALA_TOTAL_NOTURNA"].ToString()).ToString("0");
            }
            else
            {
                return double.Parse(Session["ESCALA_TOTAL_NOTURNA"].ToString()).ToString("0.00");
            }
        }

        protected string ObterTotalEspecialDiurna()
        {
            if (ddlModos.SelectedValue.Trim().ToUpper() == "KM")
            {
                return double.Parse(Session["ESCALA_TOTAL_ESPECIALDIURNA"].ToString()).ToString("0");
            }
            else
            {
                return double.Parse(Session["ESCALA_TOTAL_ESPECIALDIURNA"].ToString()).ToString("0.00");
            }
        }

        protected string ObterTotalEspecialNoturna()
        {
            if (ddlModos.SelectedValue.Trim().ToUpper() == "KM")
            {
                return double.Parse(Session["ESCALA_TOTAL_ESPECIALNOTURNA"].ToString()).ToString("0");
            }
            else
            {
                return double.Parse(Session["ESCALA_TOTAL_ESPECIALNOTURNA"].ToString()).ToString("0.00");
            }
        }

        protected string ObterTotalGeral()
        {
            if (ddlModos.SelectedValue.Trim().ToUpper() == "KM")
            {
                return double.Parse(Session["ESCALA_TOTAL_TOTAL"].ToString()).ToString("0");
            }
            else
            {
                return double.Parse(Session["ESCALA_TOTAL_TOTAL"].ToString()).ToString("0.00");
            }
        }

        /// <summary>
        /// Returns the label that Page_Load stores on every request.
        /// </summary>
        protected string ObterListagemAgrupamento()
        {
            return Session["ESCALA_LISTAGEM_AGRUPAMENTO"].ToString();
        }

        /// <summary>
        /// Maps the date's weekday to a translated short name; the default branch is only reached
        /// for a value outside the seven DayOfWeek members.
        /// </summary>
        private string ObterDiaSemana(DateTime data)
        {
            switch (data.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return ObterTraducao("Escala_Dom");
                case DayOfWeek.Monday:
                    return ObterTraducao("Escala_Seg");
                case DayOfWeek.Tuesday:
                    return ObterTraducao("Escala_Ter");
                case DayOfWeek.Wednesday:
                    return ObterTraducao("Escala_Qua");
                case DayOfWeek.Thursday:
                    return ObterTraducao("Escala_Qui");
                case DayOfWeek.Friday:
                    return ObterTraducao("Escala_Sex");
                case DayOfWeek.Saturday:
                    return ObterTraducao("Escala_Sab");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Escapes single quotes with a backslash so the text stays inside the alert's quoted
        /// string. The script is registered under the fixed key "Mensagem", and only the first
        /// registration with that key in a request is kept.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder scriptString = new StringBuilder();
            scriptString.Append("alert('");
            scriptString.Append(mensagem.Replace("'", "\\'"));
            scriptString.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", scriptString.ToString(), true);
        }

        /// <summary>
        /// Keeps the chosen mode in session so the avisado path in Page_Load can restore it on a
        /// later request.
        /// </summary>
        protected void ddlModos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlModos.SelectedItem != null)
            {
                Session["MODO_ESCALA"] = ddlModos.SelectedValue; 
            }
        }        
    }
}
