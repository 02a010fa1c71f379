/*
 * Lets a crew member list and request passes on flights. A MultiView switches between a consult
 * view and an insert view. The consult view lists the member's passes from the first day of the
 * previous month; the insert view takes a flight number, origin and destination airports, a date
 * and a note. Row binding shortens long notes and shows a cancel button with a confirmation prompt
 * only on passes without a cancellation date. Cancelling and inserting go through
 * SolicitacaoPasseBL and then reload the grid. Errors from the page and from the insert are
 * gathered in one list and shown in a single alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Tripulantes
{
    public class SolicitacaoPasse : BasePage
    {
        protected MultiView mvwSolicitacaoPasse;
        protected View vwConsulta;
        protected Label Label1;
        protected Label lblTripulante;
        protected Label Label3;
        protected Label lblDataInicioConsulta;
        protected Button btnNovoPasse;
        protected Button btnVoltarHome;
        protected GridView gvPassesSolicitados;
        protected View vwInsere;
        protected Panel pnlPasseTripulanteExtra;
        protected Label Label4;
        protected Label lblCargo;
        protected Label Label6;
        protected Label lblNomeGuerra;
        protected Label Label8;
        protected TextBox txtNumeroVoo;
        protected RequiredFieldValidator rfvNumeroVoo;
        protected CompareValidator cvNumeroVoo;
        protected Label Label9;
        protected Label Label10;
        protected DropDownList ddlAeropOrigem;
        protected RequiredFieldValidator rfvAeropOrigem;
        protected Label Label11;
        protected DropDownList ddlAeropDestino;
        protected RequiredFieldValidator rfvAeropDestino;
        protected Label Label12;
        protected TextBox txtDataVoo;
        protected RequiredFieldValidator rfvDataVoo;
        protected CompareValidator cvDataVoo;
        protected Label Label13;
        protected TextBox txtObservacao;
        protected Label Label14;
        protected Button btnEnviar;
        protected Button btnLimpar;
        protected Button btnVoltarConsultaPasse;
        protected ValidationSummary vsPasseTripulanteExtra;

        #region Dependências...

        /// <summary>
        /// Created with the page, so each request works with its own business object.
        /// </summary>
        private SolicitacaoPasseBL objSolicitacaoPasseBL = new SolicitacaoPasseBL();

        #endregion

        #region Page_Load...

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The consult view is the starting view; the airport lists are loaded only here,
                // while the grid is reloaded again after each cancel and insert.
                mvwSolicitacaoPasse.SetActiveView(vwConsulta);
                CarregarCampos();
            }
        }

        #endregion

        #region Eventos...
        protected void gvPassesSolicitados_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // trata a observação para que caso seja muito grande apareça apenas parcialmente 
                // porém, todo conteúdo será mostrado ao passar o mouse na observação.
                Label lblObservacao = e.Row.FindControl("lblObservacao") as Label;
                // Notes up to 50 characters show in full; a longer note keeps its first 47
                // characters plus ..., so the visible text is still 50 long, and the tooltip
                // always carries the whole note. A 60-character note shows characters 1 to 47
                // followed by ...
                if (lblObservacao != null && DataBinder.Eval(e.Row.DataItem, "observacao") != null)
                {
                    string observacao = DataBinder.Eval(e.Row.DataItem, "observacao").ToString();
                    lblObservacao.ToolTip = observacao;
                    lblObservacao.Text = observacao.Length <= 50 ? observacao : observacao.Substring(0, 47) + "...";
                }

                // trata a visibilidade do botão de cancelar o passe conforme a data de cancelamento.
                // caso esteja nulo (passe não cancelado) o botão ficará visível preenchendo os parâmetros da exclusão.
                ImageButton objCancelarPasse = e.Row.FindControl("ibtnCancelarPasse") as ImageButton;
                // A null dtcancelado marks a pass that is still active, so only those rows get the
                // button made visible and configured.
                if (objCancelarPasse != null && DataBinder.Eval(e.Row.DataItem, "dtcancelado") == null)
                {
                    int seqPasse = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "seqpasse"));
                    // The pass sequence travels in CommandArgument, so the click handler knows
                    // which pass to cancel without another lookup.
                    objCancelarPasse.CommandArgument = seqPasse.ToString();
                    objCancelarPasse.Visible = true;

                    DateTime dtOper = Convert.ToDateTime(DataBinder.Eval(e.Row.DataItem, "dtoper"));
                    string nrVoo = DataBinder.Eval(e.Row.DataItem, "nrvoo").ToString();
                    string codIataOrigem = string.Empty;
                    // Each airport code falls back to empty text when its nested origin or
                    // destination path evaluates to null.
                    if (DataBinder.Eval(e.Row.DataItem, "sig_aeroportoOrigem.codiata") != null)
                        codIataOrigem = DataBinder.Eval(e.Row.DataItem, "sig_aeroportoOrigem.codiata").ToString();

                    string codIataDestino = string.Empty;
                    if (DataBinder.Eval(e.Row.DataItem, "sig_aeroportoDestino.codiata") != null)
                        codIataDestino = DataBinder.Eval(e.Row.DataItem, "sig_aeroportoDestino.codiata").ToString();

                    // The translated template receives the flight number as {0}, the date as
                    // dd/MM/yyyy as {1}, and the origin and destination codes as {2} and {3}.
                    string confirmacao = string.Format(ObterTraducao("SolicitacaoPasse_CancelarConfirmacao"), nrVoo, dtOper.ToString("dd/MM/yyyy"), codIataOrigem, codIataDestino);
                    // The click posts back only when the user confirms, because the handler
                    // returns the result of confirm.
                    objCancelarPasse.OnClientClick = "javascript:return confirm('" + confirmacao + "')";
                }
            }
        }

        protected void ibtnCancelarPasse_Click(object sender, EventArgs e)
        {
            ImageButton objCancelarPasse = sender as ImageButton;
            if (objCancelarPasse != null)
            {
                // CommandArgument holds the seqpasse text set during row binding.
                int seqPasse = Convert.ToInt32(objCancelarPasse.CommandArgument);

                // chama o método para cancelar o passe no banco...
                objSolicitacaoPasseBL.CancelarPasse(seqPasse);

                // Reloading rebinds the rows from the business layer after the cancellation,
                // before the success alert is registered.
                CarregarGridPassesSolicitados();
                MostrarMensagem(ObterTraducao("SolicitacaoPasse_CancelarSucesso"));
            }
            else
            {
                // Reached only when the event sender is not an ImageButton.
                throw new ApplicationException(ObterTraducao("SolicitacaoPasse_CancelarErro"));
            }
        }

        protected void btnNovoPasse_Click(object sender, EventArgs e)
        {
            // Fields are cleared before the switch, so the insert view never shows values left
            // from an earlier attempt.
            LimpaCampos();
            mvwSolicitacaoPasse.SetActiveView(vwInsere);
        }

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Runs the bridge page in the same request with hometripulantes.asp as the
            // destination; the browser address stays the same.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
           
        }

        protected void btnVoltarConsultaPasse_Click(object sender, EventArgs e)
        {
            LimpaCampos();
            mvwSolicitacaoPasse.SetActiveView(vwConsulta);
        }

        protected void btnLimpar_Click(object sender, EventArgs e)
        {
            LimpaCampos();
        }

        protected void btnEnviar_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the page's validators, such as those on flight number,
            // airports and date; nothing is built when any of them fails.
            if (Page.IsValid)
            {
                decimal seqTripulante = Convert.ToDecimal(Session["member"]);

                sig_trippasse objInsertTripPasse = new sig_trippasse();
                objInsertTripPasse.seqtripulante = seqTripulante;

                // Each optional field is set only when filled, leaving the entity's default
                // otherwise; Convert.ToDecimal throws if the flight number text is not numeric.
                if (!string.IsNullOrEmpty(this.txtNumeroVoo.Text.Trim()))
                    objInsertTripPasse.nrvoo = Convert.ToDecimal(this.txtNumeroVoo.Text.Trim());

                // Index 0 is the blank item added when the lists are loaded, so only a real
                // airport choice sets the sequence.
                if(this.ddlAeropOrigem.SelectedIndex > 0)
                    objInsertTripPasse.seqaeroporig = Convert.ToDecimal(ddlAeropOrigem.SelectedValue);

                if (ddlAeropDestino.SelectedIndex > 0)
                    objInsertTripPasse.seqaeropdest = Convert.ToDecimal(ddlAeropDestino.SelectedValue);

                if (!string.IsNullOrEmpty(this.txtObservacao.Text.Trim()))
                    objInsertTripPasse.observacao = this.txtObservacao.Text.Trim();

                // Errors found here and any added by the business layer share this list.
                List<string> erros = new List<string>();
                if (!string.IsNullOrEmpty(txtDataVoo.Text.Trim()))
                {
                    DateTime dataVoo;
                    bool ehDataValida = DateTime.TryParse(txtDataVoo.Text.Trim(), out dataVoo);
                    // An unparseable date adds the translated error instead of setting dtoper;
                    // both parses read the text with the current culture.
                    if (ehDataValida)
                        objInsertTripPasse.dtoper = Convert.ToDateTime(txtDataVoo.Text.Trim());
                    else
                        erros.Add(ObterTraducao("SolicitacaoPasse_DataInvalida"));
                }

                // Both arguments are passed by ref, so Insert can fill the entity and append
                // errors; the call also runs when the date already failed, and the count check
                // below still sends that case to the error alert.
                objSolicitacaoPasseBL.Insert(ref objInsertTripPasse, ref erros);

                // Only an empty list counts as success: the form is cleared, the grid reloaded and
                // the consult view shown before the success alert.
                if (erros.Count == 0)
                {
                    LimpaCampos();
                    CarregarGridPassesSolicitados();
                    mvwSolicitacaoPasse.SetActiveView(vwConsulta);
                    MostrarMensagem(ObterTraducao("SolicitacaoPasse_OperacaoRealizadaSucesso"));
                }
                else
                {
                    MostrarMensagemErro(erros);
                }
            }
        }
        #endregion

        #region Métodos...

        /// <summary>
        /// Carrega os campos necessários na página.
        /// </summary>
        private void CarregarCampos()
        {
            // The date validator compares against today's date in the server's short date format,
            // set once on first load.
            this.cvDataVoo.ValueToCompare = DateTime.Now.ToShortDateString();

            this.lblTripulante.Text = Session["login"].ToString();
            // Cargo comes from the codcargo session entry and the nickname label reuses the login;
            // ToString throws if either entry is missing.
            this.lblCargo.Text = Session["codcargo"].ToString();
            lblNomeGuerra.Text = Session["login"].ToString();

            CarregarGridPassesSolicitados();
            CarregarDdlsAeroporto();
        }

        /// <summary>
        /// Carrega o grid de passes solicitados na página.
        /// Deve ser trazer apenas os passes solicitados
        /// pelo usuário pelo período desejado.
        /// </summary>
        private void CarregarGridPassesSolicitados()
        {
            // The period starts on the first of the previous month; AddMonths handles the year
            // change, so a request in January starts on the first of December of the prior year.
            DateTime dataInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dataInicio = dataInicio.AddMonths(-1); // mês anterior
            // MMMM writes the full month name in the current culture.
            this.lblDataInicioConsulta.Text = dataInicio.ToString("MMMM/yyyy");

            decimal seqTripulante = Convert.ToDecimal(Session["member"]);
            // Only the session member's passes from that start date are requested.
            gvPassesSolicitados.DataSource = objSolicitacaoPasseBL.SelectTripPasse(dataInicio, seqTripulante);
            gvPassesSolicitados.DataBind();
        }

        /// <summary>
        /// Carrega o componente de aeroporto na página.
        /// </summary>
        private void CarregarDdlsAeroporto()
        {
            // One query feeds both dropdowns with the same airport list.
            List<sig_aeroporto> listAeroportos = objSolicitacaoPasseBL.SelectAeroportoAll();

            this.ddlAeropOrigem.DataTextField = "codiata";
            this.ddlAeropOrigem.DataValueField = "seqaeroporto";
            this.ddlAeropOrigem.DataSource = listAeroportos;
            this.ddlAeropOrigem.DataBind();
            
            // The blank item is inserted after DataBind because binding replaces the existing
            // items; it holds index 0, which the send handler treats as no choice.
            this.ddlAeropOrigem.Items.Insert(0, string.Empty);
            

            this.ddlAeropDestino.DataTextField = "codiata";
            this.ddlAeropDestino.DataValueField = "seqaeroporto";
            this.ddlAeropDestino.DataSource = listAeroportos;
            this.ddlAeropDestino.DataBind();
            this.ddlAeropDestino.Items.Insert(0, string.Empty); 
        }

        private void LimpaCampos()
        {
            this.txtNumeroVoo.Text = string.Empty;
            // ClearSelection unselects every item, so each dropdown falls back to showing its
            // blank first item.
            this.ddlAeropOrigem.ClearSelection();
            this.ddlAeropDestino.ClearSelection();
            this.txtDataVoo.Text = string.Empty;
            this.txtObservacao.Text = string.Empty;
            this.txtNumeroVoo.Focus();
        }

        /// <summary>
        /// Mostra uma mensagem de alerta ao usuário.
        /// </summary>
        /// <param name="mensagem">Mensagem a ser mostrada ao usuário.</param>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder strMensagem = new StringBuilder();
            strMensagem.Append("alert('");
            // Escapes single quotes for the JavaScript string; the key Mensagem allows one such
            // alert per request.
            strMensagem.Append(mensagem.Replace("'", "\\'"));
            strMensagem.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", strMensagem.ToString(), true);
        }

        /// <summary>
        /// Mostra uma mensagem de erro ao usuário con detalhes dos erros ocorridos.
        /// </summary>
        /// <param name="erros">Lista de mensagens de erro que devem ser mostradas ao usuário.</param>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder strMensagem = new StringBuilder();
            strMensagem.Append("alert('");
            // Errors are joined by the JavaScript escape \n, so errors A and B produce
            // alert('A\nB'); and each shows on its own line.
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                    strMensagem.Append("\\n");

                strMensagem.Append(erros[i].Replace("'", "\\'"));
            }
            
            strMensagem.Append("');");
            // The key ErroUpdate differs from Mensagem, so an error alert and a plain alert can
            // both register in one request.
            ClientScript.RegisterStartupScript(GetType(), "ErroUpdate", strMensagem.ToString(), true);
        }

        #endregion
    }
}
