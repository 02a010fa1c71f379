/*
 * Lets an airport user query embarked cargo for a date range, with optional origin and flight
 * filters, and shows the result as a synthetic or analytic report. The page switches between the
 * query view and the report view of one MultiView. The search button validates the dates, asks
 * CargaEmbarcadaBL for the data and binds the top-level repeater; the new-search button clears the
 * report and returns to the query view. Nested repeaters are filled in their parents'
 * ItemDataBound handlers by following named relations from each parent row to its child rows, and
 * validation failures reach the user as one browser alert.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using OBVARIX.BL;

namespace OBVARIX.Web.Aeroporto
{
    /// <summary>
    /// Página para exibição do relatório de Carga Embarcada.
    /// </summary>
    public partial class CargaEmbarcada : Base.BasePage
    {
        #region [Atributos Locais]
        /// <summary>
        /// Referência para a camada de negócio da Carga Embarcada.
        /// </summary>
        private CargaEmbarcadaBL objCargaEmbarcadaBL = new CargaEmbarcadaBL();
        #endregion

        #region [Page]
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Only the first request picks the query view; the MultiView keeps its active view
                // across postbacks, so the switches made in the button handlers persist.
                mvwCargaEmbarcada.SetActiveView(vwConsulta);
            }
        }
        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Exibe o relatório com os dados que foram passados pelo usuário.
            CarregarRelatorio();

            mvwCargaEmbarcada.SetActiveView(vwRelatorio);
        }
        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Returns to the legacy airport home page through the same ASPX2ASP bridge that the
            // master's menu uses for .asp pages.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=homeaeroporto.asp");
        }
        protected void btnNovaPesquisa_Click(object sender, EventArgs e)
        {
            // Clearing before switching views keeps the previous result's header and rows from
            // reappearing behind the next search.
            LimparRelatorio();

            lblTituloPagina.Text = "Carga Embarcada";
            mvwCargaEmbarcada.SetActiveView(vwConsulta);
        }
        protected void btnVoltarHome2_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=homeaeroporto.asp");
        }
        protected void repRelatorioSintetico_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView objDataRowView = e.Item.DataItem as DataRowView;
            // Header and footer items carry no DataItem, so only data rows pass this check.
            if (objDataRowView != null)
            {
                // Each day row binds its nested repeater to its own child rows through the
                // relation dtSomaCargaDia_dtDetalheCarga, whose name must match a relation in the
                // data returned by SelectEtapasCombinadasSintetico.
                Repeater objRepeateTemp = e.Item.FindControl("repRelatorioSinteticoVoos") as Repeater;
                if (objRepeateTemp != null)
                {
                    // Liga o detalhe da carga embarcada quando existir algum voo para mostrar.
                    objRepeateTemp.DataSource = objDataRowView.CreateChildView("dtSomaCargaDia_dtDetalheCarga");
                    objRepeateTemp.DataBind();
                }
            }
        }
        protected void repRelatorioAnalitico_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView objDataRowView = e.Item.DataItem as DataRowView;
            if (objDataRowView != null)
            {
                // The analytic report is three levels deep: day rows lead to etapa rows here, and
                // each etapa row leads to its cargo detail in
                // repRelatorioAnaliticoEtapas_ItemDataBound.
                Repeater objRepeateTemp = e.Item.FindControl("repRelatorioAnaliticoEtapas") as Repeater;
                if (objRepeateTemp != null)
                {
                    // Liga o detalhe de etapa quando existir alguma etapa para mostrar.
                    objRepeateTemp.DataSource = objDataRowView.CreateChildView("dtSomaCargaDia_dtSomaCargaEtapa");
                    objRepeateTemp.DataBind();
                }
            }
        }
        protected void repRelatorioAnaliticoEtapas_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView objDataRowView = e.Item.DataItem as DataRowView;
            if (objDataRowView != null)
            {
                // Last relation of the analytic chain, from an etapa row to its cargo detail rows.
                Repeater objRepeateTemp = e.Item.FindControl("repRelatorioAnaliticoDetalheEtapa") as Repeater;
                if (objRepeateTemp != null)
                {
                    // Liga o detalhe de etapa quando existir algo para mostrar.
                    objRepeateTemp.DataSource = objDataRowView.CreateChildView("dtSomaCargaEtapa_dtDetalheCarga");
                    objRepeateTemp.DataBind();
                }
            }
        }
        protected void repRelatorioAnaliticoDetalheEtapa_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView objDataRowView = e.Item.DataItem as DataRowView;
            if (objDataRowView != null)
            {
                // Indica se existia algum ULD na carga do voo para mostrar.
                CheckBox objCheckBoxTemp = e.Item.FindControl("chkFlgUld") as CheckBox;
                if (objCheckBoxTemp != null)
                {
                    // The box is checked only for a FlgUld value of "S" in any letter case, and
                    // the onclick that returns false keeps the user from toggling a box that still
                    // looks enabled.
                    objCheckBoxTemp.Checked = (objDataRowView["FlgUld"] != null) && (objDataRowView["FlgUld"].ToString().ToUpper().Equals("S"));
                    objCheckBoxTemp.Attributes.Add("onclick", "javascript:return false;");
                }

                Label objLabelTemp = e.Item.FindControl("lblCubagem") as Label;
                if (objLabelTemp != null)
                {
                    // -1 marks an absent value and is shown as a blank cell. For example, 85 is
                    // shown as "85&nbsp;%".
                    decimal Cubagem = (objDataRowView["Cubagem"] == null || objDataRowView["Cubagem"] == DBNull.Value) ? -1 : Convert.ToDecimal(objDataRowView["Cubagem"]);
                    objLabelTemp.Text = (Cubagem.Equals(-1)) ? "&nbsp;" : Cubagem.ToString() + "&nbsp;%";
                }

                objLabelTemp = e.Item.FindControl("lblObservacao") as Label;
                if (objLabelTemp != null)
                {
                    // DBNull converts to an empty string here. A note longer than 50 characters is
                    // cut to 47 plus "...", so a 60-character note shows its first 47 while the
                    // tooltip keeps the full text; encoding after the cut keeps entities whole.
                    string observacao = objDataRowView["Observacao"].ToString();
                    objLabelTemp.ToolTip = observacao;
                    objLabelTemp.Text = HttpUtility.HtmlEncode(observacao.Length <= 50 ? observacao : observacao.Substring(0, 47) + "...");
                }
            }
        }
        #endregion

        #region [Métodos]
        /// <summary>
        /// Carrega o relatório de carga embarcada atráves dos filtros passados pelo usuário.
        /// </summary>
        private void CarregarRelatorio()
        {
            // Every check appends to mensagens, so all problems reach the user in one alert
            // instead of stopping at the first.
            List<string> mensagens = new List<string>();

            // The order check below runs only when no message was added, which means both dates
            // parsed and these starting values were replaced.
            DateTime dataDe = DateTime.MaxValue;
            DateTime dataAte = DateTime.MinValue;
            // TryParse uses the server thread's current culture, so whether dd/mm/aaaa input is
            // read day-first depends on that culture.
            if (string.IsNullOrEmpty(txtPeriodoDe.Text.Trim()))
            {
                mensagens.Add("Preencha o campo período, por favor.");
            }
            else if (!(DateTime.TryParse(txtPeriodoDe.Text.Trim(), out dataDe)))
            {
                mensagens.Add("O campo período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
            }
            if (string.IsNullOrEmpty(txtPeriodoAte.Text.Trim()))
            {
                mensagens.Add("Preencha o campo até, por favor.");
            }
            else if (!(DateTime.TryParse(txtPeriodoAte.Text.Trim(), out dataAte)))
            {
                mensagens.Add("O campo até só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
            }
            // Equal dates pass, while a range such as 10/05 to 01/05 compares greater than zero
            // and adds the ordering message.
            if ((mensagens.Count == 0) && (dataDe.CompareTo(dataAte) > 0))
            {
                mensagens.Add("A data inicial do período deve ser menor ou igual à data final do período.");
            }
            if (mensagens.Count > 0)
            {
                MostrarMensagemErro(mensagens);
            }
            else
            {
                // A blank origin becomes null rather than an empty string; any other origin is
                // trimmed and uppercased.
                string origem = string.IsNullOrEmpty(txtOrigem.Text.Trim()) ? null : txtOrigem.Text.Trim().ToUpper();
                int? voo = null;
                {
                    int temp;
                    // Non-numeric flight text is dropped to null without a message, the same as a
                    // blank field.
                    if (!string.IsNullOrEmpty(txtVoo.Text.Trim()) && int.TryParse(txtVoo.Text.Trim(), out temp)) voo = temp;
                }

                // Preenche o cabeçalho da consulta.
                lblPeriodoDe.Text = dataDe.ToString("dd/MM/yyyy");
                lblPeriodoAte.Text = dataAte.ToString("dd/MM/yyyy");
                lblOrigem.Text = HttpUtility.HtmlEncode(origem);
                // A null voo prints as an empty string.
                lblVoo.Text = voo.ToString();

                // Exibi a consulta.
                if (rdoAnalitico.Checked)
                {
                    lblTituloPagina.Text = "Carga Embarcada [Analítico]";

                    // Any state other than rdoAnalitico checked, including neither radio checked,
                    // falls to the synthetic report.
                    repRelatorioAnalitico.DataSource = objCargaEmbarcadaBL.SelectEtapasCombinadasAnalitico(dataDe, dataAte, origem, voo);
                    repRelatorioAnalitico.DataBind();
                }
                else
                {
                    lblTituloPagina.Text = "Carga Embarcada [Sintético]";

                    repRelatorioSintetico.DataSource = objCargaEmbarcadaBL.SelectEtapasCombinadasSintetico(dataDe, dataAte, origem, voo);
                    repRelatorioSintetico.DataBind();
                }
            }
        }
        /// <summary>
        /// Método para limpar as informações do relatório de carga embarcada.
        /// </summary>
        private void LimparRelatorio()
        {
            // Limpa os dados do cabeçalho da consulta.
            lblPeriodoDe.Text = string.Empty;
            lblPeriodoAte.Text = string.Empty;
            lblOrigem.Text = string.Empty;
            lblVoo.Text = string.Empty;

            // Limpa os dados do relatório.
            repRelatorioSintetico.DataSource = null;
            // Binding a null source empties the repeater; both repeaters are cleared since either
            // may hold the last result.
            repRelatorioSintetico.DataBind();
            repRelatorioAnalitico.DataSource = null;
            repRelatorioAnalitico.DataBind();
        }
        /// <summary>
        /// Exibe uma mensagem de alerta na tela.
        /// </summary>
        /// <param name="mensagem">Mensagem que deve ser exibida.</param>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder cs = new StringBuilder();
            cs.Append("alert('");
            // Escaping single quotes keeps the message inside the JavaScript string literal.
            cs.Append(mensagem.Replace("'", "\\'"));
            cs.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", cs.ToString(), true);
        }
        /// <summary>
        /// Exibe as mensagens de erro na tela.
        /// </summary>
        /// <param name="erros">List<string> com as mensagens de erro que devem ser exibidas.</param>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder cs = new StringBuilder();
            cs.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    // Messages are joined with a JavaScript "\n" escape, so ["A","B"] produces
                    // alert('A\nB'); with one line per message.
                    cs.Append("\\n");
                }
                cs.Append(erros[i].Replace("'", "\\'"));
            }
            cs.Append("');");
            // ClientScript keeps only the first script registered with a given type and key in a
            // request.
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", cs.ToString(), true);
        }
        #endregion
    }
}
