/*
 * Lists the documents available to the logged-in crew member in a sortable grid, lets them
 * download each file and records an audit entry per download. CarregarGridDocumentosTripulantes
 * fetches the list, filters it by the dropdown, converts it to a DataTable cached in ViewState,
 * applies the current sort and binds it. Later sorts reuse that cached table until the refresh
 * button clears it. Sort column and direction also live in ViewState, and the header-row handler
 * reads them to draw an arrow. A download looks up the file by the row's data keys, writes the
 * audit record, then replaces the whole response with the file bytes.
 */
using OBVARIX.BL;
using OBVARIX.Common;
using System;
using System.Web.UI;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Web.Tripulantes
{
    public partial class DocumentosTripulantes : Base.BasePage
    {
        #region BindingsProperties

        /// <summary>
        /// One business-layer instance per page request, shared by list loading, file lookup and
        /// audit writing.
        /// </summary>
        DocumentosBL objDocumentosBL = new DocumentosBL();

        /// <summary>
        /// Cached document table that round-trips in ViewState, so sorting on postback needs no new
        /// query. Null means "fetch again", which is how the refresh button forces a reload.
        /// </summary>
        System.Data.DataTable dtDocTrip
        {
            get { return ViewState["dtDocTrip"] as System.Data.DataTable; }
            set { ViewState["dtDocTrip"] = value; }
        }

        /// <summary>
        /// Defaults to Ascending and stores that default on first read, so the first click on any
        /// column sorts ascending.
        /// </summary>
        System.Web.UI.WebControls.SortDirection GridDocTripSortDirection
        {
            get
            {
                if (ViewState["GridDocTripSortDirection"] == null)
                {
                    ViewState["GridDocTripSortDirection"] = System.Web.UI.WebControls.SortDirection.Ascending;
                }

                return (System.Web.UI.WebControls.SortDirection)ViewState["GridDocTripSortDirection"];
            }

            set
            {
                ViewState["GridDocTripSortDirection"] = value;
            }
        }

        /// <summary>
        /// Null until the user first clicks a column header; while null,
        /// CarregarGridDocumentosTripulantes leaves the view unsorted and GetSortColumnIndex
        /// matches no column.
        /// </summary>
        string GridDocTripSortExpression
        {
            get
            {
                return ViewState["GridDocTripSortExpression"] as string;
            }

            set
            {
                ViewState["GridDocTripSortExpression"] = value;
            }
        }
        #endregion


        #region GridEvents

        /// <summary>
        /// Adiciona uma imagem com a posição da ordenação do grid no cabeçalho
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvDocTrip_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // Only the header row gets the arrow; data and footer rows pass through untouched.
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.Header)
            {
                // Obtém o indice da coluna de acordo com a ordenação atual do grid.
                int columnIndex = this.GetSortColumnIndex();
                // -1 means no column's SortExpression equals the stored one, for example before
                // any sort, so no image is added.
                if (columnIndex != -1)
                {
                    this.AddSortImage(columnIndex, e.Row);
                }

            }
        }

        protected void gvDocTrip_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                // Montar o tooltip para o LinkButton que faz o download do arquivo
                System.Web.UI.WebControls.LinkButton lkbNomeArquivo = e.Row.FindControl("lkbNomeArquivo") as System.Web.UI.WebControls.LinkButton;
                if (lkbNomeArquivo != null)
                {
                    string nomeArquivo = DataBinder.Eval(e.Row.DataItem, "NomeArquivo").ToString();
                    // The row index becomes the command argument; gvDocTrip_RowCommand uses it to
                    // read this row's DataKeys and cells.
                    lkbNomeArquivo.CommandArgument = e.Row.RowIndex.ToString();
                    lkbNomeArquivo.ToolTip = nomeArquivo;
                    // Names of up to 50 characters show whole; longer ones show the first 47 plus
                    // "...", so a 60-character name is cut to 50 characters, while the tooltip
                    // keeps the full name.
                    lkbNomeArquivo.Text = nomeArquivo.Length <= 50 ?
                        nomeArquivo : nomeArquivo.Substring(0, 47) + "...";
                }

                string docObrigatorio = DataBinder.Eval(e.Row.DataItem, "DocObrigatorio").ToString();
                // A mandatory document ("S" in any case) that was never opened (QtdAcessos 0) is
                // drawn red, bold and italic.
                if (Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "QtdAcessos")) == 0 && docObrigatorio.ToUpper().Equals("S"))
                {
                    e.Row.Style.Add(HtmlTextWriterStyle.Color, "#FF0000");
                    e.Row.Style.Add(HtmlTextWriterStyle.FontWeight, "Bold");
                    e.Row.Style.Add(HtmlTextWriterStyle.FontStyle, "Italic");
                }

            }
        }

        protected void gvDocTrip_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {

            // Only the "Download" command is handled; any other command does nothing here.
            if (e.CommandName.Equals("Download"))
            {
                // The argument is the row index set in gvDocTrip_RowDataBound, so it indexes both
                // DataKeys and Rows of the current binding.
                int linhaSelecionada = int.Parse(e.CommandArgument.ToString());
                string nomeArquivo = gvDocTrip.DataKeys[linhaSelecionada]["NomeArquivo"].ToString();
                int seqArquivoGrupo = Convert.ToInt32(gvDocTrip.DataKeys[linhaSelecionada]["SeqArquivoGrupo"]);
                string extensao = System.IO.Path.GetExtension(nomeArquivo);
                string codCargo = null;
                if (gvDocTrip.DataKeys[linhaSelecionada].Values["CodigoCargo"] != null)
                {
                    codCargo = gvDocTrip.DataKeys[linhaSelecionada].Values["CodigoCargo"].ToString();
                }
                decimal? seqCidade = null;
                // An empty key value, which is what a database null gives after ToString, is
                // treated like a missing one, so the lookup and the audit receive null instead of
                // a converted number.
                if (gvDocTrip.DataKeys[linhaSelecionada]["SeqCidade"] != null &&
                    !string.IsNullOrEmpty(gvDocTrip.DataKeys[linhaSelecionada]["SeqCidade"].ToString()))
                {
                    seqCidade = Convert.ToDecimal(gvDocTrip.DataKeys[linhaSelecionada]["SeqCidade"]);
                }
                decimal? seqFrota = null;
                if (gvDocTrip.DataKeys[linhaSelecionada]["SeqFrota"] != null &&
                    !string.IsNullOrEmpty(gvDocTrip.DataKeys[linhaSelecionada]["SeqFrota"].ToString()))
                {
                    seqFrota = Convert.ToDecimal(gvDocTrip.DataKeys[linhaSelecionada]["SeqFrota"]);
                }
                decimal? seqAeroporto = null;
                if (gvDocTrip.DataKeys[linhaSelecionada]["SeqAeroporto"] != null &&
                    !string.IsNullOrEmpty(gvDocTrip.DataKeys[linhaSelecionada]["SeqAeroporto"].ToString()))
                {
                    seqAeroporto = Convert.ToDecimal(gvDocTrip.DataKeys[linhaSelecionada]["SeqAeroporto"]);
                }
                decimal? seqUsuarioAerop = null;
                if (gvDocTrip.DataKeys[linhaSelecionada]["SeqUsuarioAerop"] != null &&
                    !string.IsNullOrEmpty(gvDocTrip.DataKeys[linhaSelecionada]["SeqUsuarioAerop"].ToString()))
                {
                    seqUsuarioAerop = Convert.ToDecimal(gvDocTrip.DataKeys[linhaSelecionada]["SeqUsuarioAerop"]);
                }
                string codFuncaoTrip = null;
                if (gvDocTrip.DataKeys[linhaSelecionada]["CodFuncaoTrip"] != null &&
                    !string.IsNullOrEmpty(gvDocTrip.DataKeys[linhaSelecionada]["CodFuncaoTrip"].ToString()))
                {
                    codFuncaoTrip = gvDocTrip.DataKeys[linhaSelecionada]["CodFuncaoTrip"].ToString();
                }

                // Obter o arquivo de acordo a chave da tabela de arquivos
                sig_arquivo objArquivo = objDocumentosBL.SelectArquivo(nomeArquivo,
                                                                seqArquivoGrupo,
                                                                codCargo,
                                                                seqCidade,
                                                                seqFrota,
                                                                seqAeroporto,
                                                                seqUsuarioAerop,
                                                                codFuncaoTrip);

                // A null from SelectArquivo skips this block and reaches the ApplicationException
                // below, which names the file and group.
                if (objArquivo != null)
                {
                    // The group name is the rendered text of the fifth cell, so it depends on the
                    // grid's column order.
                    string nomeArquivoGrupo = gvDocTrip.Rows[linhaSelecionada].Cells[4].Text;

                    // The audit row is written before any bytes are sent.
                    GravarDadosAuditoriaDoc(
                        nomeArquivo,
                        nomeArquivoGrupo,
                        codCargo,
                        seqCidade,
                        seqFrota,
                        seqAeroporto,
                        seqUsuarioAerop,
                        codFuncaoTrip);

                    // Clearing content and headers discards page output already buffered, so the
                    // response carries only the file.
                    Response.ClearContent();

                    Response.ClearHeaders();

                    Response.Clear();

                    // The "Extension" header is added only when the file name has an extension.
                    if (!string.IsNullOrEmpty(extensao))
                        Response.AddHeader("Extension", extensao);
                    // Content-Length is the stored byte count, matching what BinaryWrite sends
                    // below.
                    Response.AddHeader("Content-Length", objArquivo.arquivo.Length.ToString());
                    // Two filename forms are sent: a quoted plain one with double quotes removed
                    // so the header stays well-formed, and the extended filename* form with
                    // percent-encoded UTF-8 for non-ASCII names, e.g. "Relatório.pdf" gives
                    // filename*=UTF-8''Relat%C3%B3rio.pdf.
                    Response.AddHeader("content-disposition", "attachment;filename=\"" + nomeArquivo.Replace("\"", "") + "\";filename*=UTF-8''" + Uri.EscapeDataString(nomeArquivo));

                    // Only ".pdf" (any case) gets a specific content type; other files keep the
                    // response's default type.
                    if (!string.IsNullOrEmpty(extensao) && extensao.ToLower().Equals(".pdf"))
                        Response.ContentType = "application/pdf";

                    Response.BinaryWrite(objArquivo.arquivo.ToArray());
                    Response.Flush();
                    // Response.End stops the page lifecycle, so no grid markup is appended after
                    // the file bytes.
                    Response.End();

                    return;
                }

                // Reached only when no stored file matched the row's keys.
                throw new ApplicationException("Arquivo não encontrado: " + nomeArquivo + " / Grupo: " + seqArquivoGrupo.ToString());
            }
        }

        /// <summary>
        /// Implementar ordenação do grid ao clicar no cabeçalho de cada coluna.
        /// </summary>
        protected void gvDocTrip_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e)
        {
            // Obtem a expressão de ordenação dos parâmetros.
            if (e.SortExpression == this.GridDocTripSortExpression)
            {
                // Caso a expressão do sort seja igual a anterior faz a inversão na direção da ordenação.
                if (this.GridDocTripSortDirection == System.Web.UI.WebControls.SortDirection.Ascending)
                {
                    // Clicking the same column again flips the direction, Ascending to Descending
                    // and back; a different column restarts at Ascending.
                    this.GridDocTripSortDirection = System.Web.UI.WebControls.SortDirection.Descending;
                }
                else
                {
                    this.GridDocTripSortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                }
            }
            else
            {
                // Caso contrário sempre inicia a direção de ordenação com ascendente
                this.GridDocTripSortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
            }

            // Atualiza a expressão.
            this.GridDocTripSortExpression = e.SortExpression;

            // Rebind Grid.
            this.CarregarGridDocumentosTripulantes();
        }

        #endregion

        #region Methods


        /// <summary>
        /// Carregar datatable com base no filtro do usuario
        /// </summary>
        private void CarregarGridDocumentosTripulantes()
        {
            // The list is queried and filtered only when the cache is empty, i.e. on first load
            // and after the refresh button; sorting reuses the cached table, so a new dropdown
            // choice takes effect only on refresh.
            if (dtDocTrip == null)
            {
                // User and domain come from Session; Convert.ToInt32 turns a missing value into 0.
                int seqUsuarioAlt = Convert.ToInt32(Session["member"]);
                int dominio = Convert.ToInt32(Session["dominio"]);

                var result = objDocumentosBL.SelectListaArquivosByUsuario(seqUsuarioAlt, dominio);

                //Seleciona o item Obrigatorios Não lidos caso haja obrigatorios não lidos
                if (result.Where(n => n.FlgObrigatorio != null && n.FlgObrigatorio.Value.ToString() == "S" && n.QtdAcessos == 0).Count() > 0)
                {
                    ddlFiltros.ClearSelection();
                    ddlFiltros.Items.FindByValue("1").Selected = true;
                }

                switch (ddlFiltros.SelectedValue)
                {
                    case "1": // Apenas obrigatorios nao lidos

                        result = result.Where(n => n.FlgObrigatorio != null && n.FlgObrigatorio.Value.ToString() == "S" && n.QtdAcessos == 0).ToList();
                        break;

                    case "3": // Obrigatorios
                        result = result.Where(n => n.FlgObrigatorio != null && n.FlgObrigatorio.Value.ToString() == "S").ToList();
                        break;

                    case "4": // Não Obrigatorios                     
                        result = result.Where(n => n.FlgObrigatorio != null && n.FlgObrigatorio.Value.ToString() == "N").ToList();
                        break;
                }

                // The filtered list becomes the cached DataTable; sorting and the
                // DescricaoComplementarGrupo column both work on this table.
                dtDocTrip = OBVARIX.Common.CollectionHelper.ConvertTo(result);
            }


            // DescricaoComplementarGrupo is filled on every bind, sorted or not, so a freshly
            // fetched table always shows it.
            if (this.GridDocTripSortExpression != null)
            {
                string direction;
                if (this.GridDocTripSortDirection == System.Web.UI.WebControls.SortDirection.Ascending)
                {
                    direction = this.GridDocTripSortExpression + " ASC";
                }
                else
                {
                    direction = this.GridDocTripSortExpression + " DESC";
                }

                // The sort string is the column plus direction, e.g. "NomeArquivo DESC", applied
                // to the DefaultView that is bound below.
                System.Data.DataView dataView = dtDocTrip.DefaultView;
                dataView.Sort = direction;
            }

            {
                // For each row, the non-empty values of CodigoCargo, NomeCidade, CodigoFrota and
                // DescFuncaoTrip are joined with "/", skipping empties; e.g. "CMT", "", "A320", ""
                // gives "CMT/A320".
                for (int i = 0; i <= dtDocTrip.Rows.Count - 1; i++)
                {
                    var complementoPosicao = "";
                    var complementoCargo = "";

                    if (!string.IsNullOrEmpty(dtDocTrip.Rows[i]["CodigoCargo"].ToString()))
                    {
                        complementoCargo += dtDocTrip.Rows[i]["CodigoCargo"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtDocTrip.Rows[i]["NomeCidade"].ToString()))
                    {
                        if (!string.IsNullOrEmpty(complementoCargo))
                        {
                            complementoCargo += "/";
                        }

                        complementoCargo += dtDocTrip.Rows[i]["NomeCidade"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtDocTrip.Rows[i]["CodigoFrota"].ToString()))
                    {
                        if (!string.IsNullOrEmpty(complementoCargo))
                        {
                            complementoCargo += "/";
                        }

                        complementoCargo += dtDocTrip.Rows[i]["CodigoFrota"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtDocTrip.Rows[i]["DescFuncaoTrip"].ToString()))
                    {
                        if (!string.IsNullOrEmpty(complementoCargo))
                        {
                            complementoCargo += "/";
                        }

                        complementoCargo += dtDocTrip.Rows[i]["DescFuncaoTrip"].ToString();
                    }

                    // The value is written into the cached table itself, so it is saved to
                    // ViewState along with the rest.
                    dtDocTrip.Rows[i]["DescricaoComplementarGrupo"] = string.Format("{0}{1}",  complementoPosicao, complementoCargo);
                }

                // Binding DefaultView rather than the table makes the sort apply; grid row
                // indexes, and so DataKeys, follow the sorted order.
                gvDocTrip.DataSource = dtDocTrip.DefaultView;
            }

            gvDocTrip.DataBind();
        }

        /// <summary>
        /// Obtém o indice da coluna sobre a qual são aplicadas as opções de ordenação.
        /// </summary>
        /// <returns>Indice da coluna</returns>
        private int GetSortColumnIndex()
        {
            // Returns the index of the first column whose SortExpression equals the stored one, or
            // -1 when none does.
            foreach (System.Web.UI.WebControls.DataControlField field in gvDocTrip.Columns)
            {
                if (field.SortExpression == this.GridDocTripSortExpression)
                {
                    return gvDocTrip.Columns.IndexOf(field);
                }
            }
            return -1;
        }

        /// <summary>
        /// Inseder no cabeçalho do grid a imagem da setinha para cima ou para baixo.
        /// </summary>
        /// <param name="columnIndex">index da coluna</param>
        /// <param name="headerRow">linha do cabeçalho</param>
        private void AddSortImage(int columnIndex, System.Web.UI.WebControls.GridViewRow headerRow)
        {
            // The arrow image follows the current direction; its tooltip comes from ObterTraducao.
            System.Web.UI.WebControls.Image sortImage = new System.Web.UI.WebControls.Image();
            if (this.GridDocTripSortDirection == System.Web.UI.WebControls.SortDirection.Ascending)
            {
                sortImage.ImageUrl = "~/Images/triangle_up.png";
                sortImage.ToolTip = ObterTraducao("DocumentosTripulantes_OrdemCrescente");
            }
            else
            {
                sortImage.ImageUrl = "~/Images/triangle_down.png";
                sortImage.ToolTip = ObterTraducao("DocumentosTripulantes_OrdemDecrescente");
            }

            // The image is appended after whatever the header cell already holds.
            headerRow.Cells[columnIndex].Controls.Add(sortImage);
        }

        #endregion

        #region PageEvents

        protected void Page_Load(object sender, EventArgs e)
        {
            // Filter items and the first load happen only on the initial request; on postback the
            // dropdown keeps its items through view state.
            if (!Page.IsPostBack)
            {

                //Obter o número máximo de meses
                objDocumentosBL.ObterNumeroMesesExibicaoBasica();

                //Popular dropdownlist dos Itens de filtros
                ddlFiltros.Items.Add(new System.Web.UI.WebControls.ListItem(ObterTraducao("DocumentosTripulantes_ListaFiltroObrigatoriosNaoLidos"), "1"));
                // Items are added in the order 1, 3, 4, 2, so Items[1] selected below is "3"
                // (Obrigatorios).
                ddlFiltros.Items.Add(new System.Web.UI.WebControls.ListItem(ObterTraducao("DocumentosTripulantes_ListaFiltroObrigatorios"), "3"));
                ddlFiltros.Items.Add(new System.Web.UI.WebControls.ListItem(ObterTraducao("DocumentosTripulantes_ListaFiltroNaoObrigatorios"), "4"));
                ddlFiltros.Items.Add(new System.Web.UI.WebControls.ListItem(ObterTraducao("DocumentosTripulantes_ListaFiltroTodos"), "2"));

                //Por default, filtro para Obrigatorios
                ddlFiltros.Items[1].Selected = true;

                // The default "3" may still be switched to "1" here when unread mandatory
                // documents exist.
                CarregarGridDocumentosTripulantes();
            }
        }

        protected void btnAtualizarLista_Click(object sender, EventArgs e)
        {
            // Clearing the cache makes the load query again and reapply the current dropdown
            // filter, while the stored sort is kept.
            dtDocTrip = null;
            CarregarGridDocumentosTripulantes();
        }

        /// <summary>
        /// Voltar a página de documentos do hometrip.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Server.Transfer hands the request over on the server, so the browser's address does
            // not change.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }

        #endregion

        #region Auditoria

        /// <summary>
        /// Builds the audit row from the session user, the fixed domain "Tripulantes", the client
        /// IP and the file and group names. Optional keys are copied only when present, so absent
        /// ones keep the entity's default.
        /// </summary>
        private void GravarDadosAuditoriaDoc(string nomeArquivo, string nomeArquivoGrupo, string codCargo,
            decimal? seqCidade, decimal? seqFrota, decimal? seqAeroporto, decimal? seqUsuarioAerop,
            string codFuncaoTrip)
        {
            sig_auditoriadoc objAuditoria = new sig_auditoriadoc();
            int userId = Convert.ToInt32(Session["member"]);

            objAuditoria.sequsuario = userId;
            objAuditoria.dominio = "Tripulantes";
            objAuditoria.ipusuario = Request.UserHostAddress;
            objAuditoria.nomearquivo = nomeArquivo;
            objAuditoria.nomearquivogrupo = nomeArquivoGrupo;
            if (!string.IsNullOrEmpty(codCargo))
            {
                objAuditoria.codcargo = codCargo;
            }
            if (seqCidade.HasValue)
            {
                objAuditoria.seqcidade = seqCidade;
            }
            if (seqFrota.HasValue)
            {
                objAuditoria.seqfrota = seqFrota;
            }
            if (seqAeroporto.HasValue)
            {
                objAuditoria.seqaeroporto = seqAeroporto;
            }
            if (seqUsuarioAerop.HasValue)
            {
                objAuditoria.sequsuarioaerop = seqUsuarioAerop;
            }
            if (!string.IsNullOrEmpty(codFuncaoTrip))
            {
                objAuditoria.codfuncaotrip = codFuncaoTrip;
            }

            // Persisting the audit row is left to the business layer.
            objDocumentosBL.GravarDadosAuditoriaDoc(objAuditoria);
        }

        #endregion
    }
}
