/*
 * Lets staff look up flights for a date, optionally narrowed by base and flight number, and then
 * view and record the log entry for one flight leg. A MultiView switches between the search view
 * and a detail view. Search results are converted to a DataTable and cached in ViewState, so
 * sorting re-sorts the cached table without querying again; a new search clears the cache.
 * Clicking a grid row stores the leg's SeqVooDia and SeqTrecho keys in ViewState. The detail form
 * is then loaded from the business layer, and saving reads those same keys back. All validation
 * problems are collected into one list and shown together as a single browser alert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using OBVARIX.Common;
using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;


namespace OBVARIX.Web.Funcionarios
{
    public partial class DiarioBordo : OBVARIX.Web.Base.BasePage
    {
        /// <summary>
        /// A new business-layer instance is created with each page object, so one serves every
        /// handler in a single request.
        /// </summary>
        DiarioBordoBL objDiarioBordoBL = new DiarioBordoBL();

        /// <summary>
        /// Caches the converted search result in ViewState, so it goes to the browser and back with
        /// every postback. Null means no search has been cached, and CarregarGridDiarioBordo then
        /// queries again.
        /// </summary>
        private DataTable dtVoosDiarioBordo
        {
            get { return ViewState["dtVoosDiarioBordo"] as DataTable; }
            set { ViewState["dtVoosDiarioBordo"] = value; }
        }

        /// <summary>
        /// Direção do sort aplicado na grid da listagem de diário de bordo
        /// </summary>
        private SortDirection GridDiarioBordoSortDirection
        {
            // On first read the getter stores Ascending in ViewState, so a page that has never
            // been sorted reports ascending order.
            get
            {
                if (ViewState["GridDiarioBordoSortDirection"] == null)
                {
                    ViewState["GridDiarioBordoSortDirection"] = SortDirection.Ascending;
                }
                return (SortDirection)ViewState["GridDiarioBordoSortDirection"];
            }
            set { ViewState["GridDiarioBordoSortDirection"] = value; }
        }

        /// <summary>
        /// Expressão de sort aplicado na grid da listagem de diário de bordo
        /// </summary>
        private string GridDiarioBordoSortExpression
        {
            // Null means the user has not sorted yet. CarregarGridDiarioBordo then binds the
            // default view unsorted, and GetSortColumnIndex finds no matching column.
            get { return ViewState["GridDiarioBordoSortExpression"] as string; }
            set { ViewState["GridDiarioBordoSortExpression"] = value; }
        }
        /// <summary>
        /// Row attributes are set here, just before output, so they apply to every row the grid
        /// holds at render time, including rows rebuilt from ViewState.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            foreach (GridViewRow row in gvDiarioBordo.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    row.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.background='#CCCC00';";
                    // Even and odd data indexes restore white and grey backgrounds when the mouse
                    // leaves, giving alternating row colours after the hover highlight.
                    if (row.DataItemIndex % 2 == 0)
                    {
                        row.Attributes["onmouseout"] = "this.style.background='#FFFFFF';";
                    }
                    else
                    {
                        row.Attributes["onmouseout"] = "this.style.background='#EEEEEE';";
                    }
                    // Clicking anywhere on the row posts back "Select$n", which arrives in
                    // gvDiarioBordo_RowCommand as CommandName "Select" with argument n. Passing
                    // true registers the postback for event validation, and that registration is
                    // only allowed during Render.
                    row.Attributes["onclick"] = ClientScript.GetPostBackClientHyperlink(gvDiarioBordo, "Select$" + row.DataItemIndex, true);
                }
            }
            base.Render(writer);
        }
        #region "Grid DiarioBordo"
        /// <summary>
        /// The sort arrow is added as each header row is created. This happens during DataBind and
        /// again when the grid is rebuilt on a postback, so the arrow reflects the sort state
        /// stored in ViewState.
        /// </summary>
        protected void gvDiarioBordo_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // -1 means no column's SortExpression matches the stored one, for example before
                // any sort, and no image is added.
                int colIndex = GetSortColumnIndex();
                if (colIndex != -1)
                {
                    AddSortImage(colIndex, e.Row);
                }
            }
        }

        /// <summary>
        /// Handles the row click raised by the script emitted in Render.
        /// </summary>
        protected void gvDiarioBordo_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                // The argument is the DataItemIndex sent by the row's onclick, and it is used as
                // the DataKeys index.
                int index = Int32.Parse(e.CommandArgument.ToString());

                // Both keys go into ViewState so that btnGravar_Click and later reloads know which
                // flight leg is being edited.
                SeqVooDia = Convert.ToInt32(gvDiarioBordo.DataKeys[index]["SeqVooDia"]);
                SeqTrecho = Convert.ToInt32(gvDiarioBordo.DataKeys[index]["SeqTrecho"]);

                // The form is cleared before loading, so values from a previously opened leg
                // cannot remain in fields the new data leaves empty.
                LimparCampos();

                CarregarDadosDiarioBordo();

                mvwDiarioBordo.SetActiveView(vwDetalheRegistro);
            }
        }

        /// <summary>
        /// Clicking the column that is already sorted flips its direction, and clicking a different
        /// column starts it ascending. Example: clicking the same header twice gives ASC, then
        /// DESC; clicking another header then gives ASC.
        /// </summary>
        protected void gvDiarioBordo_Sorting(object sender, GridViewSortEventArgs e)
        {
            if (e.SortExpression == GridDiarioBordoSortExpression)
            {
                if (GridDiarioBordoSortDirection == SortDirection.Ascending)
                {
                    GridDiarioBordoSortDirection = SortDirection.Descending;
                }
                else
                {
                    GridDiarioBordoSortDirection = SortDirection.Ascending;
                }
            }
            else
            {
                GridDiarioBordoSortDirection = SortDirection.Ascending;
            }
            GridDiarioBordoSortExpression = e.SortExpression;

            // The cached table is reused here, so sorting does not run a new query unless no
            // search result is cached.
            CarregarGridDiarioBordo();
        }

        /// <summary>
        /// Queries only when no result is cached. It then applies any stored sort to the table's
        /// DefaultView and binds the grid.
        /// </summary>
        private void CarregarGridDiarioBordo()
        {
            if (dtVoosDiarioBordo == null)
            {
                List<string> mensagensErro = new List<string>();

                #region "Data"
                // MaxValue is only a placeholder for the out parameter. When the field is empty or
                // invalid the method returns before data is used.
                DateTime data = DateTime.MaxValue;

                if (string.IsNullOrEmpty(txtData.Text.Trim()))
                {
                    mensagensErro.Add("Preencha o campo data, por favor.");
                }
                else if (!DateTime.TryParse(txtData.Text.Trim(), out data))
                {
                    mensagensErro.Add("O campo data só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                }

                // On a date error the method returns without binding, so the grid keeps whatever
                // it showed before and nothing is cached.
                if (mensagensErro.Count > 0)
                {
                    MostrarMensagemErro(mensagensErro);
                    return;
                }
                #endregion

                #region "Voo"
                int? voo = null;

                // Underscores are removed before parsing, which allows for mask placeholders left
                // in the input. Text that still fails to parse is ignored without any message, and
                // voo stays null, so the search is not filtered by flight.
                if (!String.IsNullOrEmpty(txtVoo.Text.Trim()) && Int32.TryParse(txtVoo.Text.Replace("_", "").Trim(), out int voo_aux))
                {
                    voo = voo_aux;
                }
                #endregion

                // A blank base becomes null so the business layer receives no base filter.
                // Otherwise the base is trimmed and upper-cased, for example " gru " becomes
                // "GRU".
                string basePrincipal = string.IsNullOrEmpty(txtBase.Text.Trim()) ? null : txtBase.Text.Trim().ToUpper();

                List<VoosDiarioBordoDTO> lstVoosDiarioBordo = objDiarioBordoBL.SelectVoosDiarioBordo(data, basePrincipal, voo);

                dtVoosDiarioBordo = CollectionHelper.ConvertTo(lstVoosDiarioBordo); ;
            }

            if (GridDiarioBordoSortExpression != null)
            {
                // Builds a DataView sort string such as "NumeroVoo DESC" from the stored
                // expression and direction. The stored expression must be a column name in the
                // converted table.
                string expression;
                if (GridDiarioBordoSortDirection == SortDirection.Ascending)
                {
                    expression = GridDiarioBordoSortExpression + " ASC";
                }
                else
                {
                    expression = GridDiarioBordoSortExpression + " DESC";
                }
                // Sort is set on the table's shared DefaultView, so the order also stays on the
                // cached table object.
                DataView dataView = dtVoosDiarioBordo.DefaultView;
                dataView.Sort = expression;
                gvDiarioBordo.DataSource = dataView;
            }
            else
            {
                gvDiarioBordo.DataSource = dtVoosDiarioBordo.DefaultView;
            }

            gvDiarioBordo.DataBind();
        }

        /// <summary>
        /// Getting the Index of the Column to be Sorted
        /// </summary>
        /// <returns></returns>
        private int GetSortColumnIndex()
        {
            foreach (DataControlField field in gvDiarioBordo.Columns)
            {
                if (field.SortExpression == GridDiarioBordoSortExpression)
                {
                    return gvDiarioBordo.Columns.IndexOf(field);
                }
            }

            return -1;
        }

        /// <summary>
        /// Method which adds an image for Sorting
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="headerRow"></param>
        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            System.Web.UI.WebControls.Image sortImage = new System.Web.UI.WebControls.Image();

            if (GridDiarioBordoSortDirection == SortDirection.Ascending)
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
        #endregion

        /// <summary>
        /// Convert.ToInt32 turns a missing ViewState entry (null) into 0, so before any row is
        /// selected this reads 0 instead of throwing.
        /// </summary>
        private int SeqVooDia
        {
            get { return Convert.ToInt32(ViewState["SeqVooDia"]); }
            set { ViewState["SeqVooDia"] = value; }
        }
        private int SeqTrecho
        {
            get { return Convert.ToInt32(ViewState["SeqTrecho"]); }
            set { ViewState["SeqTrecho"] = value; }
        }

        #region Métodos da página

        /// <summary>
        /// Only the first request shows the search view. On postbacks the MultiView keeps its
        /// active view from ViewState.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                mvwDiarioBordo.SetActiveView(vwConsulta);
            }
        }

        /// <summary>
        /// A new search resets sorting to none/ascending and drops the cached table. This forces
        /// CarregarGridDiarioBordo to query again with the current filter fields.
        /// </summary>
        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            GridDiarioBordoSortExpression = null;
            GridDiarioBordoSortDirection = SortDirection.Ascending;
            dtVoosDiarioBordo = null;
            CarregarGridDiarioBordo();
        }

        /// <summary>
        /// Evento do click no botão "Voltar", retorna o usuário para a HOME
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Server.Transfer runs the target page within the same request, so the browser address
            // does not change.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=home.asp");
        }

        /// <summary>
        /// Evento que aciona a gravação das informações do Diário de Bordo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            // The page validators run first. The manual checks below then gather every remaining
            // problem into one list, so the user sees all errors in a single alert instead of one
            // at a time.
            if (Page.IsValid)
            {
                sig_diariotrechodb objDiarioTrecho = new sig_diariotrechodb();
                // The record is keyed by the leg selected in gvDiarioBordo_RowCommand and taken
                // from ViewState.
                objDiarioTrecho.seqvoodia = SeqVooDia;
                objDiarioTrecho.seqtrecho = SeqTrecho;

                List<string> mensagensErro = new List<string>();

                #region "DiarioBordo"
                if (!string.IsNullOrEmpty(txtDiarioBordo.Text.Trim()))
                {
                    objDiarioTrecho.diariobordo = txtDiarioBordo.Text.Trim();
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Diário de Bordo, por favor.");
                }
                #endregion

                #region "Horários"
                // Each of the four times is required and must parse. Each later time is compared
                // with the one assigned just before it, which enforces engine start < takeoff <
                // landing < engine cut-off.
                if (!string.IsNullOrEmpty(txtDataPartidaMotor.Text.Trim()))
                {
                    if (DateTime.TryParse(txtDataPartidaMotor.Text.Trim(), out DateTime data_aux))
                    {
                        objDiarioTrecho.partidamotor = data_aux;
                    }
                    else
                    {
                        mensagensErro.Add("O campo Horários -> Partida Motor só pode ser preenchido com datas válidas no formato (dd/mm/aaaa hh:mm).");
                    }
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Horários -> Partida Motor, por favor.");
                }

                if (!string.IsNullOrEmpty(txtDataDecolagem.Text.Trim()))
                {
                    if (DateTime.TryParse(txtDataDecolagem.Text.Trim(), out DateTime data_aux2))
                    {
                        objDiarioTrecho.decolagem = data_aux2;

                        // Equal times are rejected as well, because the test is >=. Example:
                        // engine start 10:05 and takeoff 10:05 adds this error.
                        if (objDiarioTrecho.partidamotor >= objDiarioTrecho.decolagem)
                        {
                            mensagensErro.Add("A data da partida motor deve ser menor do que a data da decolagem!");
                        }
                    }
                    else
                    {
                        mensagensErro.Add("O campo Horários -> Decolagem só pode ser preenchido com datas válidas no formato (dd/mm/aaaa hh:mm).");
                    }
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Horários -> Decolagem, por favor.");
                }

                if (!string.IsNullOrEmpty(txtDataPouso.Text.Trim()))
                {
                    if (DateTime.TryParse(txtDataPouso.Text.Trim(), out DateTime data_aux3))
                    {
                        objDiarioTrecho.pouso = data_aux3;

                        if (objDiarioTrecho.decolagem >= objDiarioTrecho.pouso)
                        {
                            mensagensErro.Add("A data da decolagem deve ser menor do que a data do pouso!");
                        }
                    }
                    else
                    {
                        mensagensErro.Add("O campo Horários -> Pouso só pode ser preenchido com datas válidas no formato (dd/mm/aaaa hh:mm).");
                    }
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Horários -> Pouso, por favor.");
                }

                if (!string.IsNullOrEmpty(txtDataCorteMotor.Text.Trim()))
                {
                    if (DateTime.TryParse(txtDataCorteMotor.Text.Trim(), out DateTime data_aux4))
                    {
                        objDiarioTrecho.cortemotor = data_aux4;

                        if (objDiarioTrecho.pouso >= objDiarioTrecho.cortemotor)
                        {
                            mensagensErro.Add("A data do pouso deve ser menor do que a data do corte motor!");
                        }
                    }
                    else
                    {
                        mensagensErro.Add("O campo Horários -> Corte Motor só pode ser preenchido com datas válidas no formato (dd/mm/aaaa hh:mm).");
                    }
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Horários -> Corte Motor, por favor.");
                }
                #endregion

                #region "Combustível"
                // Engine-start fuel is required and also goes into comblocal. Underscores are
                // stripped before parsing, as in the other numeric fields.
                if (!string.IsNullOrEmpty(txtCombPartidaMotor.Text.Trim()) && Decimal.TryParse(txtCombPartidaMotor.Text.Replace("_", "").Trim(), out decimal combpartida))
                {
                    objDiarioTrecho.combpartidamotor = combpartida;
                    objDiarioTrecho.comblocal = combpartida;
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Combustível -> Partida Motor, por favor.");
                }

                // Takeoff fuel and landing fuel are optional: blank or unparsable values are
                // skipped with no error and the fields are left unset.
                if (!string.IsNullOrEmpty(txtCombDecolagem.Text.Trim()) && Decimal.TryParse(txtCombDecolagem.Text.Replace("_", "").Trim(), out decimal combdecolagem))
                {
                    objDiarioTrecho.combdecolagem = combdecolagem;
                }

                if (!string.IsNullOrEmpty(txtCombPouso.Text.Trim()) && Decimal.TryParse(txtCombPouso.Text.Replace("_", "").Trim(), out decimal combpouso))
                {
                    objDiarioTrecho.combpouso = combpouso;
                }

                if (!string.IsNullOrEmpty(txtCombCorteMotor.Text.Trim()) && Decimal.TryParse(txtCombCorteMotor.Text.Replace("_", "").Trim(), out decimal combcorte))
                {
                    objDiarioTrecho.combcortemotor = combcorte;
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Combustível -> Corte Motor, por favor.");
                }

                if (!string.IsNullOrEmpty(txtCombTotal.Text.Trim()) && Decimal.TryParse(txtCombTotal.Text.Replace("_", "").Trim(), out decimal combtotal))
                {
                    objDiarioTrecho.combtotal = combtotal;
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Combustível -> Fuel Used, por favor.");
                }
                #endregion

                #region "Peso"
                if (!string.IsNullOrEmpty(txtPesoDecolagem.Text.Trim()) && decimal.TryParse(txtPesoDecolagem.Text.Replace("_", "").Trim(), out decimal pesodecolagem))
                {
                    objDiarioTrecho.takeoffw = pesodecolagem;
                }
                else
                {
                    mensagensErro.Add("Preencha o campo Peso -> Peso de Decolagem, por favor.");
                }
                #endregion

                // Saving happens only when no errors were collected. The form is then reloaded
                // from storage, so it shows what was actually persisted.
                if (mensagensErro.Count == 0)
                {
                    objDiarioBordoBL.Gravar(objDiarioTrecho);
                    CarregarDadosDiarioBordo();
                    MostrarMensagem("Operação realizada com sucesso.");
                }
                else
                {
                    MostrarMensagemErro(mensagensErro);
                }
            }
        }

        /// <summary>
        /// Clears the detail form before returning to the search view. The grid and its cached
        /// results are left unchanged.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            LimparCampos();
            mvwDiarioBordo.SetActiveView(vwConsulta);
        }


        /// <summary>
        /// Divides each filled-in numeric field by 2.20462 in place and rounds to an integer.
        /// Fields that are empty or fail to parse are left as typed. Example: 1000 becomes 453.59…,
        /// which Convert.ToInt32 rounds to 454. Each press divides again. Takeoff fuel and landing
        /// fuel are not converted.
        /// </summary>
        protected void btnConversaoLibraKg_Click(object sender, EventArgs e)
        {
            double valorConversao = 2.20462;

            if (!string.IsNullOrEmpty(txtCombPartidaMotor.Text.Trim()))
            {
                if (double.TryParse(txtCombPartidaMotor.Text.Replace("_", "").Trim(), out double combpartida))
                {
                    combpartida /= valorConversao;
                    txtCombPartidaMotor.Text = Convert.ToInt32(combpartida).ToString();
                }
            }

            if (!string.IsNullOrEmpty(txtCombCorteMotor.Text.Trim()))
            {
                if (double.TryParse(txtCombCorteMotor.Text.Replace("_", "").Trim(), out double combcorte))
                {
                    combcorte /= valorConversao;
                    txtCombCorteMotor.Text = Convert.ToInt32(combcorte).ToString();
                }
            }

            if (!string.IsNullOrEmpty(txtCombTotal.Text.Trim()))
            {
                if (double.TryParse(txtCombTotal.Text.Replace("_", "").Trim(), out double combtotal))
                {
                    combtotal /= valorConversao;
                    txtCombTotal.Text = Convert.ToInt32(combtotal).ToString();
                }
            }

            if (!string.IsNullOrEmpty(txtPesoDecolagem.Text.Trim()))
            {
                if (double.TryParse(txtPesoDecolagem.Text.Replace("_", "").Trim(), out double pesodecolagem))
                {
                    pesodecolagem /= valorConversao;
                    txtPesoDecolagem.Text = Convert.ToInt32(pesodecolagem).ToString();
                }
            }
        }
        #endregion

        #region Métodos relacionados a página dos registros da Página do Diário de Bordo

        /// <summary>
        /// Fills the detail view for the leg stored in SeqVooDia/SeqTrecho. Each editable time uses
        /// the DiarioBordo value when present, falls back to the DiarioTrecho value, and is
        /// otherwise left empty.
        /// </summary>
        private void CarregarDadosDiarioBordo()
        {
            DadosDiarioBordoDTO objDadosDiarioBordoDTO = objDiarioBordoBL.SelectDadosDiarioBordo(SeqVooDia, SeqTrecho);

            // The conversion button is shown only when the aircraft unit, compared without regard
            // to case, is "L".
            btnConversaoLibraKg.Visible = objDadosDiarioBordoDTO.UnidadeAeronave.ToString().ToUpper().Equals("L");
            lblVoo.Text = objDadosDiarioBordoDTO.NumeroVoo.ToString();
            lblAeronave.Text = objDadosDiarioBordoDTO.Aeronave;
            lblOrigem.Text = objDadosDiarioBordoDTO.CodIataAeroportoOrigem;
            lblDestino.Text = objDadosDiarioBordoDTO.CodIataAeroportoDestino;
            lblPartidaPrev.Text = objDadosDiarioBordoDTO.PartidaPrevista.HasValue ? objDadosDiarioBordoDTO.PartidaPrevista.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;
            lblChegadaPrev.Text = objDadosDiarioBordoDTO.ChegadaPrevista.HasValue ? objDadosDiarioBordoDTO.ChegadaPrevista.Value.ToString("dd/MM/yyyy HH:mm") : string.Empty;

            if (objDadosDiarioBordoDTO.PartidaMotorDiarioBordo.HasValue)
            {
                lblPartida.Text = objDadosDiarioBordoDTO.PartidaMotorDiarioBordo.Value.ToString("dd/MM/yyyy HH:mm");

                if (objDadosDiarioBordoDTO.DecolagemDiarioBordo.HasValue)
                {
                    // The format " (mm)" appends only the takeoff minutes in parentheses. Example:
                    // engine start 10:05 and takeoff 10:17 shows "dd/MM/yyyy 10:05 (17)".
                    lblPartida.Text += objDadosDiarioBordoDTO.DecolagemDiarioBordo.Value.ToString(" (mm)");
                }
            }
            else
            {
                lblPartida.Text = string.Empty;
            }

            if (objDadosDiarioBordoDTO.PousoDiarioBordo.HasValue)
            {
                lblChegada.Text = objDadosDiarioBordoDTO.PousoDiarioBordo.Value.ToString("dd/MM/yyyy HH:mm");

                if (objDadosDiarioBordoDTO.CorteMotorDiarioBordo.HasValue)
                {
                    // In the same way, the arrival label shows the landing time followed by the
                    // engine cut-off minutes in parentheses.
                    lblChegada.Text += objDadosDiarioBordoDTO.CorteMotorDiarioBordo.Value.ToString(" (mm)");
                }
            }
            else
            {
                lblChegada.Text = string.Empty;
            }

            txtDiarioBordo.Text = objDadosDiarioBordoDTO.DiarioBordo;

            if (objDadosDiarioBordoDTO.PartidaMotorDiarioBordo.HasValue)
            {
                txtDataPartidaMotor.Text = objDadosDiarioBordoDTO.PartidaMotorDiarioBordo.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else if (objDadosDiarioBordoDTO.PartidaMotorDiarioTrecho.HasValue)
            {
                txtDataPartidaMotor.Text = objDadosDiarioBordoDTO.PartidaMotorDiarioTrecho.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else
            {
                txtDataPartidaMotor.Text = string.Empty;
            }

            if (objDadosDiarioBordoDTO.DecolagemDiarioBordo.HasValue)
            {
                txtDataDecolagem.Text = objDadosDiarioBordoDTO.DecolagemDiarioBordo.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else if (objDadosDiarioBordoDTO.DecolagemDiarioTrecho.HasValue)
            {
                txtDataDecolagem.Text = objDadosDiarioBordoDTO.DecolagemDiarioTrecho.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else
            {
                txtDataDecolagem.Text = string.Empty;
            }

            if (objDadosDiarioBordoDTO.PousoDiarioBordo.HasValue)
            {
                txtDataPouso.Text = objDadosDiarioBordoDTO.PousoDiarioBordo.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else if (objDadosDiarioBordoDTO.PousoDiarioTrecho.HasValue)
            {
                txtDataPouso.Text = objDadosDiarioBordoDTO.PousoDiarioTrecho.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else
            {
                txtDataPouso.Text = string.Empty;
            }

            if (objDadosDiarioBordoDTO.CorteMotorDiarioBordo.HasValue)
            {
                txtDataCorteMotor.Text = objDadosDiarioBordoDTO.CorteMotorDiarioBordo.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else if (objDadosDiarioBordoDTO.CorteMotorDiarioTrecho.HasValue)
            {
                txtDataCorteMotor.Text = objDadosDiarioBordoDTO.CorteMotorDiarioTrecho.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else
            {
                txtDataCorteMotor.Text = string.Empty;
            }

            // Nullable amounts are written with the server culture's default number format, and
            // the same text is parsed back when saving.
            txtCombPartidaMotor.Text = objDadosDiarioBordoDTO.CombPartidaMotor.HasValue ? objDadosDiarioBordoDTO.CombPartidaMotor.ToString() : string.Empty;
            txtCombDecolagem.Text = objDadosDiarioBordoDTO.CombDecolagem.HasValue ? objDadosDiarioBordoDTO.CombDecolagem.ToString() : string.Empty;
            txtCombPouso.Text = objDadosDiarioBordoDTO.CombPouso.HasValue ? objDadosDiarioBordoDTO.CombPouso.ToString() : string.Empty;
            txtCombCorteMotor.Text = objDadosDiarioBordoDTO.CombCorteMotor.HasValue ? objDadosDiarioBordoDTO.CombCorteMotor.ToString() : string.Empty;
            txtCombTotal.Text = objDadosDiarioBordoDTO.CombTotal.HasValue ? objDadosDiarioBordoDTO.CombTotal.ToString() : string.Empty;

            txtPesoDecolagem.Text = objDadosDiarioBordoDTO.PesoDecolagem.HasValue ? objDadosDiarioBordoDTO.PesoDecolagem.ToString() : string.Empty;

            // The crew panel is hidden when the list is null or empty, so an empty repeater never
            // appears.
            if (objDadosDiarioBordoDTO.Tripulantes != null && objDadosDiarioBordoDTO.Tripulantes.Count > 0)
            {
                pnlTripulantes.Visible = true;
                repTripulantes.DataSource = objDadosDiarioBordoDTO.Tripulantes;
                repTripulantes.DataBind();
            }
            else
            {
                pnlTripulantes.Visible = false;
            }
        }

        /// <summary>
        /// Resets the detail view: text boxes anywhere inside the three panels, the header labels,
        /// and the crew repeater, which is bound to null.
        /// </summary>
        private void LimparCampos()
        {
            LimparCaixasDeTexto(pnlDiarioDeBordo);
            LimparCaixasDeTexto(pnlHorarios);
            LimparCaixasDeTexto(pnlCombustivel);

            lblVoo.Text = string.Empty;
            lblAeronave.Text = string.Empty;
            lblOrigem.Text = string.Empty;
            lblDestino.Text = string.Empty;
            lblPartidaPrev.Text = string.Empty;
            lblChegadaPrev.Text = string.Empty;
            lblPartida.Text = string.Empty;
            lblChegada.Text = string.Empty;

            repTripulantes.DataSource = null;
            repTripulantes.DataBind();
        }

        /// <summary>
        /// Walks the control tree depth-first and blanks every TextBox. It only descends into
        /// controls that are not TextBoxes and have children.
        /// </summary>
        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control item in controle.Controls)
            {
                if (item is TextBox)
                {
                    ((TextBox)item).Text = string.Empty;
                }
                else if (item.HasControls())
                {
                    LimparCaixasDeTexto(item);
                }
            }
        }
        #endregion

        #region Métodos para mostrar mensagem de erro

        /// <summary>
        /// Builds a JavaScript alert that runs on page load. Apostrophes are escaped with a
        /// backslash so the single-quoted JS string stays closed.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            //método para mostrar um alerta no navegador
            StringBuilder script = new StringBuilder();
            script.Append("alert('");
            script.Append(mensagem.Replace("'", "\\'"));
            script.Append("');");

            // Startup scripts with the same type and key are registered only once per request, so
            // a second success message in the same request would not be shown.
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", script.ToString(), true);

        }

        /// <summary>
        /// Joins all errors into one alert, separated by the JS escape \n, so each message appears
        /// on its own line. Example: ["A", "B"] produces alert('A\nB');.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            //método para mostrar um alerta no navegador
            StringBuilder script = new StringBuilder();
            script.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    script.Append("\\n");
                }
                script.Append(erros[i].Replace("'", "\\'"));
            }
            script.Append("');");

            ClientScript.RegisterStartupScript(GetType(), "ErroUpdate", script.ToString(), true);
        }
        #endregion

        #region Métodos para adicionar atributos

        private void AdicionarAtributos()
        {

        }

        #endregion


        #region Métodos para inserir funções JavaScript

        /// <summary>
        /// Registers a client-side CalculaCombTotal function that fills the total field with
        /// engine-start fuel minus engine-cut-off fuel. Example: 5000 and 1200 give 3800.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            StringBuilder sbFuncoesJS = new StringBuilder();

            sbFuncoesJS.Append("function CalculaCombTotal()" + Environment.NewLine);
            sbFuncoesJS.Append("{" + Environment.NewLine);

            sbFuncoesJS.Append("\t// Combustível Partida Motor" + Environment.NewLine);
            // ClientID is inserted so the script finds the IDs the controls actually render with
            // inside naming containers.
            sbFuncoesJS.Append("\tvar txtCombPartidaMotor = document.getElementById('" + txtCombPartidaMotor.ClientID + "').value;" + Environment.NewLine);
            // A blank or non-numeric input is treated as 0, so the subtraction never uses an empty
            // string. parseInt then drops any decimal part.
            sbFuncoesJS.Append("\tif (isNaN(txtCombPartidaMotor) || txtCombPartidaMotor.trim() == '') { txtCombPartidaMotor = 0; }" + Environment.NewLine + Environment.NewLine);

            sbFuncoesJS.Append("\t// Combustível Corte Motor" + Environment.NewLine);
            sbFuncoesJS.Append("\tvar txtCombCorteMotor = document.getElementById('" + txtCombCorteMotor.ClientID + "').value;" + Environment.NewLine);
            sbFuncoesJS.Append("\tif (isNaN(txtCombCorteMotor) || txtCombCorteMotor.trim() == '') { txtCombCorteMotor = 0; }" + Environment.NewLine + Environment.NewLine);

            sbFuncoesJS.Append("\tvar txtCombTotal = ((parseInt(txtCombPartidaMotor, 10)) - (parseInt(txtCombCorteMotor, 10)));" + Environment.NewLine + Environment.NewLine);

            sbFuncoesJS.Append("\tdocument.getElementById('" + txtCombTotal.ClientID + "').value = txtCombTotal;" + Environment.NewLine + Environment.NewLine);

            sbFuncoesJS.Append("}" + Environment.NewLine);
            sbFuncoesJS.Append(Environment.NewLine);

            ClientScript.RegisterClientScriptBlock(GetType(), "FuncoesJS", sbFuncoesJS.ToString(), true);
        }

        #endregion
    }
}
