/*
 * Builds a report filtered by a date range, an optional origin and an optional flight number,
 * shown in either an analytical or a summary layout. A MultiView switches between the query form
 * and the report view. A search validates the inputs in CarregarRelatorio, asks CargaEmbarcadaBL
 * for a data source and binds it to one of two Repeaters. Each Repeater's ItemDataBound handler
 * binds a nested Repeater to the child rows of a named DataRelation: the analytical layout runs
 * day, then stage, then detail, and the summary runs day, then detail. Validation errors reach the
 * browser as one JavaScript alert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Web.Base;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Web.Funcionarios
{
    public partial class CargaEmbarcada : BasePage
    {
        /// <summary>
        /// Created with each page instance, so every request gets its own business-layer object,
        /// and both report queries go through it.
        /// </summary>
        private CargaEmbarcadaBL objCargaEmbarcadaBL = new CargaEmbarcadaBL();

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            // The query form is set only on the first load; on postbacks the MultiView keeps
            // whichever view the previous request left active.
            if (!IsPostBack)
            {
                mvwCargaEmbarcada.SetActiveView(vwConsulta);
            }
        }

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            CarregarRelatorio();
            // The report view is activated after CarregarRelatorio returns, whether it bound data
            // or returned early with an alert.
            mvwCargaEmbarcada.SetActiveView(vwRelatorio);
        }
        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Leaves this page on the server through a bridge page, passing the destination in the
            // paginaDestino query string; btnVoltarHome2 does the same from the report view.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=home.asp");
        }

        protected void btnNovaPesquisa_Click(object sender, EventArgs e)
        {
            // Clearing first drops the previous report's labels and rows before the form is shown
            // again.
            LimparRelatorio();
            lblTituloPagina.Text = "Carga Embarcada";
            mvwCargaEmbarcada.SetActiveView(vwConsulta);
        }

        protected void btnVoltarHome2_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=home.asp");
        }

        protected void repRelatorioSintetico_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no DataItem, so the cast yields null and
            // they are skipped.
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null)
            {
                Repeater repVoos = e.Item.FindControl("repRelatorioSinteticoVoos") as Repeater;
                if (repVoos != null)
                {
                    // Each day row lists its detail rows through the DataRelation named here, and
                    // CreateChildView throws if the bound DataSet has no relation with this name.
                    repVoos.DataSource = drv.CreateChildView("dtSomaCargaDia_dtDetalheCarga");
                    repVoos.DataBind();
                    
                }
            }
        }

        protected void repRelatorioAnalitico_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null)
            {
                Repeater repEtapas = e.Item.FindControl("repRelatorioAnaliticoEtapas") as Repeater;
                if (repEtapas != null)
                {
                    // The analytical layout adds a middle level: day rows expand into stage
                    // totals, and repRelatorioAnaliticoEtapas_ItemDataBound then expands each
                    // stage into its details.
                    repEtapas.DataSource = drv.CreateChildView("dtSomaCargaDia_dtSomaCargaEtapa");
                    repEtapas.DataBind();
                }
            }
        }

        protected void repRelatorioAnaliticoEtapas_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null)
            {
                Repeater repDetalheEtapas = e.Item.FindControl("repRelatorioAnaliticoDetalheEtapa") as Repeater;
                if (repDetalheEtapas != null)
                {
                    repDetalheEtapas.DataSource = drv.CreateChildView("dtSomaCargaEtapa_dtDetalheCarga");
                    repDetalheEtapas.DataBind();
                }
            }
        }

        protected void repRelatorioAnaliticoDetalheEtapa_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null)
            {
                CheckBox chkFlgUld = e.Item.FindControl("chkFlgUld") as CheckBox;
                if (chkFlgUld != null)
                {
                    // Checked only when the upper-cased value is "S", so "s" also counts; DBNull
                    // becomes an empty string and leaves the box unchecked.
                    chkFlgUld.Checked = (drv["FlgUld"] != null && drv["FlgUld"].ToString().ToUpper().Equals("S"));

                    // trava o checkbox para o usuario nao poder interagir com o componente
                    chkFlgUld.Attributes.Add("onclick", "javascript:return false;");
                }

                Label lblCubagem = e.Item.FindControl("lblCubagem") as Label;
                if (lblCubagem != null)
                {
                    // A missing value becomes -1, which shows a blank cell; any other value shows
                    // with a percent sign, so 12.5 renders as "12.5&nbsp;%".
                    decimal cubagem = (drv["Cubagem"] != null && drv["Cubagem"] != DBNull.Value ? Convert.ToDecimal(drv["Cubagem"]) : -1);
                    lblCubagem.Text = cubagem.Equals(-1m) ? "&nbsp;" : cubagem.ToString() + "&nbsp;%";
                }

                Label lblObservacao = e.Item.FindControl("lblObservacao") as Label;
                if (lblObservacao != null)
                {
                    // DBNull converts to an empty string here. Text longer than 50 characters is
                    // cut to 47 plus "...", so the cell never exceeds 50 characters, while the
                    // tooltip keeps the full text; encoding runs after the cut so an entity is
                    // never split.
                    String observacao = drv["Observacao"].ToString();
                    lblObservacao.ToolTip = observacao;
                    lblObservacao.Text = HttpUtility.HtmlEncode(observacao.Length <= 50 ? observacao : observacao.Substring(0, 47) + "...");
                }
            }
        }
        #endregion
        #region Métodos

        private void CarregarRelatorio()
        {
            List<String> mensagensErro = new List<String>();

            // These starting values matter only if parsing succeeds; when either date is blank or
            // invalid an error is recorded, the range check is skipped and the method returns
            // before querying.
            DateTime dtPeriodoDe = DateTime.MaxValue;
            DateTime dtPeriodoAte = DateTime.MinValue;

            if (String.IsNullOrEmpty(this.txtPeriodoDe.Text.Trim()))
            {
                mensagensErro.Add("Preencha o campo período, por favor.");
            }
            else if (!DateTime.TryParse(this.txtPeriodoDe.Text.Trim(), out dtPeriodoDe))
            {
                mensagensErro.Add("O campo período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
            }

            if (String.IsNullOrEmpty(this.txtPeriodoAte.Text.Trim()))
            {
                mensagensErro.Add("Preencha o campo até, por favor.");
            }
            else if (!DateTime.TryParse(this.txtPeriodoAte.Text.Trim(), out dtPeriodoAte))
            {
                mensagensErro.Add("O campo até só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
            }

            // Runs only when both dates parsed. A start of 10/03 and an end of 05/03 give a
            // positive comparison and this error, while equal dates pass.
            if (mensagensErro.Count == 0 && dtPeriodoDe.CompareTo(dtPeriodoAte) > 0)
            {
                mensagensErro.Add("A data inicial do período deve ser menor ou igual à data final do período.");
            }

            // Every message collected so far is shown together in one alert, and no query runs.
            if (mensagensErro.Count > 0)
            {
                MostrarMensagemErro(mensagensErro);
                return;
            }

            // A blank origin becomes null; otherwise it is trimmed and upper-cased, so " gru " is
            // sent as "GRU".
            String origem = String.IsNullOrEmpty(this.txtOrigem.Text.Trim()) ? null : this.txtOrigem.Text.Trim().ToUpper();
            Int32? voo = null;
            Int32 numeroVoo;
            // A value that does not parse as an integer, such as "AB12", is silently dropped and
            // the flight filter stays null instead of raising an error.
            if (!String.IsNullOrEmpty(this.txtVoo.Text.Trim()) && Int32.TryParse(this.txtVoo.Text.Trim(), out numeroVoo))
            {
                voo = numeroVoo;
            }
            lblPeriodoDe.Text = dtPeriodoDe.ToString("dd/MM/yyyy");
            lblPeriodoAte.Text = dtPeriodoAte.ToString("dd/MM/yyyy");
            lblOrigem.Text = HttpUtility.HtmlEncode(origem);
            // A null flight renders as an empty string, since a Nullable with no value returns
            // empty from ToString.
            lblVoo.Text = voo.ToString();

            // Only the chosen layout's Repeater is bound here; LimparRelatorio empties both when a
            // new search starts.
            if (this.rdoAnalitico.Checked)
            {
                lblTituloPagina.Text = "Carga Embarcada [Analítico]";
                this.repRelatorioAnalitico.DataSource = objCargaEmbarcadaBL.SelectEtapasCombinadasAnalitico(dtPeriodoDe, dtPeriodoAte, origem, voo);
                this.repRelatorioAnalitico.DataBind();
            }
            else
            {
                lblTituloPagina.Text = "Carga Embarcada [Sintético]";
                this.repRelatorioSintetico.DataSource = objCargaEmbarcadaBL.SelectEtapasCombinadasSintetico(dtPeriodoDe, dtPeriodoAte, origem, voo);
                this.repRelatorioSintetico.DataBind();
            }
        }

        private void LimparRelatorio()
        {
            this.lblPeriodoDe.Text = String.Empty;
            this.lblPeriodoAte.Text = String.Empty;
            this.lblOrigem.Text = String.Empty;
            this.lblVoo.Text = String.Empty;
            // Binding a null source clears the Repeater's rendered items.
            this.repRelatorioSintetico.DataSource = null;
            this.repRelatorioSintetico.DataBind();
            this.repRelatorioAnalitico.DataSource = null;
            this.repRelatorioAnalitico.DataBind();
        }

        private void MostrarMensagem(String mensagem)
        {
            // Escaping single quotes keeps a message such as "it's" from ending the JavaScript
            // string early.
            StringBuilder mensagemErro = new StringBuilder();
            mensagemErro.Append("alert('");
            mensagemErro.Append(mensagem.Replace("'", "\\'"));
            mensagemErro.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", mensagemErro.ToString(), true);
        }

        private void MostrarMensagemErro(List<String> erros)
        {
            StringBuilder mensagemErro = new StringBuilder();
            mensagemErro.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                // Messages are joined with the escaped sequence \n, which JavaScript reads as a
                // line break inside the alert, so two errors show on two lines.
                if (i > 0) { mensagemErro.Append("\\n"); }
                mensagemErro.Append(erros[i].Replace("'", "\\'"));
            }
            mensagemErro.Append("');");
            // Registered under a key distinct from MostrarMensagem's, so both alerts could appear
            // in one response; the final true wraps the code in a script element.
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", mensagemErro.ToString(), true);
        }
        #endregion
    }
}
