/*
 * Lists, searches, creates, edits and deletes stay records on a Web Forms page with two views: a
 * search grid and a detail form. Each record holds an airport, an aircraft, a flight date and
 * number, start and end times, a note and an 'M'/'P' type. A search fills a DataTable that is
 * cached in ViewState, so re-sorting re-binds it through a DataView without querying again.
 * Clicking a row stores the record key (airport sequence, registration, start) in ViewState and
 * opens the detail view with the key fields locked; a null key means new-record mode instead.
 * Saving validates, checks duplicates for new records only and writes through the business layer.
 * Start and end dates can be fetched by a script injected for the detail view, or by a postback
 * when that script cannot send the request.
 */
using OBVARIX.BL;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using OBVARIX.Web.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Funcionarios
{
    public partial class PermanenciaAeronaves : BasePage
    {
        /// <summary>
        /// Every data operation on this page goes through this one business-layer instance, created
        /// anew with each page object, so nothing in it outlives the request.
        /// </summary>
        private PermanenciaAeronavesBL objPermanenciaAeronavesBL = new PermanenciaAeronavesBL();

        /// <summary>
        /// Result of the last search, kept in ViewState so sorting and later postbacks reuse it.
        /// Null means no search has been run, or Pesquisar has cleared it, and makes
        /// CarregarGridPermanenciaAeronaves query again.
        /// </summary>
        private DataTable dtPermanenciaAeronaves
        {
            get
            {
                return ViewState["dtPermanenciaAeronaves"] as DataTable;
            }
            set
            {
                ViewState["dtPermanenciaAeronaves"] = value;
            }
        }

        /// <summary>
        /// Current grid sort order. A missing ViewState entry is written back as Ascending on first
        /// read, so the getter never returns an unset value.
        /// </summary>
        private SortDirection GridPermanenciaAeronavesSortDirection
        {
            get
            {
                if (ViewState["GridPermanenciaAeronavesSortDirection"] == null)
                {
                    ViewState["GridPermanenciaAeronavesSortDirection"] = SortDirection.Ascending;
                }

                return (SortDirection)ViewState["GridPermanenciaAeronavesSortDirection"];
            }
            set
            {
                ViewState["GridPermanenciaAeronavesSortDirection"] = value;
            }
        }

        /// <summary>
        /// Name of the column currently sorted, matched against each column's SortExpression. Null
        /// means unsorted, which is how Pesquisar resets the grid.
        /// </summary>
        private string GridPermanenciaAeronavesSortExpression
        {
            get
            {
                return ViewState["GridPermanenciaAeronavesSortExpression"] as string;
            }
            set
            {
                ViewState["GridPermanenciaAeronavesSortExpression"] = value;
            }
        }

        /// <summary>
        /// Adds the row behaviour just before output, so rows created by any bind in this request
        /// get it. The onmouseout background alternates by even or odd DataItemIndex to restore the
        /// row's own striping. The onclick attribute turns the whole row into a "Select$index"
        /// postback, handled by gvPermanenciaAeronaves_RowCommand, and the final true registers
        /// that argument for event validation.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            foreach (GridViewRow dataRow in gvPermanenciaAeronaves.Rows)
            {
                if (dataRow.RowType == DataControlRowType.DataRow)
                {
                    dataRow.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.background='#CCCC00';";

                    if (dataRow.DataItemIndex % 2 == 0)
                    {
                        dataRow.Attributes["onmouseout"] = "this.style.background='#FFFFFF';";
                    }
                    else
                    {
                        dataRow.Attributes["onmouseout"] = "this.style.background='#EEEEEE';";
                    }

                    dataRow.Attributes["onclick"] = Page.ClientScript.GetPostBackClientHyperlink(gvPermanenciaAeronaves, "Select$" + dataRow.DataItemIndex, true);
                }
            }

            base.Render(writer);
        }

        /// <summary>
        /// Runs as each row is created; only the header row gets the arrow, and only when a sort
        /// column is known.
        /// </summary>
        protected void gvPermanenciaAeronaves_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Returns -1 when no column's SortExpression equals the stored one, for example
                // before any sort; in that case no image is added.
                int columnIndex = GetSortColumnIndex();
                if (columnIndex != -1)
                {
                    AddSortImage(columnIndex, e.Row);
                }
            }
        }

        /// <summary>
        /// Handles the "Select$n" postbacks emitted in Render. The form is cleared first so
        /// leftovers from a previous record or a new entry don't survive. The key is then read from
        /// the row's DataKeys and the record is loaded in locked edit mode.
        /// </summary>
        protected void gvPermanenciaAeronaves_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                LimparCampos();

                // CommandArgument carries the number placed after "Select$" in Render; it indexes
                // DataKeys below.
                int index = Int32.Parse(e.CommandArgument.ToString());

                // These three values together identify the record for loading, saving and
                // deleting, and they switch btnGravar_Click into edit mode by being non-null.
                SeqAeroporto = Convert.ToDecimal(gvPermanenciaAeronaves.DataKeys[index]["SeqAeroporto"]);
                AeronavePrefixo = gvPermanenciaAeronaves.DataKeys[index]["AeronavePrefixo"].ToString();
                DataInicio = Convert.ToDateTime(gvPermanenciaAeronaves.DataKeys[index]["DataInicio"]);

                CarregarDadosPermanenciaAeronaves();

                mvwPermanenciaAeronaves.SetActiveView(vwDetalheRegistro);
            }
        }

        /// <summary>
        /// Toggles direction when the same column header is clicked again; a different column
        /// always starts Ascending. Example: clicking the same column twice goes Ascending to
        /// Descending, and clicking a new one resets to Ascending. The cached table is re-sorted,
        /// not re-queried.
        /// </summary>
        protected void gvPermanenciaAeronaves_Sorting(object sender, GridViewSortEventArgs e)
        {
            if (e.SortExpression == GridPermanenciaAeronavesSortExpression)
            {
                if (GridPermanenciaAeronavesSortDirection == SortDirection.Ascending)
                {
                    GridPermanenciaAeronavesSortDirection = SortDirection.Descending;
                }
                else
                {
                    GridPermanenciaAeronavesSortDirection = SortDirection.Ascending;
                }
            }
            else
            {
                GridPermanenciaAeronavesSortDirection = SortDirection.Ascending;
            }

            GridPermanenciaAeronavesSortExpression = e.SortExpression;

            CarregarGridPermanenciaAeronaves();
        }

        /// <summary>
        /// Shows at most 50 characters of the note in the grid while the full text stays in the
        /// tooltip.
        /// </summary>
        protected void gvPermanenciaAeronaves_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblObservacao = e.Row.FindControl("lblObservacao") as Label;

                // Rows without the label or with a null note keep the label as the markup left it.
                if (lblObservacao != null && DataBinder.Eval(e.Row.DataItem, "Observacao") != null)
                {
                    string observacao = DataBinder.Eval(e.Row.DataItem, "Observacao").ToString();

                    lblObservacao.ToolTip = observacao;
                    // Example: a 60-character note becomes its first 47 characters plus "...", 50
                    // in total, while a note of exactly 50 is shown whole.
                    lblObservacao.Text = observacao.Length <= 50 ? observacao : observacao.Substring(0, 47) + "...";
                }
            }
        }

        /// <summary>
        /// Queries only when no cached table exists, then applies the stored sort and binds.
        /// Sorting after a search therefore uses the rows from the last Pesquisar, even if the
        /// filter boxes have been edited since.
        /// </summary>
        private void CarregarGridPermanenciaAeronaves()
        {
            if (dtPermanenciaAeronaves == null)
            {
                List<string> erros = new List<string>();

                // MaxValue is only a placeholder; any path where a date failed to parse returns
                // before the value is used.
                DateTime periodoDe = DateTime.MaxValue;
                DateTime periodoAte = DateTime.MaxValue;

                if (String.IsNullOrEmpty(txtPeriodoDe.Text.Trim()))
                {
                    erros.Add("Preencha o campo inicial do período, por favor.");
                }
                else if (!DateTime.TryParse(txtPeriodoDe.Text.Trim(), out periodoDe))
                {
                    erros.Add("O campo inicial do período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                }

                if (String.IsNullOrEmpty(txtPeriodoAte.Text.Trim()))
                {
                    erros.Add("Preencha o campo final do período, por favor.");
                }
                else if (!DateTime.TryParse(txtPeriodoAte.Text.Trim(), out periodoAte))
                {
                    erros.Add("O campo final do período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                }

                // On any period error the method returns without querying or binding, and all
                // messages are shown together in one alert.
                if (erros.Count > 0)
                {
                    txtPeriodoDe.Focus();
                    MostrarMensagemErro(erros);
                    return;
                }

                // Blank filters become null, and filled ones are trimmed and upper-cased before
                // being sent to the query.
                string asPrefixo = String.IsNullOrEmpty(txtAeronave.Text.Trim()) ? null : txtAeronave.Text.Trim().ToUpper();
                string asIataIcao = String.IsNullOrEmpty(txtBase.Text.Trim()) ? null : txtBase.Text.Trim().ToUpper();
                // The selected type value is passed as it is, including whatever the list's "all"
                // option holds.
                string asTipoPermanencia = ddlTipoPermanencia.SelectedValue;

                // Extends the end date to the last second of that day so the whole day is
                // included. Example: "31/01/2010" parses to midnight and becomes 31/01/2010
                // 23:59:59.
                periodoAte = periodoAte.AddDays(1).AddSeconds(-1);

                List<PermanenciaAeronavesDTO> lstPermanenciaAeronavesDTO = objPermanenciaAeronavesBL.SelectPermanenciaAeronaves(periodoDe, periodoAte, asPrefixo, asIataIcao, asTipoPermanencia);

                // The typed list is turned into a DataTable so it can be kept in ViewState and
                // sorted through DataView.Sort.
                dtPermanenciaAeronaves = CollectionHelper.ConvertTo<PermanenciaAeronavesDTO>(lstPermanenciaAeronavesDTO);
            }

            if (GridPermanenciaAeronavesSortExpression != null)
            {
                String sortDirection;

                if (GridPermanenciaAeronavesSortDirection == SortDirection.Ascending)
                {
                    // Builds a DataView sort string, for example "DataInicio ASC" or "DataInicio
                    // DESC".
                    sortDirection = GridPermanenciaAeronavesSortExpression + " ASC";
                }
                else
                {
                    sortDirection = GridPermanenciaAeronavesSortExpression + " DESC";
                }

                // Sorting the table's DefaultView changes only the order of the view; the cached
                // rows are left as they are.
                DataView dv = dtPermanenciaAeronaves.DefaultView;
                dv.Sort = sortDirection;

                gvPermanenciaAeronaves.DataSource = dv;
            }
            else
            {
                gvPermanenciaAeronaves.DataSource = dtPermanenciaAeronaves.DefaultView;
            }

            gvPermanenciaAeronaves.DataBind();
        }

        /// <summary>
        /// Finds the position of the sorted column among the grid's declared columns so the header
        /// arrow goes in the right cell.
        /// </summary>
        private int GetSortColumnIndex()
        {
            foreach (DataControlField field in gvPermanenciaAeronaves.Columns)
            {
                if (field.SortExpression == GridPermanenciaAeronavesSortExpression)
                {
                    return gvPermanenciaAeronaves.Columns.IndexOf(field);
                }
            }

            return -1;
        }

        /// <summary>
        /// Appends an up or down arrow with a matching tooltip to the header cell after its
        /// existing content.
        /// </summary>
        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            Image sortImage = new Image();

            if (GridPermanenciaAeronavesSortDirection == SortDirection.Ascending)
            {
                sortImage.ImageUrl = "~/Images/triangle_up.png";
                sortImage.ToolTip = "Ordem Crescente";
            }
            else
            {
                sortImage.ImageUrl = "~/Images/triangle_down.png";
                sortImage.ToolTip = "Ordem Decrescente";
            }

            headerRow.Cells[columnIndex].Controls.Add(sortImage);
        }

        /// <summary>
        /// Airport part of the selected record's key. Null means no record is loaded (new-record
        /// mode), and LimparCampos resets it to null.
        /// </summary>
        private decimal? SeqAeroporto
        {
            get
            {
                if (ViewState["SeqAeroporto"] == null)
                {
                    return null;
                }

                return Convert.ToDecimal(ViewState["SeqAeroporto"]);
            }
            set
            {
                ViewState["SeqAeroporto"] = value;
            }
        }

        /// <summary>
        /// Aircraft registration part of the record key, null in new-record mode.
        /// </summary>
        private string AeronavePrefixo
        {
            get
            {
                if (ViewState["AeronavePrefixo"] == null)
                {
                    return null;
                }

                return ViewState["AeronavePrefixo"].ToString();
            }
            set
            {
                ViewState["AeronavePrefixo"] = value;
            }
        }

        /// <summary>
        /// Start date and time part of the record key, null in new-record mode.
        /// </summary>
        private DateTime? DataInicio
        {
            get
            {
                if (ViewState["DataInicio"] == null)
                {
                    return null;
                }

                return Convert.ToDateTime(ViewState["DataInicio"]);
            }
            set
            {
                ViewState["DataInicio"] = value;
            }
        }

        /// <summary>
        /// On first load only, fills both lists, adds the delete confirmation and opens the search
        /// view; postbacks keep these through control state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CarregarDdlAeroporto();
                CarregarDdlAeronave();

                AdicionarAtributos();

                mvwPermanenciaAeronaves.SetActiveView(vwConsulta);
            }
        }

        /// <summary>
        /// Injects the client script only while the detail view is active, because it looks up
        /// detail-view controls that are not rendered in the search view.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            if (mvwPermanenciaAeronaves.GetActiveView() == vwDetalheRegistro)
            {
                InserirFuncoesJavaScript();
            }
        }

        /// <summary>
        /// A new search drops the cached results and the sort state before loading.
        /// </summary>
        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        /// <summary>
        /// Opens an empty, unlocked form; LimparCampos nulls the key, so the next save counts as a
        /// new record.
        /// </summary>
        protected void btnNovoRegistro_Click(object sender, EventArgs e)
        {
            LimparCampos();

            mvwPermanenciaAeronaves.SetActiveView(vwDetalheRegistro);

            ddlAeroporto.Focus();
        }

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=home.asp");
        }

        /// <summary>
        /// Server-side path for loading start and end dates. The injected script normally handles
        /// the button click and cancels the postback, so this runs when that script cannot create a
        /// request. It validates the same four fields as the client check, then asks the business
        /// layer for the dates.
        /// </summary>
        protected void btnCarregarDatasPermanencia_Click(object sender, EventArgs e)
        {
            sig_permanencia permanencia = new sig_permanencia();
            List<string> erros = new List<string>();

            if (string.IsNullOrEmpty(ddlAeroporto.SelectedValue.Trim()))
            {
                erros.Add("Selecione um Aeroporto, por favor.");
            }
            else
            {
                // Convert.ToDecimal is reached only for a non-empty value, and the values come
                // from the seqaeroporto field bound in CarregarDdlAeroporto.
                permanencia.seqaeroporto = Convert.ToDecimal(ddlAeroporto.SelectedValue);
            }

            if (string.IsNullOrEmpty(ddlAeronave.SelectedValue.Trim()))
            {
                erros.Add("Selecione uma Aeronave, por favor.");
            }
            else
            {
                permanencia.prefixo = ddlAeronave.SelectedValue;
            }

            if (string.IsNullOrEmpty(txtDataVoo.Text.Trim()))
            {
                erros.Add("Preencha o campo Data do Voo, por favor.");
            }
            else
            {
                DateTime dtoper;

                if (DateTime.TryParse(txtDataVoo.Text.Trim(), out dtoper))
                {
                    permanencia.dtoper = dtoper;
                }
                else
                {
                    erros.Add("O campo Data do Voo só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                }
            }

            if (string.IsNullOrEmpty(txtVoo.Text.Trim()))
            {
                erros.Add("Preencha o campo Voo, por favor.");
            }
            else
            {
                decimal nrvoo;

                if (decimal.TryParse(txtVoo.Text.Trim(), out nrvoo))
                {
                    permanencia.nrvoo = nrvoo;
                }
                else
                {
                    erros.Add("O campo Voo só pode ser preenchido com números.");
                }
            }

            // All field errors are gathered first and shown in one alert, with focus moved to the
            // first field.
            if (erros.Count > 0)
            {
                ddlAeroporto.Focus();
                MostrarMensagemErro(erros);
                return;
            }

            sig_permanencia novaPermanencia = objPermanenciaAeronavesBL.SelectDatasPermanencia(permanencia);

            // A null result, or one where both dates are still DateTime.MinValue, counts as not
            // found; the date boxes are cleared so old values are not saved by mistake.
            if (novaPermanencia == null || (novaPermanencia.dthrinicio == DateTime.MinValue && novaPermanencia.dthrfim == DateTime.MinValue))
            {
                txtInicio.Text = string.Empty;
                txtFim.Text = string.Empty;

                txtInicio.Focus();

                erros.Add("Não foi possível obter as datas da permanência da aeronave a partir dos dados informados.");

                MostrarMensagemErro(erros);
                return;
            }

            // Each date is formatted on its own, so a result with only one date fills only that
            // box.
            txtInicio.Text = novaPermanencia.dthrinicio != DateTime.MinValue ? novaPermanencia.dthrinicio.ToString("dd/MM/yyyy HH:mm") : string.Empty;
            txtFim.Text = novaPermanencia.dthrfim != DateTime.MinValue ? novaPermanencia.dthrfim.ToString("dd/MM/yyyy HH:mm") : string.Empty;

            txtObservacao.Focus();
        }

        /// <summary>
        /// Page.IsValid covers the page's validators; the checks below repeat them and add parsing
        /// and the start-before-end rule.
        /// </summary>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                sig_permanencia permanencia = new sig_permanencia();
                List<string> erros = new List<string>();

                if (string.IsNullOrEmpty(ddlAeroporto.SelectedValue.Trim()))
                {
                    erros.Add("Selecione um Aeroporto, por favor.");
                }
                else
                {
                    permanencia.seqaeroporto = Convert.ToDecimal(ddlAeroporto.SelectedValue);
                }

                if (string.IsNullOrEmpty(ddlAeronave.SelectedValue.Trim()))
                {
                    erros.Add("Selecione uma Aeronave, por favor.");
                }
                else
                {
                    permanencia.prefixo = ddlAeronave.SelectedValue;
                }

                if (string.IsNullOrEmpty(txtDataVoo.Text.Trim()))
                {
                    erros.Add("Preencha o campo Data do Voo, por favor.");
                }
                else
                {
                    DateTime dtoper;

                    if (DateTime.TryParse(txtDataVoo.Text.Trim(), out dtoper))
                    {
                        permanencia.dtoper = dtoper;
                    }
                    else
                    {
                        erros.Add("O campo Data do Voo só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                    }
                }

                if (string.IsNullOrEmpty(txtVoo.Text.Trim()))
                {
                    erros.Add("Preencha o campo Voo, por favor.");
                }
                else
                {
                    decimal nrvoo;

                    if (decimal.TryParse(txtVoo.Text.Trim(), out nrvoo))
                    {
                        permanencia.nrvoo = nrvoo;
                    }
                    else
                    {
                        erros.Add("O campo Voo só pode ser preenchido com números.");
                    }
                }

                // Start and end use the date-and-time format, unlike the flight date.
                if (string.IsNullOrEmpty(txtInicio.Text.Trim()))
                {
                    erros.Add("Preencha o campo Início, por favor.");
                }
                else
                {
                    DateTime dthrinicio;

                    if (DateTime.TryParse(txtInicio.Text.Trim(), out dthrinicio))
                    {
                        permanencia.dthrinicio = dthrinicio;
                    }
                    else
                    {
                        erros.Add("O campo Início só pode ser preenchido com datas válidas no formato (dd/mm/aaaa hh:mm).");
                    }
                }

                if (string.IsNullOrEmpty(txtFim.Text.Trim()))
                {
                    erros.Add("Preencha o campo Fim, por favor.");
                }
                else
                {
                    DateTime dthrfim;

                    if (DateTime.TryParse(txtFim.Text.Trim(), out dthrfim))
                    {
                        permanencia.dthrfim = dthrfim;

                        // Compares only when both dates parsed; equal times are rejected, so a
                        // stay must last longer than zero.
                        if (permanencia.dthrinicio >= permanencia.dthrfim)
                        {
                            erros.Add("O campo Início deve ser menor do que o campo Fim!");
                        }
                    }
                    else
                    {
                        erros.Add("O campo Fim só pode ser preenchido com datas válidas no formato (dd/mm/aaaa hh:mm).");
                    }
                }

                // A blank note leaves the property unset, so no empty string is stored.
                if (!string.IsNullOrEmpty(txtObservacao.Text.Trim()))
                {
                    permanencia.observacao = txtObservacao.Text.Trim();
                }

                if (erros.Count > 0)
                {
                    MostrarMensagemErro(erros);
                    return;
                }

                // A checked Manobra radio gives 'M' and anything else gives 'P'; LimparCampos
                // makes Patio the default.
                permanencia.tipopermanencia = rdoManobra.Checked ? 'M' : 'P';

                // The duplicate check runs only for new records (all three key properties null).
                // The && short-circuit skips the business-layer call while editing a loaded
                // record.
                if (SeqAeroporto == null && AeronavePrefixo == null && DataInicio == null && objPermanenciaAeronavesBL.RegistroDuplicado(permanencia))
                {
                    StringBuilder sbTextoErro = new StringBuilder();

                    sbTextoErro.Append("Já existe um registro para a aeronave [");
                    sbTextoErro.Append(ddlAeronave.SelectedItem.Text);
                    sbTextoErro.Append("] no aeroporto [");
                    sbTextoErro.Append(ddlAeroporto.SelectedItem.Text);
                    sbTextoErro.Append("] com início em [");
                    sbTextoErro.Append(txtInicio.Text);
                    sbTextoErro.Append("].");

                    // The field errors are already known to be empty here; clearing makes sure the
                    // alert holds only the duplicate message.
                    erros.Clear();
                    erros.Add(sbTextoErro.ToString());
                    MostrarMensagemErro(erros);
                    return;
                }

                // After a save, the key of the saved record becomes the current key, so the form
                // reloads it in locked mode and later saves of this record skip the duplicate
                // check.
                objPermanenciaAeronavesBL.Gravar(permanencia);

                SeqAeroporto = permanencia.seqaeroporto;
                AeronavePrefixo = permanencia.prefixo;
                DataInicio = permanencia.dthrinicio;

                CarregarDadosPermanenciaAeronaves();

                MostrarMensagem("Operação realizada com sucesso.");
            }
        }

        /// <summary>
        /// Returns to the search view and re-runs the search only when both period boxes hold valid
        /// dates. This avoids the error alert that CarregarGridPermanenciaAeronaves would raise for
        /// an empty or invalid period.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            LimparCampos();

            DateTime dtPeriodo;

            if (!string.IsNullOrEmpty(txtPeriodoDe.Text.Trim()) && DateTime.TryParse(txtPeriodoDe.Text.Trim(), out dtPeriodo)
                && !string.IsNullOrEmpty(txtPeriodoAte.Text.Trim()) && DateTime.TryParse(txtPeriodoAte.Text.Trim(), out dtPeriodo))
            {
                Pesquisar();
            }

            mvwPermanenciaAeronaves.SetActiveView(vwConsulta);
        }

        /// <summary>
        /// Deletes by the key stored when the record was loaded. The button is visible only after
        /// CarregarDadosPermanenciaAeronaves has set that key, and the client confirm added in
        /// AdicionarAtributos runs first.
        /// </summary>
        protected void btnExcluir_Click(object sender, EventArgs e)
        {
            objPermanenciaAeronavesBL.Excluir(SeqAeroporto.Value, AeronavePrefixo, DataInicio.Value);

            // Afterwards the form returns to new-record mode, and the grid is not refreshed until
            // the next search.
            LimparCampos();

            ddlAeroporto.Focus();

            MostrarMensagem("Operação realizada com sucesso.");
        }

        /// <summary>
        /// Resetting the cached table to null is what makes the next load query the database
        /// instead of reusing old rows.
        /// </summary>
        private void Pesquisar()
        {
            GridPermanenciaAeronavesSortExpression = null;
            GridPermanenciaAeronavesSortDirection = SortDirection.Ascending;
            dtPermanenciaAeronaves = null;

            CarregarGridPermanenciaAeronaves();
        }

        /// <summary>
        /// The empty item inserted at index 0 is the "nothing selected" state that both the server
        /// and the client checks test for by an empty value.
        /// </summary>
        private void CarregarDdlAeroporto()
        {
            List<sig_aeroporto> lstAeroporto = objPermanenciaAeronavesBL.SelectAeroportoAll();

            ddlAeroporto.DataTextField = "codiata";
            ddlAeroporto.DataValueField = "seqaeroporto";
            ddlAeroporto.DataSource = lstAeroporto;
            ddlAeroporto.DataBind();
            ddlAeroporto.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// Shows prefixored as the text but posts prefixo as the value, which is the value stored
        /// in the record and matched by SelectedValue.
        /// </summary>
        private void CarregarDdlAeronave()
        {
            List<sig_aeronave> lstAeronave = objPermanenciaAeronavesBL.SelectAeronaveAll();

            ddlAeronave.DataTextField = "prefixored";
            ddlAeronave.DataValueField = "prefixo";
            ddlAeronave.DataSource = lstAeronave;
            ddlAeronave.DataBind();
            ddlAeronave.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// Switches the form into edit mode for the record whose key is in ViewState. The key
        /// fields and the start time are locked, both by their CSS class and by Enabled/ReadOnly,
        /// while the end time, note and type stay editable. It needs SeqAeroporto and DataInicio to
        /// be set, because .Value is read on both.
        /// </summary>
        private void CarregarDadosPermanenciaAeronaves()
        {
            ddlAeroporto.CssClass = ddlAeroporto.CssClass.Replace("ConteudoEditavel", "ConteudoFixo");
            ddlAeronave.CssClass = ddlAeronave.CssClass.Replace("ConteudoEditavel", "ConteudoFixo");
            txtDataVoo.CssClass = txtDataVoo.CssClass.Replace("ConteudoEditavel", "ConteudoFixo");
            txtVoo.CssClass = txtVoo.CssClass.Replace("ConteudoEditavel", "ConteudoFixo");
            txtInicio.CssClass = txtInicio.CssClass.Replace("ConteudoEditavel", "ConteudoFixo");

            ddlAeroporto.Enabled = false;
            ddlAeronave.Enabled = false;
            txtDataVoo.ReadOnly = true;
            txtVoo.ReadOnly = true;
            btnCarregarDatasPermanencia.Enabled = false;
            txtInicio.ReadOnly = true;

            btnExcluir.Visible = true;

            sig_permanencia permanencia = objPermanenciaAeronavesBL.SelectDadosPermanenciaAeronaves(SeqAeroporto.Value, AeronavePrefixo, DataInicio.Value);

            // Selecting by value needs the record's airport and aircraft to be present in the
            // lists loaded on first request.
            ddlAeroporto.SelectedValue = permanencia.seqaeroporto.ToString();
            ddlAeronave.SelectedValue = permanencia.prefixo;
            txtDataVoo.Text = permanencia.dtoper.ToString("dd/MM/yyyy HH:mm");
            txtVoo.Text = permanencia.nrvoo.ToString();
            txtInicio.Text = permanencia.dthrinicio.ToString("dd/MM/yyyy HH:mm");
            txtFim.Text = permanencia.dthrfim.ToString("dd/MM/yyyy HH:mm");
            txtObservacao.Text = permanencia.observacao;

            // Any type other than 'M' shows as Patio, which mirrors how btnGravar_Click maps the
            // radios.
            if (permanencia.tipopermanencia == 'M')
            {
                rdoManobra.Checked = true;
            }
            else
            {
                rdoPatio.Checked = true;
            }
        }

        /// <summary>
        /// Reverse of CarregarDadosPermanenciaAeronaves: unlocks the fields, hides delete, empties
        /// every text box in the detail panel, resets the radios and lists, and nulls the key.
        /// Nulling the key is what makes btnGravar_Click treat the next save as a new record.
        /// </summary>
        private void LimparCampos()
        {
            ddlAeroporto.CssClass = ddlAeroporto.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            ddlAeronave.CssClass = ddlAeronave.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            txtDataVoo.CssClass = txtDataVoo.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            txtVoo.CssClass = txtVoo.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            txtInicio.CssClass = txtInicio.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");

            ddlAeroporto.Enabled = true;
            ddlAeronave.Enabled = true;
            txtDataVoo.ReadOnly = false;
            txtVoo.ReadOnly = false;
            btnCarregarDatasPermanencia.Enabled = true;
            txtInicio.ReadOnly = false;

            btnExcluir.Visible = false;

            LimparCaixasDeTexto(pnlPermanenciaAeronave);

            rdoPatio.Checked = true;
            rdoManobra.Checked = false;

            ddlAeroporto.ClearSelection();
            ddlAeronave.ClearSelection();

            SeqAeroporto = null;
            AeronavePrefixo = null;
            DataInicio = null;
        }

        /// <summary>
        /// Walks the control tree depth-first and blanks every TextBox. It descends only into
        /// controls that are not text boxes and have children.
        /// </summary>
        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control ctrl in controle.Controls)
            {
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).Text = string.Empty;
                }
                else if (ctrl.HasControls())
                {
                    LimparCaixasDeTexto(ctrl);
                }
            }
        }

        /// <summary>
        /// Shows a single message as a browser alert after the page loads. Single quotes are
        /// escaped so the text cannot end the JavaScript string early.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder sbScript = new StringBuilder();

            sbScript.Append("alert('");
            sbScript.Append(mensagem.Replace("'", "\\'"));
            sbScript.Append("');");

            // The fixed key "Mensagem" means a second call in the same request is ignored by
            // ClientScript, so only the first message shows.
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sbScript.ToString(), true);
        }

        /// <summary>
        /// Joins all errors into one alert. The verbatim @"\n" writes a backslash and an n into the
        /// script, which JavaScript reads as a line break.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder sbScript = new StringBuilder();

            sbScript.Append("alert('");

            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    sbScript.Append(@"\n");
                }

                sbScript.Append(erros[i].Replace("'", "\\'"));
            }

            sbScript.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sbScript.ToString(), true);
        }

        /// <summary>
        /// Makes the delete button ask for confirmation in the browser; if the user answers no, the
        /// postback is cancelled.
        /// </summary>
        private void AdicionarAtributos()
        {
            btnExcluir.Attributes.Add("onclick", "return confirm('Deseja excluir esse registro?');");
        }

        /// <summary>
        /// Builds the client object that loads the stay dates without a full postback. Control
        /// ClientIDs are written into the script so it finds the rendered elements, and the script
        /// relies on a Core helper object for events and classes. When a request can be made, the
        /// click's default action is cancelled. Otherwise the click posts back to
        /// btnCarregarDatasPermanencia_Click.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            StringBuilder sbScript = new StringBuilder();

            // Adds a trim method to strings, which CamposPreenchidosCorretamente calls on every
            // field value.
            sbScript.Append(@"String.prototype.trim = function()" + Environment.NewLine);
            sbScript.Append(@"{" + Environment.NewLine);
            sbScript.Append(@"	return this.replace(/^\s*/, '').replace(/\s*$/, '');" + Environment.NewLine);
            sbScript.Append(@"}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"var PermanenciaAeronaves =" + Environment.NewLine);
            sbScript.Append(@"{" + Environment.NewLine);
            sbScript.Append(@"	init: function()" + Environment.NewLine);
            sbScript.Append(@"	{" + Environment.NewLine);
            sbScript.Append(@"		var btnCarregarDatasPermanencia = document.getElementById('" + btnCarregarDatasPermanencia.ClientID + @"');" + Environment.NewLine);
            // init wires clickListener to the load-dates button; Core.start at the end of the
            // script receives this object.
            sbScript.Append(@"		Core.addEventListener(btnCarregarDatasPermanencia, 'click', PermanenciaAeronaves.clickListener);" + Environment.NewLine);
            sbScript.Append(@"	}," + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"	clickListener: function(event)" + Environment.NewLine);
            sbScript.Append(@"	{" + Environment.NewLine);
            // Failed client validation cancels the click, so neither the request nor the postback
            // happens.
            sbScript.Append(@"		if (!PermanenciaAeronaves.CamposPreenchidosCorretamente())" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			Core.preventDefault(event);" + Environment.NewLine);
            sbScript.Append(@"			return;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // Tries the standard request object first and falls back to the ActiveX version. If
            // both fail, requester stays null and the click continues as a normal postback.
            sbScript.Append(@"		try" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			var requester = new XMLHttpRequest();" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"		catch (error)" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			try" + Environment.NewLine);
            sbScript.Append(@"			{" + Environment.NewLine);
            sbScript.Append(@"				var requester = new ActiveXObject('Microsoft.XMLHTTP');" + Environment.NewLine);
            sbScript.Append(@"			}" + Environment.NewLine);
            sbScript.Append(@"			catch (error)" + Environment.NewLine);
            sbScript.Append(@"			{" + Environment.NewLine);
            sbScript.Append(@"				var requester = null;" + Environment.NewLine);
            sbScript.Append(@"			}" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (requester != null)" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			var btnCarregarDatasPermanencia = this;" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // Abort timer: 60000 ms, i.e. 60 seconds without an answer, cancels the request,
            // unlocks the fields and shows a timeout alert. The handle is kept on the button so
            // the response handler can clear it.
            sbScript.Append(@"			btnCarregarDatasPermanencia._timer = setTimeout(function()" + Environment.NewLine);
            sbScript.Append(@"			{" + Environment.NewLine);
            sbScript.Append(@"				requester.abort();" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"				PermanenciaAeronaves.HabilitarDesabilitarCampos(false);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"				PermanenciaAeronaves.writeError('Não foi possível obter as datas da permanência. \n[Server Timeout]');" + Environment.NewLine);
            sbScript.Append(@"			}, 60000);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // Disables the button and both date boxes and shows the loading indicator while the
            // request runs.
            sbScript.Append(@"			PermanenciaAeronaves.HabilitarDesabilitarCampos(true);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"			var ddlAeroporto = document.getElementById('" + ddlAeroporto.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"			var ddlAeronave = document.getElementById('" + ddlAeronave.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"			var txtDataVoo = document.getElementById('" + txtDataVoo.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"			var txtVoo = document.getElementById('" + txtVoo.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"			var seqAeroporto = ddlAeroporto.value;" + Environment.NewLine);
            sbScript.Append(@"			var prefixoAeronave = ddlAeronave.value;" + Environment.NewLine);
            sbScript.Append(@"			var dataVoo = txtDataVoo.value;" + Environment.NewLine);
            sbScript.Append(@"			var voo = txtVoo.value;" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // Sends the four key values as query-string parameters, each passed through
            // encodeURIComponent.
            sbScript.Append(@"			var paginaDestino = '../AjaxPages/CarregarDatasPermanencia.aspx';" + Environment.NewLine);
            sbScript.Append(@"			var paginaDestino = paginaDestino + '?seqAeroporto=' + encodeURIComponent(seqAeroporto);" + Environment.NewLine);
            sbScript.Append(@"			var paginaDestino = paginaDestino + '&prefixoAeronave=' + encodeURIComponent(prefixoAeronave);" + Environment.NewLine);
            sbScript.Append(@"			var paginaDestino = paginaDestino + '&dataVoo=' + encodeURIComponent(dataVoo);" + Environment.NewLine);
            sbScript.Append(@"			var paginaDestino = paginaDestino + '&voo=' + encodeURIComponent(voo);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"			requester.open('GET', paginaDestino, true);" + Environment.NewLine);
            sbScript.Append(@"			requester.onreadystatechange = function()" + Environment.NewLine);
            sbScript.Append(@"			{" + Environment.NewLine);
            // readyState 4 means the request is finished. The fields are unlocked and the timer
            // cleared whatever the outcome; statuses 200 and 304 count as success and any other
            // gives a contact error.
            sbScript.Append(@"				if (requester.readyState == 4)" + Environment.NewLine);
            sbScript.Append(@"				{" + Environment.NewLine);
            sbScript.Append(@"					PermanenciaAeronaves.HabilitarDesabilitarCampos(false);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"					clearTimeout(btnCarregarDatasPermanencia._timer);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"					if (requester.status == 200 || requester.status == 304)" + Environment.NewLine);
            sbScript.Append(@"					{" + Environment.NewLine);
            sbScript.Append(@"						PermanenciaAeronaves.writeUpdate(requester.responseXML);" + Environment.NewLine);
            sbScript.Append(@"					}" + Environment.NewLine);
            sbScript.Append(@"					else" + Environment.NewLine);
            sbScript.Append(@"					{" + Environment.NewLine);
            sbScript.Append(@"						PermanenciaAeronaves.writeError('Não foi possível obter as datas da permanência. \n[Server was unable to be contacted]');" + Environment.NewLine);
            sbScript.Append(@"					}" + Environment.NewLine);
            sbScript.Append(@"				}" + Environment.NewLine);
            sbScript.Append(@"			};" + Environment.NewLine);
            sbScript.Append(@"			requester.send(null);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // Cancelling the click here stops the form from also posting back while the
            // asynchronous request runs.
            sbScript.Append(@"			Core.preventDefault(event);" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"	}," + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"	writeUpdate: function(responseXML)" + Environment.NewLine);
            sbScript.Append(@"	{" + Environment.NewLine);
            // Reads the response XML. Any 'erro' elements are joined with line breaks and alerted;
            // otherwise the 'dataInicio' and 'dataFim' texts fill the boxes and focus moves to the
            // note.
            sbScript.Append(@"		var erros = responseXML.getElementsByTagName('erro');" + Environment.NewLine);
            sbScript.Append(@"		var msgErro = '';" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		for (var i = 0; i < erros.length; i++)" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			var erroNode = erros[i];" + Environment.NewLine);
            sbScript.Append(@"			var erroTextNode = erroNode.firstChild;" + Environment.NewLine);
            sbScript.Append(@"			var erro = erroTextNode.nodeValue;" + Environment.NewLine);
            sbScript.Append(@"			if (msgErro != '') msgErro = msgErro + '\n';" + Environment.NewLine);
            sbScript.Append(@"			msgErro = msgErro + erro;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		var txtInicio = document.getElementById('" + txtInicio.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var txtFim = document.getElementById('" + txtFim.ClientID + @"');" + Environment.NewLine);
            // The date boxes are re-enabled and emptied before filling, so an error response
            // leaves them blank rather than holding old values.
            sbScript.Append(@"		txtInicio.disabled = false;" + Environment.NewLine);
            sbScript.Append(@"		txtFim.disabled = false;" + Environment.NewLine);
            sbScript.Append(@"		txtInicio.value = '';" + Environment.NewLine);
            sbScript.Append(@"		txtFim.value = '';" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (erros.length > 0)" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			alert(msgErro);" + Environment.NewLine);
            sbScript.Append(@"			document.getElementById('" + txtInicio.ClientID + @"').focus();" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"		else" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			var dataInicioNode = responseXML.getElementsByTagName('dataInicio')[0];" + Environment.NewLine);
            sbScript.Append(@"			var dataInicioTextNode = dataInicioNode.firstChild;" + Environment.NewLine);
            // Um elemento vazio (data não encontrada) não tem nó de texto: o campo fica em branco.
            sbScript.Append(@"			var dataInicio = dataInicioTextNode ? dataInicioTextNode.nodeValue : '';" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"			var dataFimNode = responseXML.getElementsByTagName('dataFim')[0];" + Environment.NewLine);
            sbScript.Append(@"			var dataFimTextNode = dataFimNode.firstChild;" + Environment.NewLine);
            sbScript.Append(@"			var dataFim = dataFimTextNode ? dataFimTextNode.nodeValue : '';" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"			txtInicio.value = dataInicio;" + Environment.NewLine);
            sbScript.Append(@"			txtFim.value = dataFim;" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"			document.getElementById('" + txtObservacao.ClientID + @"').focus();" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"	}," + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"	writeError: function(errorMsg)" + Environment.NewLine);
            sbScript.Append(@"	{" + Environment.NewLine);
            sbScript.Append(@"		alert(errorMsg);" + Environment.NewLine);
            sbScript.Append(@"	}," + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // A true argument locks the button and the date boxes and makes the loading element
            // visible by swapping the Invisivel and Visivel classes; false does the reverse.
            sbScript.Append(@"	HabilitarDesabilitarCampos: function(desabilitado)" + Environment.NewLine);
            sbScript.Append(@"	{" + Environment.NewLine);
            sbScript.Append(@"		var btnCarregarDatasPermanencia = document.getElementById('" + btnCarregarDatasPermanencia.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var txtInicio = document.getElementById('" + txtInicio.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var txtFim = document.getElementById('" + txtFim.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var ajaxCarregando = document.getElementById('AjaxCarregando');" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		btnCarregarDatasPermanencia.disabled = desabilitado;" + Environment.NewLine);
            sbScript.Append(@"		txtInicio.disabled = desabilitado;" + Environment.NewLine);
            sbScript.Append(@"		txtFim.disabled = desabilitado;" + Environment.NewLine);
            sbScript.Append(@"		if (desabilitado)" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			Core.removeClass(ajaxCarregando, 'Invisivel');" + Environment.NewLine);
            sbScript.Append(@"			Core.addClass(ajaxCarregando, 'Visivel');" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"		else" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			Core.removeClass(ajaxCarregando, 'Visivel');" + Environment.NewLine);
            sbScript.Append(@"			Core.addClass(ajaxCarregando, 'Invisivel');" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"	}," + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            // Checks the same four fields as the server handler, using empty-after-trim only, and
            // returns false after alerting all messages together.
            sbScript.Append(@"	CamposPreenchidosCorretamente: function()" + Environment.NewLine);
            sbScript.Append(@"	{" + Environment.NewLine);
            sbScript.Append(@"		var ddlAeroporto = document.getElementById('" + ddlAeroporto.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var ddlAeronave = document.getElementById('" + ddlAeronave.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var txtDataVoo = document.getElementById('" + txtDataVoo.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var txtVoo = document.getElementById('" + txtVoo.ClientID + @"');" + Environment.NewLine);
            sbScript.Append(@"		var campoFoco = null;" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		var seqAeroporto = ddlAeroporto.value;" + Environment.NewLine);
            sbScript.Append(@"		var prefixoAeronave = ddlAeronave.value;" + Environment.NewLine);
            sbScript.Append(@"		var dataVoo = txtDataVoo.value;" + Environment.NewLine);
            sbScript.Append(@"		var voo = txtVoo.value;" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		var msgErro = '';" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (seqAeroporto.trim() == '')" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			if (msgErro != '') msgErro = msgErro + '\n';" + Environment.NewLine);
            sbScript.Append(@"			msgErro = msgErro + 'Selecione um Aeroporto, por favor.';" + Environment.NewLine);
            sbScript.Append(@"			campoFoco = ddlAeroporto;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (prefixoAeronave.trim() == '')" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			if (msgErro != '') msgErro = msgErro + '\n';" + Environment.NewLine);
            sbScript.Append(@"			msgErro = msgErro + 'Selecione uma Aeronave, por favor.';" + Environment.NewLine);
            // Focus goes to the first missing field in form order, since later checks set
            // campoFoco only while it is still null.
            sbScript.Append(@"			if (campoFoco == null) campoFoco = ddlAeronave;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (dataVoo.trim() == '')" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			if (msgErro != '') msgErro = msgErro + '\n';" + Environment.NewLine);
            sbScript.Append(@"			msgErro = msgErro + 'Preencha o campo Data do Voo, por favor.';" + Environment.NewLine);
            sbScript.Append(@"			if (campoFoco == null) campoFoco = txtDataVoo;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (voo.trim() == '')" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			if (msgErro != '') msgErro = msgErro + '\n';" + Environment.NewLine);
            sbScript.Append(@"			msgErro = msgErro + 'Preencha o campo Voo, por favor.';" + Environment.NewLine);
            sbScript.Append(@"			if (campoFoco == null) campoFoco = txtVoo;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"		if (msgErro != '')" + Environment.NewLine);
            sbScript.Append(@"		{" + Environment.NewLine);
            sbScript.Append(@"			alert(msgErro);" + Environment.NewLine);
            sbScript.Append(@"			campoFoco.focus();" + Environment.NewLine);
            sbScript.Append(@"			return false;" + Environment.NewLine);
            sbScript.Append(@"		}" + Environment.NewLine);
            sbScript.Append(@"		return true;" + Environment.NewLine);
            sbScript.Append(@"	}" + Environment.NewLine);
            sbScript.Append(@"};" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append(@"Core.start(PermanenciaAeronaves);" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);

            // Registered under a fixed key, so the block is emitted once per response; the true
            // argument makes ClientScript wrap it in script tags.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS", sbScript.ToString(), true);
        }
    }
}
