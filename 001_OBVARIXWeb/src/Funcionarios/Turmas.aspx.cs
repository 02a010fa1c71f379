/*
 * Runs a page for searching, creating, editing and deleting turma records and for managing the
 * tripulantes in each one, switching between the consulta, detalhe and participantes views of
 * mvwTurmas. Searches flow from the period and filter fields through CarregarGridTurmas into
 * objTurmasBL.SelectTurmas, are converted to a DataTable, optionally sorted through its
 * DefaultView, and bound to gvTurmas. Sort expression, sort direction, the result table and the
 * selected turma key ("seqturmaselecionada") are kept in ViewState so they survive postbacks.
 * Selecting a row or saving a new turma stores that key, and the participant and edit handlers
 * read it back, so one of those must happen before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using OBVARIX.BL;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System.Data;
using OBVARIX.Web.Base;
using System.Data.Linq;
using System.Drawing;


namespace OBVARIX.Web.Funcionarios
{
    public partial class Turmas : BasePage
    {
        #region Atributos

        /// <summary>
        /// One TurmasBL per page instance; a page object lives for a single request, so each
        /// postback gets a new one. Every read and write on this page goes through it.
        /// </summary>
        private TurmasBL objTurmasBL = new TurmasBL();

        /// <summary>
        /// Armazena a tabela com as turmas na ViewState
        /// </summary>
        private DataTable dtTurmas
        {
            get
            {
                // The "as" cast yields null on the first request and after the table has been
                // cleared. Because it sits in ViewState, the whole table is serialized into the
                // page and round-trips with each postback.
                return ViewState["dtTurmas"] as DataTable;
            }
            set
            {
                ViewState["dtTurmas"] = value;
            }
        }

        /// <summary>
        /// Armazena a direção de ordenação do grid pesquisa de Turmas
        /// </summary>
        private SortDirection GridTurmasSortDirection
        {
            get
            {
                // Lazily defaults to Ascending and writes that default back, so a fresh page reads
                // Ascending without any sort having been clicked.
                if (ViewState["GridTurmasSortDirection"] == null)
                    ViewState["GridTurmasSortDirection"] = SortDirection.Ascending;
                return (SortDirection)ViewState["GridTurmasSortDirection"];
            }
            set { ViewState["GridTurmasSortDirection"] = value; }
        }

        /// <summary>
        /// Retorna e armazena na ViewState a expressão de ordenação do grid pesquisa de Turmas.
        /// </summary>
        private string GridTurmasSortExpression
        {
            get
            {
                // Null means no column has been sorted yet; CarregarGridTurmas then binds the
                // unsorted view, and Pesquisar sets it back to null.
                return ViewState["GridTurmasSortExpression"] as string;
            }
            set { ViewState["GridTurmasSortExpression"] = value; }
        }


        #endregion

        #region Eventos de Página

        /// <summary>
        /// Render runs after all event handlers, so the attributes are set on the rows as they were
        /// last bound in this request. They must be set before base.Render, which writes them out.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Trocar a cor ao passar o Mouse no DataRow do GridView TURMAS.
            foreach (GridViewRow _Linha in gvTurmas.Rows)
            {
                if (_Linha.RowType == DataControlRowType.DataRow)
                {
                    _Linha.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.background='#CCCC00';";

                    // Mouse-out restores a background chosen by row parity: an even DataItemIndex
                    // such as 2 goes back to #FFFFFF, an odd one such as 3 to #EEEEEE.
                    if (_Linha.DataItemIndex % 2 == 0)
                    {
                        _Linha.Attributes["onmouseout"] = "this.style.background='#FFFFFF';";
                    }
                    else
                    {
                        _Linha.Attributes["onmouseout"] = "this.style.background='#EEEEEE';";
                    }
                }
            }
            // Trocar a cor ao passar o Mouse no DataRow do GridView PARTICIPANTES.
            foreach (GridViewRow l in gvParticipantes.Rows)
            {
                // Same hover and parity restore for the participants grid, so both grids behave
                // alike.
                if (l.RowType == DataControlRowType.DataRow)
                {
                    l.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.background='#CCCC00';";

                    if (l.DataItemIndex % 2 == 0)
                    {
                        l.Attributes["onmouseout"] = "this.style.background='#FFFFFF';";
                    }
                    else
                    {
                        l.Attributes["onmouseout"] = "this.style.background='#EEEEEE';";
                    }
                }
            }

            // Must come after both loops; attributes added after the base render would not reach
            // the output.
            base.Render(writer);
        }

        /// <summary>
        /// Empty; the objTurmasBL field initializer still runs when the page object is created.
        /// </summary>
        public Turmas()
        {

        }
        #endregion

        #region Eventos de Grid

        /// <summary>
        /// Controla as ações de EVENTO em cada linha de GRID.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvTurmas_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // RowCreated fires for the header on every bind and also when rows are rebuilt from
            // view state on postback, so the sort arrow is re-added each time the header is
            // created.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                int colunaIndex = GetSortColumnIndex();
                // -1 means no column's SortExpression equals the stored one, for example before
                // any sort or after Pesquisar clears it; the header then gets no arrow.
                if (colunaIndex != -1)
                {
                    AddSortImage(colunaIndex, e.Row);
                }
            }
        }

        /// <summary>
        /// Controla Evento de cada linha do GridView de Tripulantes/Participantes da Turma.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvTripulante_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument carries the row index, which picks the row in DataKeys; the grid's
            // DataKeyNames must include "seqturma" and "seqtripulante" for these lookups.
            if (e.CommandName == "Excluir")
            {
                var index = int.Parse(e.CommandArgument.ToString());
                int seqTurmaSelecionada = int.Parse(gvParticipantes.DataKeys[index]["seqturma"].ToString());
                int seqTripulante = int.Parse(gvParticipantes.DataKeys[index]["seqtripulante"].ToString());
                // After the delete, the participant list and the turma header fields are reloaded,
                // and the participants view stays active.
                objTurmasBL.ExcluirTurmaTripulante(seqTurmaSelecionada, seqTripulante);
                CarregarParticipantes(seqTurmaSelecionada);
                mvwTurmas.SetActiveView(vwParticipantes);
            }
        }

        protected void gvTurmas_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Select loads the chosen turma's header fields and participants and switches to the
            // participants view.
            if (e.CommandName == "Select")
            {
                var seqTurmaSelecionada = ObterDadosSelecaoTurma(e);
                CarregarParticipantes(seqTurmaSelecionada);
                mvwTurmas.SetActiveView(vwParticipantes);
            }
            else if (e.CommandName == "Excluir")
            {
                // The key is read, and the grid rebound, before the delete. Pesquisar then resets
                // the sort and queries again, so the deleted row disappears.
                var seqTurmaSelecionada = ObterDadosSelecaoTurma(e);
                objTurmasBL.ExcluirTurma(seqTurmaSelecionada);
                Pesquisar();
            }
        }

        /// <summary>
        /// Reads the clicked row's key from the DataKeys of the grid the user saw, then rebinds
        /// gvTurmas from a fresh query, using the current filter fields and sort. CommandArgument
        /// is only a row index, so the key is read before the rebind can move rows.
        /// </summary>
        private int ObterDadosSelecaoTurma(GridViewCommandEventArgs e)
        {
            var index = int.Parse(e.CommandArgument.ToString());
            int seqTurmaSelecionada = int.Parse(gvTurmas.DataKeys[index]["SeqTurma"].ToString());
            // Cleared before the reload. CarregarGridTurmas reassigns it only after the period
            // fields validate; if they fail, it returns early and the table stays null.
            dtTurmas = null;
            CarregarGridTurmas();
            // Later postbacks in btnGravarParticipante and btnEditar read this key to know which
            // turma they act on.
            ViewState["seqturmaselecionada"] = seqTurmaSelecionada;
            return seqTurmaSelecionada;
        }

        protected void gvTurmas_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the same column again toggles the direction; any other column starts
            // ascending. For example, A, A, B gives A ASC, then A DESC, then B ASC.
            if (e.SortExpression == GridTurmasSortExpression)
            {
                if (GridTurmasSortDirection == SortDirection.Ascending)
                    GridTurmasSortDirection = SortDirection.Descending;
                else
                    GridTurmasSortDirection = SortDirection.Ascending;
            }
            else
                GridTurmasSortDirection = SortDirection.Ascending;

            // Stored only after the comparison above, which needs the previous expression.
            GridTurmasSortExpression = e.SortExpression;

            // Re-queries with the current filter fields instead of re-sorting the stored table, so
            // the period fields must still be valid.
            CarregarGridTurmas();
        }

        protected void gvTurmas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // FindControl returns null when the row has no such control, hence the guard
                // before setting the attribute.
                var btnExcluir = e.Row.FindControl("btnExcluirTurma") as Button;
                if (btnExcluir != null)
                {
                    // A false return from confirm stops the button's postback, so the "Excluir"
                    // command only reaches the server if the user accepts.
                    btnExcluir.Attributes["Onclick"] = "return confirm('Deseja excluir essa turma?')";
                }
            }
        }

        protected void gvParticipantes_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }
        #endregion

        #region Métodos de Operação

        /// <summary>
        /// Responsável por CARREGAR O GRID TURMAS.
        /// </summary>
        private void CarregarGridTurmas()
        {
            // Errors are collected rather than returned one at a time, so a single alert can list
            // every problem with the period fields.
            List<string> erros = new List<string>();

            // These starting values are replaced by TryParse; the query below runs only when both
            // fields parsed, so an unparsed value never reaches it.
            DateTime periodoDe = DateTime.MaxValue;
            DateTime periodoAte = DateTime.MaxValue;
            if (string.IsNullOrEmpty(txtPeriodoDe.Text.Trim()))
            {
                erros.Add("Preencha o campo inicial do período, por favor.");
            }
            else if (!DateTime.TryParse(txtPeriodoDe.Text.Trim(), out periodoDe))
            {
                erros.Add("O campo inicial do período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
            }
            if (string.IsNullOrEmpty(txtPeriodoAte.Text.Trim()))
            {
                erros.Add("Preencha o campo final do período, por favor.");
            }
            else if (!DateTime.TryParse(txtPeriodoAte.Text.Trim(), out periodoAte))
            {
                erros.Add("O campo final do período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
            }
            // On any error the method returns without rebinding, so the grid keeps what it last
            // showed and dtTurmas keeps its prior value.
            if (erros.Count > 0)
            {
                txtPeriodoDe.Focus();
                MostrarMensagemErro(erros);
                return;
            }

            // A blank name becomes null; otherwise it is passed trimmed and in upper case.
            string nomeGuerra = string.IsNullOrEmpty(txtNomeGuerra.Text.Trim()) ? null : (txtNomeGuerra.Text.Trim().ToUpper());
            // Dropdown values are passed as strings; the blank item inserted at index 0 of each
            // list gives "" when nothing is chosen.
            var seqAeroporto = ddlAeroportoFiltro.SelectedValue;
            var seqAtividade = ddlAtividadeFiltro.SelectedValue;
            var codcargo = ddlCargo.SelectedValue;
            var seqCidadeBase = ddlBase.SelectedValue;

            var listTurmas = objTurmasBL.SelectTurmas(periodoDe, periodoAte, nomeGuerra, seqAeroporto, seqAtividade, codcargo, seqCidadeBase);
            // Conversion to a DataTable lets DataView.Sort order rows by column name; the table is
            // also saved in ViewState through dtTurmas.
            dtTurmas = CollectionHelper.ConvertTo(listTurmas);

            // The expression becomes "<column> ASC" or "<column> DESC"; the column name comes from
            // the clicked field's SortExpression and must exist in the converted table for
            // DataView.Sort to accept it.
            if (GridTurmasSortExpression != null)
            {
                string SortExpression;
                if (GridTurmasSortDirection == SortDirection.Ascending)
                    SortExpression = GridTurmasSortExpression + " ASC";
                else
                    SortExpression = GridTurmasSortExpression + " DESC";

                var expressionView = dtTurmas.DefaultView;
                expressionView.Sort = SortExpression;
                gvTurmas.DataSource = expressionView;

            }
            else
            {
                gvTurmas.DataSource = dtTurmas.DefaultView;
            }

            gvTurmas.DataBind();
        }

        private void CarregarParticipantes(int seqTurma)
        {
            // Fills the edit fields in the participants view from the stored turma, so btnEditar
            // later saves what is shown here.
            var turma = objTurmasBL.SelectTurma(seqTurma);
            ddlAeroportoEdit.ClearSelection();
            // ClearSelection comes first because a single-select DropDownList may not end up with
            // two selected items. The airport is selected only when the related Aeroporto is
            // present, and the value must exist among the list's items.
            if (turma.Aeroporto != null)
                ddlAeroportoEdit.Items.FindByValue(turma.SeqAeroporto.Value.ToString()).Selected = true;
            ddlAtividadeEdit.ClearSelection();
            if (turma.Atividade != null)
                ddlAtividadeEdit.Items.FindByValue(turma.SeqAtividade.ToString()).Selected = true;
            // Fixed "dd/MM/yyyy" and "HH:mm" formats match what the validation messages ask for;
            // btnEditar parses these texts back with TryParse.
            txtInicioEdit.Text = turma.InicioData.ToString("dd/MM/yyyy");
            txtInicioHoraEdit.Text = turma.InicioHora.ToString("HH:mm");
            txtFimEdit.Text = turma.FimData.ToString("dd/MM/yyyy");
            txtFimHoraEdit.Text = turma.FimHora.ToString("HH:mm");
            txtObservacaoEdit.Text = turma.Observacao;

            // Resets the add-participant inputs so a previous choice is not carried into the next
            // insert.
            ddlTripulante.ClearSelection();
            ddlFuncao.ClearSelection();
            txtObervacaoParticipante.Text = "";
            var listTurmasPartcipantes = objTurmasBL.SelectParticipantesTurmas(seqTurma);
            // Participants are sorted by Nome in memory before conversion; this grid has no
            // sorting handler, so this is the only ordering it gets.
            var listTurmasPartcipantesSort = listTurmasPartcipantes.OrderBy(n => n.Nome).ToList();
            gvParticipantes.DataSource = CollectionHelper.ConvertTo(listTurmasPartcipantesSort);
            gvParticipantes.DataBind();
        }

        /// <summary>
        /// Retorna o indice da coluna do grid que tem que ordenar.
        /// </summary>        
        /// <returns></returns> 
        private int GetSortColumnIndex()
        {
            // The scan returns the position in Columns of the first field whose SortExpression
            // equals the stored one; AddSortImage uses that number as a header cell index.
            foreach (DataControlField field in gvTurmas.Columns)
            {
                if (field.SortExpression == GridTurmasSortExpression)
                    return gvTurmas.Columns.IndexOf(field);
            }
            return -1;
        }

        /// <summary>
        /// Adiciona imagem de ordenação.
        /// </summary> 
        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            // A new Image control is created on each header creation and appended after the
            // existing content of the header cell.
            System.Web.UI.WebControls.Image sortImage = new System.Web.UI.WebControls.Image();
            if (GridTurmasSortDirection == SortDirection.Ascending)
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
        /// Nullable wrappers over ViewState: a missing key reads as null, and assigning null stores
        /// null, so the next read is null again.
        /// </summary>
        private decimal? SeqAeroporto
        {
            get
            {
                if (ViewState["SeqAeroporto"] == null)
                    return null;
                // Convert.ToDecimal turns the boxed stored value back into a decimal.
                return Convert.ToDecimal(ViewState["SeqAeroporto"]);
            }
            set
            {
                ViewState["SeqAeroporto"] = value;
            }
        }
        private string AeronavePrefixo
        {
            get
            {
                if (ViewState["AeronavePrefixo"] == null)
                    return null;
                return ViewState["AeronavePrefixo"].ToString();
            }
            set
            {
                ViewState["AeronavePrefixo"] = value;
            }
        }
        private DateTime? DataInicio
        {
            get
            {
                if (ViewState["DataInicio"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["DataInicio"]);
            }
            set
            {
                ViewState["DataInicio"] = value;
            }
        }


        #endregion

        #region Eventos de Página


        /// <summary>
        /// Controla os eventos de onLoad da página.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        protected void Page_Load(object sender, EventArgs e)
        {

            // Defaults apply only on the first request. The period runs from day 1 of the current
            // month to the day before the first of the next month; in a 30-day month that is day 1
            // to day 30.
            if (!IsPostBack)
            {
                txtPeriodoDe.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).ToString("dd/MM/yyyy");
                txtPeriodoAte.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy");

                // Dropdowns are bound only on the first request; on postbacks their items come
                // back from view state.
                CarregarDdlAtividade();
                CarregarDdlAeroporto();
                CarregarDdlFuncao();
                CarregarDdlTripulante();
                CarregarDdlBase();
                CarregarDdlCargo();
                mvwTurmas.SetActiveView(vwConsulta);
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            View viewAtual = mvwTurmas.GetActiveView();
        }

        #endregion

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Pesquisar, unlike a sort click, clears the sort state so a new search starts
            // unsorted.
            Pesquisar();
        }

        protected void btnNovoRegistro_Click(object sender, EventArgs e)
        {
            // Clears the new-record inputs and view-state values, then shows the detail view with
            // the cursor in the start date.
            LimparCampos();
            mvwTurmas.SetActiveView(vwDetalheRegistro);
            txtInicio.Focus();
        }

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Server.Transfer runs the target page on the server within the same request, so the
            // browser address does not change.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }

        protected void btnGravarParticipante_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                var turmaTripulante = new sig_turmatripulante() { };
                // Needs a turma key stored earlier by row selection or btnGravar; without it the
                // ViewState entry is null and this line cannot produce a number.
                turmaTripulante.seqturma = int.Parse(ViewState["seqturmaselecionada"].ToString());
                // A tripulante must be chosen; the blank first item of ddlTripulante does not
                // parse as a decimal.
                turmaTripulante.seqtripulante = decimal.Parse(ddlTripulante.SelectedValue);
                // The BL method returns true when the tripulante is not yet in the turma, so a
                // false result means a duplicate and stops the insert.
                if (!objTurmasBL.NaoExisteParticipanteTurma(turmaTripulante.seqturma, (int)turmaTripulante.seqtripulante))
                {
                    MostrarMensagem("Tripulante selecionado já faz parte dessa turma.");
                    return;
                }
                // Checked after the duplicate test, so a tripulante already in this turma gets
                // that message rather than the schedule-conflict one.
                if (!objTurmasBL.NaoExisteParticipanteTurmaHorarioConflitante(turmaTripulante.seqturma, (int)turmaTripulante.seqtripulante))
                {
                    MostrarMensagem("Tripulante selecionado já está cadastrado em outra turma com horário conflitante.");
                    return;
                }

                turmaTripulante.codfuncaobordo = ddlFuncao.SelectedValue;
                turmaTripulante.observacao = txtObervacaoParticipante.Text;
                objTurmasBL.IncluirParticipante(turmaTripulante);

                // Reloads the participant list and the turma grid; the grid reload uses the
                // current filter fields and sort, so a change in participants shows there too.
                CarregarParticipantes(int.Parse(ViewState["seqturmaselecionada"].ToString()));
                CarregarGridTurmas();
                mvwTurmas.SetActiveView(vwParticipantes);
                ddlTripulante.ClearSelection();
                ddlFuncao.ClearSelection();
                txtObervacaoParticipante.Text = "";
                MostrarMensagem("Operação realizada com sucesso.");
            }
        }

        protected void btnGravar_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                // Fields left unset here stay at their defaults; nothing is saved unless the erros
                // list ends up empty.
                sig_turma _objTurma = new sig_turma();
                List<string> erros = new List<string>();

                //Validação do campo dtinicio            
                bool validado = true;
                // validado tracks only the four date and time fields, so the combined start/end
                // check below runs only when all four parsed.
                if (string.IsNullOrEmpty(txtInicio.Text.Trim()))
                {
                    erros.Add("Preencha o campo Início, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtInicio.Text.Trim(), out dt))
                    {
                        _objTurma.dtinicio = dt;
                    }
                    else
                    {
                        erros.Add("O campo Início só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                        validado = false;
                    }
                }

                //Validação de hora início
                if (string.IsNullOrEmpty(txtInicioHora.Text.Trim()))
                {
                    erros.Add("Preencha o campo Hora Início, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    // A time-only text such as "08:30" parses as that time on the current date;
                    // only Hour and Minute are used later.
                    if (DateTime.TryParse(txtInicioHora.Text.Trim(), out dt))
                    {
                        _objTurma.hrinicio = dt;
                    }
                    else
                    {
                        erros.Add("O campo Hora Início só pode ser preenchido com horário válidos no formato (HH:mm).");
                        validado = false;
                    }
                }

                //Validação do campo dtfim            
                if (string.IsNullOrEmpty(txtFim.Text.Trim()))
                {
                    erros.Add("Preencha o campo Fim, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtFim.Text.Trim(), out dt))
                    {
                        _objTurma.dtfim = dt;
                        // This first check compares dates only; the time-of-day comparison comes
                        // after all four fields have been read.
                        if (_objTurma.dtinicio > _objTurma.dtfim)
                        {
                            erros.Add("O campo Início deve ser menor ou igual ao campo Fim!");
                            validado = false;
                        }
                    }
                    else
                    {
                        erros.Add("O campo Fim só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                        validado = false;
                    }
                }

                //Validação de hora final
                if (string.IsNullOrEmpty(txtFimHora.Text.Trim()))
                {
                    erros.Add("Preencha o campo Hora Fim, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtFimHora.Text.Trim(), out dt))
                    {
                        _objTurma.hrfim = dt;
                    }
                    else
                    {
                        erros.Add("O campo Hora Fim só pode ser preenchido com horário válidos no formato (HH:mm).");
                        validado = false;
                    }
                }

                if (validado)
                {
                    // Date and time fields are merged with seconds at zero. Example: same day with
                    // start 08:30 and end 08:00 gives 08:30 > 08:00, so it is rejected even though
                    // the dates alone passed.
                    var dtInicio = new DateTime(_objTurma.dtinicio.Year, _objTurma.dtinicio.Month, _objTurma.dtinicio.Day, _objTurma.hrinicio.Hour, _objTurma.hrinicio.Minute, 00);
                    var dtfim = new DateTime(_objTurma.dtfim.Year, _objTurma.dtfim.Month, _objTurma.dtfim.Day, _objTurma.hrfim.Hour, _objTurma.hrfim.Minute, 00);
                    if (dtInicio > dtfim)
                    {
                        erros.Add("Data Início não pode ser maior que Data Fim.");
                        validado = false;
                    }
                }

                //Validação do campo seqatividade
                if (string.IsNullOrEmpty(ddlAtividade.SelectedValue.Trim()))
                {
                    // Dropdown errors do not touch validado, but they still block the save through
                    // erros.Count below.
                    erros.Add("Selecione uma Atividade, por favor.");
                }
                else
                {
                    _objTurma.seqatividade = Convert.ToDecimal(ddlAtividade.SelectedValue);
                }

                //Validação do campo seqaeroporto
                if (string.IsNullOrEmpty(ddlAeroporto.SelectedValue.Trim()))
                {
                    erros.Add("Selecione um Aeroporto, por favor.");
                }
                else
                {
                    _objTurma.seqaeroporto = Convert.ToDecimal(ddlAeroporto.SelectedValue);
                }

                //Validação do campo observação
                if (!string.IsNullOrEmpty(txtObservacao.Text.Trim()))
                {
                    // A blank observation leaves the entity's observacao unset instead of storing
                    // an empty string.
                    _objTurma.observacao = txtObservacao.Text.Trim();
                }

                if (erros.Count > 0)
                {
                    MostrarMensagemErro(erros);
                    return;
                }

                // The creation form is emptied before the save, so after success it is ready for
                // another record.
                txtInicio.Text = "";
                txtInicioHora.Text = "";
                txtFim.Text = "";
                txtFimHora.Text = "";
                ddlAtividade.ClearSelection();
                ddlAeroporto.ClearSelection();
                txtObservacao.Text = "";

                // seqturma is read from the same object right after Gravar, so the participants
                // step depends on Gravar filling in the key for a new record.
                objTurmasBL.Gravar(_objTurma);
                // Stored as the selected turma so participants can be added at once in the view
                // shown next.
                ViewState["seqturmaselecionada"] = _objTurma.seqturma;
                CarregarParticipantes(_objTurma.seqturma);
                mvwTurmas.SetActiveView(vwParticipantes);
                MostrarMensagem("Operação realizada com sucesso.");
            }
        }

        /// <summary>
        /// Mirrors btnGravar_Click but reads the Edit controls, and it neither clears the fields
        /// nor reloads the grid or participant list after saving.
        /// </summary>
        protected void btnEditar_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                sig_turma _objTurma = new sig_turma();
                List<string> erros = new List<string>();

                //Validação do campo dtinicio            
                bool validado = true;
                if (string.IsNullOrEmpty(txtInicioEdit.Text.Trim()))
                {
                    erros.Add("Preencha o campo Início, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtInicioEdit.Text.Trim(), out dt))
                    {
                        _objTurma.dtinicio = dt;
                    }
                    else
                    {
                        erros.Add("O campo Início só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                        validado = false;
                    }
                }

                //Validação de hora início
                if (string.IsNullOrEmpty(txtInicioHoraEdit.Text.Trim()))
                {
                    erros.Add("Preencha o campo Hora Início, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtInicioHoraEdit.Text.Trim(), out dt))
                    {
                        _objTurma.hrinicio = dt;
                    }
                    else
                    {
                        erros.Add("O campo Hora Início só pode ser preenchido com horário válidos no formato (HH:mm).");
                        validado = false;
                    }
                }

                //Validação do campo dtfim            
                if (string.IsNullOrEmpty(txtFimEdit.Text.Trim()))
                {
                    erros.Add("Preencha o campo Fim, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtFimEdit.Text.Trim(), out dt))
                    {
                        _objTurma.dtfim = dt;
                        if (_objTurma.dtinicio > _objTurma.dtfim)
                        {
                            erros.Add("O campo Início deve ser menor ou igual ao campo Fim!");
                            validado = false;
                        }
                    }
                    else
                    {
                        erros.Add("O campo Fim só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                        validado = false;
                    }
                }

                //Validação de hora final
                if (string.IsNullOrEmpty(txtFimHoraEdit.Text.Trim()))
                {
                    erros.Add("Preencha o campo Hora Fim, por favor.");
                    validado = false;
                }
                else
                {
                    DateTime dt;
                    if (DateTime.TryParse(txtFimHoraEdit.Text.Trim(), out dt))
                    {
                        _objTurma.hrfim = dt;
                    }
                    else
                    {
                        erros.Add("O campo Hora Fim só pode ser preenchido com horário válidos no formato (HH:mm).");
                        validado = false;
                    }
                }

                if (validado)
                {
                    var dtInicio = new DateTime(_objTurma.dtinicio.Year, _objTurma.dtinicio.Month, _objTurma.dtinicio.Day, _objTurma.hrinicio.Hour, _objTurma.hrinicio.Minute, 00);
                    var dtfim = new DateTime(_objTurma.dtfim.Year, _objTurma.dtfim.Month, _objTurma.dtfim.Day, _objTurma.hrfim.Hour, _objTurma.hrfim.Minute, 00);
                    if (dtInicio > dtfim)
                    {
                        erros.Add("Data Início não pode ser maior que Data Fim.");
                        validado = false;
                    }
                }

                //Validação do campo seqatividade
                if (string.IsNullOrEmpty(ddlAtividadeEdit.SelectedValue.Trim()))
                {
                    erros.Add("Selecione uma Atividade, por favor.");
                }
                else
                {
                    _objTurma.seqatividade = Convert.ToDecimal(ddlAtividadeEdit.SelectedValue);
                }

                //Validação do campo seqaeroporto
                if (string.IsNullOrEmpty(ddlAeroportoEdit.SelectedValue.Trim()))
                {
                    erros.Add("Selecione um Aeroporto, por favor.");
                }
                else
                {
                    _objTurma.seqaeroporto = Convert.ToDecimal(ddlAeroportoEdit.SelectedValue);
                }

                //Validação do campo observação
                if (!string.IsNullOrEmpty(txtObservacaoEdit.Text.Trim()))
                {
                    _objTurma.observacao = txtObservacaoEdit.Text.Trim();
                }

                if (erros.Count > 0)
                {
                    MostrarMensagemErro(erros);
                    return;
                }

                // Set only after validation; the stored key tells Gravar which existing turma the
                // edited values belong to.
                _objTurma.seqturma = int.Parse(ViewState["seqturmaselecionada"].ToString());
                objTurmasBL.Gravar(_objTurma);
                MostrarMensagem("Operação realizada com sucesso.");
            }
        }

        /// <summary>
        /// A search is rerun only when both period fields parse, which avoids the error alert
        /// CarregarGridTurmas would show; dt is used only as the TryParse target.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            LimparCampos();
            DateTime dt;
            if (!string.IsNullOrEmpty(txtPeriodoDe.Text.Trim()) && DateTime.TryParse(txtPeriodoDe.Text.Trim(), out dt) && (!string.IsNullOrEmpty(txtPeriodoAte.Text.Trim()) && DateTime.TryParse(txtPeriodoAte.Text.Trim(), out dt)))
            {
                Pesquisar();
            }
            mvwTurmas.SetActiveView(vwConsulta);
        }

        protected void btnVoltarListaParticipantes_Click(object sender, EventArgs e)
        {
            // Rebinds the turma grid so it reflects changes made while the participants view was
            // open.
            CarregarGridTurmas();
            mvwTurmas.SetActiveView(vwParticipantes);
        }

        protected void btnVoltarListaTurmas_Click(object sender, EventArgs e)
        {
            // Rebinds with the current filters and sort before showing the search view.
            CarregarGridTurmas();
            mvwTurmas.SetActiveView(vwConsulta);
        }

        /// <summary>
        /// One query feeds three dropdowns with codiata as text and seqaeroporto as value. The
        /// blank item is inserted after DataBind, which would otherwise replace it, and its ""
        /// value means no selection.
        /// </summary>
        private void CarregarDdlAeroporto()
        {
            var listAeroportos = objTurmasBL.SelectAeroportoAll();
            ddlAeroporto.DataTextField = "codiata";
            ddlAeroporto.DataValueField = "seqaeroporto";
            ddlAeroporto.DataSource = listAeroportos;
            ddlAeroporto.DataBind();
            ddlAeroporto.Items.Insert(0, string.Empty);

            ddlAeroportoEdit.DataTextField = "codiata";
            ddlAeroportoEdit.DataValueField = "seqaeroporto";
            ddlAeroportoEdit.DataSource = listAeroportos;
            ddlAeroportoEdit.DataBind();
            ddlAeroportoEdit.Items.Insert(0, string.Empty);

            ddlAeroportoFiltro.DataTextField = "codiata";
            ddlAeroportoFiltro.DataValueField = "seqaeroporto";
            ddlAeroportoFiltro.DataSource = listAeroportos;
            ddlAeroportoFiltro.DataBind();
            ddlAeroportoFiltro.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// codcargo serves as both the text and the value, so the filter receives the code exactly
        /// as shown.
        /// </summary>
        private void CarregarDdlCargo()
        {
            var listCargos = objTurmasBL.SelectCargoAll();
            ddlCargo.DataTextField = "codcargo";
            ddlCargo.DataValueField = "codcargo";
            ddlCargo.DataSource = listCargos;
            ddlCargo.DataBind();
            ddlCargo.Items.Insert(0, string.Empty);
        }

        private void CarregarDdlBase()
        {
            ddlBase.DataTextField = "nomecidade";
            ddlBase.DataValueField = "seqcidade";
            ddlBase.DataSource = objTurmasBL.SelectBaseCidadeAll();
            ddlBase.DataBind();
            // An empty ListItem here acts the same as the string.Empty inserts in the other
            // loaders: value "" for no selection.
            ddlBase.Items.Insert(0, new ListItem("", ""));
        }

        private void CarregarDdlAtividade()
        {
            var listAtividade = objTurmasBL.SelectAtividadeAll();
            ddlAtividade.DataTextField = "descricao";
            ddlAtividade.DataValueField = "seqatividade";
            ddlAtividade.DataSource = listAtividade;
            ddlAtividade.DataBind();
            ddlAtividade.Items.Insert(0, string.Empty);

            ddlAtividadeEdit.DataTextField = "descricao";
            ddlAtividadeEdit.DataValueField = "seqatividade";
            ddlAtividadeEdit.DataSource = listAtividade;
            ddlAtividadeEdit.DataBind();
            ddlAtividadeEdit.Items.Insert(0, string.Empty);

            ddlAtividadeFiltro.DataTextField = "descricao";
            ddlAtividadeFiltro.DataValueField = "seqatividade";
            ddlAtividadeFiltro.DataSource = listAtividade;
            ddlAtividadeFiltro.DataBind();
            ddlAtividadeFiltro.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// Prefills the new-record hour fields from the chosen activity's default times. A null
        /// hrinicio or hrfim leaves the existing text as it is, and the blank item does nothing.
        /// </summary>
        protected void ddlAtividade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlAtividade.SelectedValue != null && !string.IsNullOrEmpty(ddlAtividade.SelectedValue))
            {
                var atividade = objTurmasBL.SelectAtividade(decimal.Parse(ddlAtividade.SelectedValue));

                if (atividade != null)
                {
                    if (atividade.hrinicio != null)
                    {
                        txtInicioHora.Text = atividade.hrinicio.Value.ToString("HH:mm");
                    }
                    if (atividade.hrfim != null)
                    {
                        txtFimHora.Text = atividade.hrfim.Value.ToString("HH:mm");
                    }
                }
            }
        }

        /// <summary>
        /// Same prefill for the edit form, writing only to the Edit hour fields.
        /// </summary>
        protected void ddlAtividadeEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlAtividadeEdit.SelectedValue != null && !string.IsNullOrEmpty(ddlAtividadeEdit.SelectedValue))
            {
                var atividade = objTurmasBL.SelectAtividade(decimal.Parse(ddlAtividadeEdit.SelectedValue));

                if (atividade != null)
                {
                    if (atividade.hrinicio != null)
                    {
                        txtInicioHoraEdit.Text = atividade.hrinicio.Value.ToString("HH:mm");
                    }
                    if (atividade.hrfim != null)
                    {
                        txtFimHoraEdit.Text = atividade.hrfim.Value.ToString("HH:mm");
                    }
                }
            }
        }

        /// <summary>
        /// The blank first item is what ddlTripulante.ClearSelection falls back to when the
        /// participant form is reset.
        /// </summary>
        private void CarregarDdlTripulante()
        {
            var listTripulantes = objTurmasBL.SelectTripulanteAll();
            ddlTripulante.DataTextField = "nomeguerra";
            ddlTripulante.DataValueField = "seqtripulante";
            ddlTripulante.DataSource = listTripulantes;
            ddlTripulante.DataBind();
            ddlTripulante.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// codfuncaobordo is the value written to the new participant's codfuncaobordo in
        /// btnGravarParticipante_Click.
        /// </summary>
        private void CarregarDdlFuncao()
        {
            var listFuncao = objTurmasBL.SelectFuncaoAll();
            ddlFuncao.DataTextField = "descrfuncaobordo";
            ddlFuncao.DataValueField = "codfuncaobordo";
            ddlFuncao.DataSource = listFuncao;
            ddlFuncao.DataBind();
            ddlFuncao.Items.Insert(0, string.Empty);
        }

        #region Métodos Privados e/ou auxiliares

        /// <summary>
        /// Clearing the sort expression makes CarregarGridTurmas bind the unsorted view, and
        /// GetSortColumnIndex then returns -1, so no arrow is drawn.
        /// </summary>
        private void Pesquisar()
        {
            GridTurmasSortExpression = null;
            GridTurmasSortDirection = SortDirection.Ascending;
            dtTurmas = null;
            CarregarGridTurmas();
        }

        /// <summary>
        /// Swaps the "ConteudoFixo" class token for "ConteudoEditavel" and re-enables the airport
        /// and start-date inputs. Replace leaves the class unchanged when the token is absent.
        /// </summary>
        private void LimparCampos()
        {
            ddlAeroporto.CssClass = ddlAeroporto.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            txtInicio.CssClass = txtInicio.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            ddlAeroporto.Enabled = true;
            txtInicio.ReadOnly = false;
            LimparCaixasDeTexto(pnlPermanenciaAeronave);
            ddlAeroporto.ClearSelection();
            this.SeqAeroporto = null;
            this.AeronavePrefixo = null;
            this.DataInicio = null;
        }

        /// <summary>
        /// Depth-first walk: TextBoxes are cleared and not descended into, and any other control
        /// with children is searched recursively, so nested panels are covered.
        /// </summary>
        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control item in controle.Controls)
            {
                if (item is TextBox)
                {
                    ((TextBox)item).Text = string.Empty;
                }
                else
                {
                    if (item.HasControls())
                    {
                        LimparCaixasDeTexto(item);
                    }
                }
            }
        }

        /// <summary>
        /// Single quotes are escaped so the message cannot close the JavaScript string. A second
        /// registration with the same type and "Mensagem" key in one request is ignored, so only
        /// the first message appears.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("alert('");
            sb.Append(mensagem.Replace("'", "\\'"));
            sb.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sb.ToString(), true);
        }

        /// <summary>
        /// Messages are joined by the two characters backslash and n, which JavaScript reads as a
        /// line break; two errors A and B give alert('A\nB'). The separate "ErroUpdate" key lets
        /// this alert coexist with MostrarMensagem's.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append("\\n");
                }
                sb.Append(erros[i].Replace("'", "\\'"));
            }
            sb.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sb.ToString(), true);
        }
        #endregion
    }
}
