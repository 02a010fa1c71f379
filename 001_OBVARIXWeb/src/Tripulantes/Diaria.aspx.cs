/*
 * Lets a crew member pick a month and year and lists the daily allowances for that period, read
 * from an HTTP JSON API. On every request, Page_Load reads the flgestado query value and blocks
 * the published view "P" unless a setting allows it. On first load it fills the month and year
 * lists and the headings. btnPesquisar_Click1 posts the chosen period, binds the returned
 * DiariaDTO rows to the repeater and keeps their sum in session for ObterTotalGeral. DiariaDTO's
 * read-only formatted properties turn missing values into placeholders for display, and
 * DiariaSaida is the response shape the JSON is read into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.DataVisualization.Charting;
using OBVARIX.BL;
using ClosedXML.Excel;
using RestSharp;
using Newtonsoft.Json;

namespace OBVARIX.Web.Tripulantes
{
    public partial class Diaria : Base.BasePage
    {
        /// <summary>
        /// Set in each Page_Load from flgestado: "P" selects the published view and its subtitle,
        /// and any other value selects the executed one.
        /// </summary>
        String tipoPlanejamento;

        protected void Page_Load(object sender, EventArgs e)
        {
            //Obter o tipo do planejamento caso esteja na view de Executado(R) ou Publicado(P)
            tipoPlanejamento = Request.QueryString["flgestado"].ToString();

            int.Parse(Session["Empresa"].ToString());

            // Verificar se o tipo da request é Publicada, os dados apresentados devem ser somente escalas publicadas
            if (tipoPlanejamento == "P")
            {
                // The published view needs ExibirEscalaPublicada to be exactly "S". A missing key
                // or any other value sends the user to the default page, and return stops the rest
                // of Page_Load.
                if (System.Configuration.ConfigurationManager.AppSettings["ExibirEscalaPublicada"] != null)
                {
                    //Verificar se o AppSettings está setado como S então deixar passar o codigo
                    if (System.Configuration.ConfigurationManager.AppSettings["ExibirEscalaPublicada"].ToString() == "S")
                    {
                        //Operacao autorizada
                    }
                    else
                    {
                        //Operacao nao autorizada
                        Response.Redirect("../Default.aspx");
                        return;
                    }
                }
                else
                {
                    //Operacao nao autorizada
                    Response.Redirect("../Default.aspx");
                    return;
                }
            }

            if (!this.Page.IsPostBack)
            {

                #region Meses

                // Month items carry the values "1" to "12", which match DateTime.Month, so the
                // current month can be found by value and preselected.
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Janeiro"), "1"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Fevereiro"), "2"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Marco"), "3"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Abril"), "4"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Maio"), "5"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Junho"), "6"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Julho"), "7"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Agosto"), "8"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Setembro"), "9"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Outubro"), "10"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Novembro"), "11"));
                this.ddlMeses.Items.Add(new ListItem(this.ObterTraducao("Escala_Dezembro"), "12"));
                if (this.ddlMeses.Items.FindByValue(DateTime.Now.Month.ToString()) != null)
                {
                    this.ddlMeses.Items.FindByValue(DateTime.Now.Month.ToString()).Selected = true;
                }

                #endregion

                #region Anos

                // Years run from 2005 through the year after the current one, so the list always
                // offers next year, and the current year is preselected.
                for (int j = 2005; j <= DateTime.Now.Year + 1; j++)
                {
                    this.ddlAnos.Items.Add(new ListItem(j.ToString(), j.ToString()));
                }
                if (this.ddlAnos.Items.FindByValue(DateTime.Now.Year.ToString()) != null)
                {
                    this.ddlAnos.Items.FindByValue(DateTime.Now.Year.ToString()).Selected = true;
                }

                #endregion

                // Shows the login kept in session as the crew member label.
                lblTripulante.Text = Session["login"].ToString();

                if (tipoPlanejamento == "P")
                {
                    lblSubtitulo.Text = this.ObterTraducao("Diaria_TituloPublicado");
                }
                else
                {
                    lblSubtitulo.Text = this.ObterTraducao("Diaria_TituloExecutado");
                }
            }
        }

        /// <summary>
        /// Posts JSON to api/diaria/ on the server named by the ServidorObvarixApi setting, then
        /// binds the returned allowances.
        /// </summary>
        protected void btnPesquisar_Click1(object sender, EventArgs e)
        {
            // The body is serialized as JSON. TipoDados repeats flgestado so the API returns the
            // same published or executed data that the page heading names.
            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest("api/diaria/", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };

            request.AddBody(new
            {
                CodigoTripulante = Convert.ToInt32(Session["member"]),
                ChaveSegurancaWS = "<CHAVE_SEGURANCA_WS>",
                Mes = (ddlMeses.SelectedValue != null ? int.Parse(ddlMeses.SelectedValue) : 1),
                Ano = (ddlAnos.SelectedValue != null ? int.Parse(ddlAnos.SelectedValue) : DateTime.Now.Year),
                TipoDados = Request.QueryString["flgestado"].ToString()
            });

            // Execute<DiariaSaida> deserializes the response body; when no usable body comes back,
            // Data is null and a generic retry message is shown.
            var diaria = client.Execute<DiariaSaida>(request);

            var escalaMensal = diaria.Data;
            if (escalaMensal == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve.Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }


            // ErrTexto is compared upper-cased. Text containing [ERR001] sends the user to the
            // default page, any other text besides OK shows the API's MensagemCliente, and only OK
            // goes on to bind the rows.
            if (escalaMensal.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }

            if (escalaMensal.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(escalaMensal.MensagemCliente);
                return;
            }

            // Sum over nullable values skips rows without ValorDiaria and gives 0 for an empty
            // list; for example, 120.5, null and 80 store 200.5.
            Session["DIARIA_TOTAL"] = escalaMensal.Diarias.Sum(n => n.ValorDiaria);

            var diarias = escalaMensal.Diarias;
            this.rptEscala.DataSource = diarias;
            this.rptEscala.DataBind();
        }

        /// <summary>
        /// Reads the total kept by the last successful search and prints it with two decimals;
        /// 200.5 becomes "200.50", with the current culture's decimal separator.
        /// </summary>
        protected string ObterTotalGeral()
        {
            return double.Parse(Session["DIARIA_TOTAL"].ToString()).ToString("0.00");
        }

        /// <summary>
        /// Escapes single quotes so the message stays inside the alert's JavaScript string; a
        /// second registration under the key "Mensagem" in the same request would be ignored.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("alert('");
            builder.Append(mensagem.Replace("'", "\\'"));
            builder.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", builder.ToString(), true);
        }
    }

    /// <summary>
    /// One allowance row from the API. The raw properties are filled from the JSON, and the
    /// read-only formatted ones give the repeater its display text, with a placeholder wherever a
    /// value is missing.
    /// </summary>
    public class DiariaDTO
    {
        public DateTime Data { get; set; }

        public string DataFormatada
        {
            get
            {
                return Data.ToString("dd/MM/yyyy");
            }
        }

        public DateTime? Apresentacao { get; set; }

        public string ApresentacaoFormatada
        {
            get
            {
                // Times show as hours and minutes in 24-hour form; a missing time shows as a lone
                // colon.
                if (Apresentacao.HasValue)
                {
                    return Apresentacao.Value.ToString("HH:mm");
                }
                return ":";
            }
        }

        public DateTime? FimRealizacao { get; set; }

        public string FimRealizacaoFormatada
        {
            get
            {
                if (FimRealizacao.HasValue)
                {
                    return FimRealizacao.Value.ToString("HH:mm");
                }
                return ":";
            }
        }

        public string Programacao { get; set; }

        public string CodigoIataOrigem { get; set; }
        public string CodigoIcaoOrigem { get; set; }

        public string CodigoIataDestino { get; set; }
        public string CodigoIcaoDestino { get; set; }

        public string OrigemFormatada
        {
            get
            {
                // Prefers the IATA code, then the ICAO code, then "-"; an empty IATA string with
                // the ICAO code set yields the ICAO code.
                if (!string.IsNullOrEmpty(CodigoIataOrigem))
                {
                    return CodigoIataOrigem;
                }
                if (!string.IsNullOrEmpty(CodigoIcaoOrigem))
                {
                    return CodigoIcaoOrigem;
                }
                return "-";
            }
        }

        public string DestinoFormatado
        {
            get
            {
                if (!string.IsNullOrEmpty(CodigoIataDestino))
                {
                    return CodigoIataDestino;
                }
                if (!string.IsNullOrEmpty(CodigoIcaoDestino))
                {
                    return CodigoIcaoDestino;
                }
                return "-";
            }
        }

        public string Aeronave { get; set; }

        public string AeronaveFormatada
        {
            get
            {
                if (!string.IsNullOrEmpty(Aeronave))
                {
                    return Aeronave;
                }
                return "-";
            }
        }

        public string TipoDiaria { get; set; }

        public string TipoDiariaFormatado
        {
            get
            {
                if (!string.IsNullOrEmpty(TipoDiaria))
                {
                    return TipoDiaria;
                }
                return "-";
            }
        }

        public double? ValorDiaria { get; set; }

        public string ValorDiariaFormatado
        {
            get
            {
                // Two fixed decimals in the current culture, so 80 shows as "80.00" or "80,00";
                // null shows "-".
                if (ValorDiaria.HasValue)
                {
                    return ValorDiaria.Value.ToString("0.00");
                }
                return "-";
            }
        }

        public string Observacao { get; set; }

        public string ObservacaoFormatada
        {
            get
            {
                if (!string.IsNullOrEmpty(Observacao))
                {
                    return Observacao;
                }
                return "-";
            }
        }
    }

    /// <summary>
    /// Response envelope: ErrTexto carries the status the search handler checks, and
    /// MensagemCliente holds the message shown to the user when that status isn't OK.
    /// </summary>
    public class DiariaSaida
    {
        /// <summary>
        /// Starting with an empty list means Sum and data binding see no rows, rather than null,
        /// when nothing assigns Diarias.
        /// </summary>
        public DiariaSaida()
        {
            Diarias = new List<DiariaDTO>();
        }

        public List<DiariaDTO> Diarias { get; set; }

        public string MensagemCliente { get; set; }

        public string ErrTexto { get; set; }
    }
}
