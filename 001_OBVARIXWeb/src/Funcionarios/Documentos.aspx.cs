/*
 * Backs a page that uploads, lists, sorts, downloads and deletes stored documents, each tied to a
 * document group and optional keys (CodigoCargo, SeqCidade, SeqFrota, SeqAeroporto, CodFuncaoTrip,
 * SeqUsuarioAerop). The first load fills the dropdowns and the grid. Later requests bind the grid
 * from a DataTable kept in ViewState, and upload and delete clear that cache so the next load asks
 * DocumentosBL again. Sorting keeps column and direction in ViewState, re-binds, and the header
 * gets an arrow image as its row is created. Downloads look the file up again by the grid's
 * DataKeys values and stream its bytes, and messages reach the user as JavaScript alerts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using System.Data.Linq;

using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Web.Funcionarios
{


    public partial class Documentos : OBVARIX.Web.Base.BasePage
    {

        #region Variáveis
        /// <summary>
        /// Business-layer object used for every query, insert and delete on this page; a new page
        /// instance, and so a new one of these, is created for each request.
        /// </summary>
        DocumentosBL objDocumentosBL = new DocumentosBL();
        #endregion
        #region Propriedades
        /// <summary>
        /// Cached grid data kept in ViewState, so it travels to the browser and back with every
        /// postback; null means the next CarregarGridDocumentos call reloads it from DocumentosBL,
        /// which is how upload and delete force a refresh.
        /// </summary>
        DataTable dtDocumentos
        {
            get { return ViewState["dtDocumentos"] as DataTable; }
            set { ViewState["dtDocumentos"] = value; }
        }

        /// <summary>
        /// Define a direção da ordenação.
        /// </summary>
        private SortDirection GridDocumentosSortDirection
        {
            // The first read stores Ascending in ViewState, so the direction is never null and a
            // first sort on any column starts ascending.
            get
            {
                if (ViewState["GridDocumentosSortDirection"] == null)
                    ViewState["GridDocumentosSortDirection"] = SortDirection.Ascending;

                return (SortDirection)ViewState["GridDocumentosSortDirection"];
            }
            set
            {
                ViewState["GridDocumentosSortDirection"] = value;
            }
        }

        /// <summary>
        /// Define a expressão de controle da ordenação.
        /// </summary>
        private string GridDocumentosSortExpression
        {
            // Stays null until the user sorts once; CarregarGridDocumentos uses that null to skip
            // sorting the view.
            get
            {
                return ViewState["GridDocumentosSortExpression"] as string;
            }
            set { ViewState["GridDocumentosSortExpression"] = value; }
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Runs for every row as it is created, but acts only on the header, adding the arrow for
        /// the sorted column. Because gvDocumentos_Sorting sets the expression and direction before
        /// re-binding, the header built during that bind already shows the new direction.
        /// </summary>
        protected void gvDocumentos_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                int columnIndex = GetSortColumnIndex();
                if (columnIndex != -1)
                {
                    AddSortImage(columnIndex, e.Row);
                }
            }
        }
        /// <summary>
        /// For each data row, binds the link with the row index as its command argument, so
        /// gvDocumentos_RowCommand can find the row's DataKeys. The full name goes in the tooltip.
        /// </summary>
        protected void gvDocumentos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Apresenta o nome completo do arquivo
                LinkButton lkbGrid = e.Row.FindControl("lkbNomeArquivo") as LinkButton;
                if (lkbGrid != null)
                {
                    string nomeArquivo = DataBinder.Eval(e.Row.DataItem, "NomeArquivo").ToString();
                    lkbGrid.CommandArgument = e.Row.RowIndex.ToString();
                    lkbGrid.ToolTip = nomeArquivo;

                    // Apresenta somente os 50 primeiros caracteres do nome do arquivo
                    lkbGrid.Text = (nomeArquivo.Length <= 50) ? nomeArquivo : nomeArquivo.Substring(0, 47) + "...";
                }
            }
        }
        /// <summary>
        /// Handles the file link: reads the row's key values from DataKeys by the index set in
        /// gvDocumentos_RowDataBound, fetches the stored file with SelectArquivo and writes it as
        /// an attachment. Any other command name is ignored.
        /// </summary>
        protected void gvDocumentos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("Download"))
            {
                // CommandArgument is the row index as text; it must still point at the same row in
                // DataKeys, so the grid order must not change between binding and the click.
                int rowIndex = int.Parse(e.CommandArgument.ToString());

                string nomeArquivo = gvDocumentos.DataKeys[rowIndex]["NomeArquivo"].ToString();
                Int32 seqArquivoGrupo = Convert.ToInt32(gvDocumentos.DataKeys[rowIndex]["SeqArquivoGrupo"]);
                string extensao = Path.GetExtension(nomeArquivo);

                // Unlike the other keys, the cargo code is only checked for null, so an empty
                // value is passed on as an empty string rather than null.
                string codCargo = null;

                if (gvDocumentos.DataKeys[rowIndex].Values["CodigoCargo"] != null)
                {
                    codCargo = gvDocumentos.DataKeys[rowIndex].Values["CodigoCargo"].ToString();
                }

                // Each optional numeric key becomes null when the DataKeys entry is null or its
                // text is empty; otherwise it is converted to decimal.
                decimal? seqCidade = null;
                if (gvDocumentos.DataKeys[rowIndex]["SeqCidade"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[rowIndex]["SeqCidade"].ToString()))
                {
                    seqCidade = Convert.ToDecimal(gvDocumentos.DataKeys[rowIndex]["SeqCidade"]);
                }

                decimal? seqFrota = null;
                if (gvDocumentos.DataKeys[rowIndex]["SeqFrota"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[rowIndex]["SeqFrota"].ToString()))
                {
                    seqFrota = Convert.ToDecimal(gvDocumentos.DataKeys[rowIndex]["SeqFrota"]);
                }

                decimal? seqAeroporto = null;
                if (gvDocumentos.DataKeys[rowIndex]["SeqAeroporto"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[rowIndex]["SeqAeroporto"].ToString()))
                {
                    seqAeroporto = Convert.ToDecimal(gvDocumentos.DataKeys[rowIndex]["SeqAeroporto"]);
                }

                decimal? seqUsuarioAerop = null;
                if (gvDocumentos.DataKeys[rowIndex]["SeqUsuarioAerop"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[rowIndex]["SeqUsuarioAerop"].ToString()))
                {
                    seqUsuarioAerop = Convert.ToDecimal(gvDocumentos.DataKeys[rowIndex]["SeqUsuarioAerop"]);
                }

                // A função do tripulante também faz parte da chave do arquivo (como na exclusão).
                string codFuncaoTrip = null;
                if (gvDocumentos.DataKeys[rowIndex]["CodFuncaoTrip"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[rowIndex]["CodFuncaoTrip"].ToString()))
                {
                    codFuncaoTrip = gvDocumentos.DataKeys[rowIndex]["CodFuncaoTrip"].ToString();
                }

                // The argument order here ends with seqUsuarioAerop then codFuncaoTrip;
                // DeleteArquivo takes those two the other way round.
                sig_arquivo objArquivo = objDocumentosBL.SelectArquivo(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade, seqFrota, seqAeroporto, seqUsuarioAerop, codFuncaoTrip);
                if (objArquivo != null)
                {
                    // Clears any buffered content and headers so only the file bytes and the
                    // headers below are sent.
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Clear();
                    // Insere a extensão do arquivo no header da resposta HTTP
                    if (!string.IsNullOrEmpty(extensao))
                    {
                        Response.AddHeader("Extension", extensao);
                    }

                    // Insere o número de bytes no header da resposta HTTP
                    Response.AddHeader("Content-Length", objArquivo.arquivo.Length.ToString());

                    // Insere o nome do arquivo no header da resposta HTTP
                    Response.AddHeader("content-disposition", "attachment;filename=\"" + nomeArquivo + "\"");

                    //Se for Pdf mudar o ContentType para aplicação PDF
                    if (!string.IsNullOrEmpty(extensao) && extensao.ToLower().Equals(".pdf"))
                    {
                        // Only ".pdf" (any case) gets an explicit content type; other extensions
                        // keep the response's default type.
                        Response.ContentType = "application/pdf";
                    }

                    Response.BinaryWrite(objArquivo.arquivo.ToArray());
                    Response.Flush();
                    // Response.End stops the rest of the page lifecycle, so no page markup is
                    // appended after the file bytes.
                    Response.End();
                }
                else
                {
                    // A lookup that returns null is raised as an error carrying the file name and
                    // group number rather than sending an empty download.
                    throw new ApplicationException("Arquivo não encontrado: " + nomeArquivo + " / Grupo: " + seqArquivoGrupo.ToString());
                }
            }
        }
        /// <summary>
        /// Clicking the column already sorted flips the direction; clicking a different column
        /// starts ascending. Example: NomeArquivo once gives "NomeArquivo ASC", clicking it again
        /// gives "NomeArquivo DESC".
        /// </summary>
        protected void gvDocumentos_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Muda a direção da ordenação
            if (e.SortExpression == GridDocumentosSortExpression)
            {
                if (GridDocumentosSortDirection == SortDirection.Ascending)
                    GridDocumentosSortDirection = SortDirection.Descending;
                else
                    GridDocumentosSortDirection = SortDirection.Ascending;
            }
            else
                GridDocumentosSortDirection = SortDirection.Ascending;

            // Define a expressão de ordenação
            GridDocumentosSortExpression = e.SortExpression;

            // Re-binds from the cached table, so sorting does not query the database unless the
            // cache was cleared.
            CarregarGridDocumentos();
        }
        /// <summary>
        /// Método para carregar grid.
        /// </summary>
        private void CarregarGridDocumentos()
        {
            // Se a tabela já foi construída, utiliza a mesma
            if (dtDocumentos == null)
            {
                // Only reached on first load or after upload or delete set the cache to null.
                List<ArquivoDTO> listaArquivos = objDocumentosBL.SelectListaArquivosAll();
                dtDocumentos = CollectionHelper.ConvertTo(listaArquivos);
            }

            // Se possuir uma expressão de ordenação diferente de null
            if (GridDocumentosSortExpression != null)
            {
                // Armazena a expressão
                string sortExpression = "";

                // The stored expression is a column name of dtDocumentos, and the direction
                // keyword is appended to form a DataView sort string.
                if (GridDocumentosSortDirection == SortDirection.Ascending)
                {
                    sortExpression = GridDocumentosSortExpression + " ASC";
                }
                else
                {
                    sortExpression = GridDocumentosSortExpression + " DESC";
                }

                // The group description is rebuilt on every bind, before the view is sorted, so
                // sorting on DescricaoComplementarGrupo uses the current values.
                MontarDescricaoGrupo();

                // Ordena a tabela
                DataView dataView = dtDocumentos.DefaultView;
                // Sorting the table's DefaultView also stores that order in the cached table's
                // view.
                dataView.Sort = sortExpression;

                gvDocumentos.DataSource = dataView;
            }
            else
            {
                MontarDescricaoGrupo();
                gvDocumentos.DataSource = dtDocumentos.DefaultView;
            }

            // Binding recreates the rows, which raises RowCreated and RowDataBound for each one.
            gvDocumentos.DataBind();
        }

        /// <summary>
        /// Monta a descrição do grupo com os dados complementares na coluna DescricaoComplementarGrupo, caso existam.
        /// </summary>
        private void MontarDescricaoGrupo()
        {
            // Trata os dados no DataTable dtDocumentos.
            for (int index = 0; index <= dtDocumentos.Rows.Count - 1; index++)
            {
                // Starts from the group name and appends each non-empty extra field with a "/"
                // separator, in a fixed order: cargo, city, fleet, airport, crew function, airport
                // user. Example: group "G", cargo "C", city "X", others empty gives "G/C/X". Every
                // listed column must exist in the table; a missing one throws.
                string descricaoCompleta = dtDocumentos.Rows[index]["NomeGrupo"].ToString();
                string descricaoComplementar = "";
                // Insere o texto com mais informações sobre o arquivo na tabela.
                if (!string.IsNullOrEmpty(dtDocumentos.Rows[index]["CodigoCargo"].ToString()))
                {
                    descricaoComplementar = descricaoComplementar + "/" + dtDocumentos.Rows[index]["CodigoCargo"].ToString();
                }

                if (!string.IsNullOrEmpty(dtDocumentos.Rows[index]["NomeCidade"].ToString()))
                {
                    descricaoComplementar = descricaoComplementar + "/" + dtDocumentos.Rows[index]["NomeCidade"].ToString();
                }

                if (!string.IsNullOrEmpty(dtDocumentos.Rows[index]["CodigoFrota"].ToString()))
                {
                    descricaoComplementar = descricaoComplementar + "/" + dtDocumentos.Rows[index]["CodigoFrota"].ToString();
                }

                if (!string.IsNullOrEmpty(dtDocumentos.Rows[index]["NomeAeroporto"].ToString()))
                {
                    descricaoComplementar = descricaoComplementar + "/" + dtDocumentos.Rows[index]["NomeAeroporto"].ToString();
                }

                if (!string.IsNullOrEmpty(dtDocumentos.Rows[index]["DescrFuncaoTrip"].ToString()))
                {
                    descricaoComplementar = descricaoComplementar + "/" + dtDocumentos.Rows[index]["DescrFuncaoTrip"].ToString();
                }

                if (!string.IsNullOrEmpty(dtDocumentos.Rows[index]["NomeUsuarioAerop"].ToString()))
                {
                    descricaoComplementar = descricaoComplementar + "/" + dtDocumentos.Rows[index]["NomeUsuarioAerop"].ToString();
                }

                // Written back into the cached table, so the value round-trips in ViewState with
                // the rest of the row.
                dtDocumentos.Rows[index]["DescricaoComplementarGrupo"] = string.Format("{0}{1}", descricaoCompleta, descricaoComplementar);
            }
        }
        /// <summary>
        /// Método para obter o índice da coluna ordenada.
        /// </summary>
        private int GetSortColumnIndex()
        {
            // Returns the index of the first column whose sort expression equals the stored one,
            // or -1 when none matches, in which case no arrow is added.
            foreach (DataControlField field in gvDocumentos.Columns)
            {
                if (field.SortExpression == GridDocumentosSortExpression)
                {
                    return gvDocumentos.Columns.IndexOf(field);
                }
            }

            return -1;
        }

        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            // A new image control is added to the header cell on every row creation, since header
            // controls are rebuilt on each request.
            System.Web.UI.WebControls.Image sortImage = new System.Web.UI.WebControls.Image();

            if (GridDocumentosSortDirection == SortDirection.Ascending)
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
        /// Método responsável por carregar a tela e iniciar algumas operações básicas.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registered on every request, postbacks included, so the client functions exist on
            // each rendered page.
            InsereFuncoesJavaScript();
            // Dropdowns and grid are filled only on the first load; afterwards ViewState keeps
            // their items and selections.
            if (!IsPostBack)
            {
                // Ties the file input's change event to the AlteraToolTip function built in
                // InsereFuncoesJavaScript.
                fileUploadDocumentos.Attributes.Add("onchange", "javascript:AlteraToolTip();");
                ExibirTamanhoMaximoArquivo();
                CarregarDdlArquivoGrupo();
                CarregarDdlCargo();
                CarregarDdlBase();
                CarregarDdlFrota();
                // The airport list is loaded before the login list, because
                // CarregarDdlLoginAeroporto filters by the selected airport.
                CarregarDdlAeroporto();
                CarregarDdlFuncao();
                CarregarDdlLoginAeroporto();
                CarregarGridDocumentos();
                // Runs last because it reads the group dropdown's selected item, which exists only
                // after CarregarDdlArquivoGrupo has bound it.
                TratarCombosComplementares();
            }
        }

        /// <summary>
        /// Método responsável por reagir ao evento executado no combo Grupo.
        /// Será apresentado os Combos referente ao grupo selecionado.
        /// </summary>
        protected void ddlArquivoGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            TratarCombosComplementares();
        }


        /// <summary>
        /// Rebinds the login list for the newly chosen airport; a blank airport lists all logins.
        /// Rebinding replaces the items, so any earlier login selection is lost.
        /// </summary>
        protected void ddlAeroporto_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarDdlLoginAeroporto();
        }
        /// <summary>
        /// Método responsável por exibir apenas as dropdowns referente ao grupo selecionado.     
        /// </summary>
        private void TratarCombosComplementares()
        {
            // Visibility is chosen by the group's display text: "TRIPULANTES" shows the cargo,
            // base, fleet and function combos, "AEROPORTOS" shows the airport and login combos,
            // and any other group hides both sets.
            bool exibeTripulante = ddlArquivoGrupo.SelectedValue != null && ddlArquivoGrupo.SelectedItem.Text == "TRIPULANTES";
            bool exibeAeroporto = ddlArquivoGrupo.SelectedValue != null && ddlArquivoGrupo.SelectedItem.Text == "AEROPORTOS";

            lblCargo.Visible = ddlCargo.Visible = lblBase.Visible =
            lblFuncao.Visible =  ddlBase.Visible = lblFrota.Visible =
            ddlFuncao.Visible = ddlFrota.Visible =  exibeTripulante;

            lblAeroporto.Visible = lblLoginAeroporto.Visible =
            ddlAeroporto.Visible = ddlLoginAeroporto.Visible = exibeAeroporto;
        }

        /// <summary>
        /// Método responsável pelo evento click do botão enviar arquivo.
        /// </summary>
        protected void btnEnviarArquivo_Click(object sender, EventArgs e)
        {
            // Builds the file record from the upload and the visible, non-blank dropdowns, then
            // inserts it through DocumentosBL; the grid is refreshed only when the insert reports
            // no errors.
            if (fileUploadDocumentos.HasFile)
            {

                string nomeArquivo = fileUploadDocumentos.FileName;
                Stream stream = fileUploadDocumentos.PostedFile.InputStream;
                // Reads the whole uploaded stream into memory; the length is cast to int for
                // BinaryReader.ReadBytes.
                byte[] abytArquivo = new System.IO.BinaryReader(stream).ReadBytes((int)stream.Length);

                sig_arquivo objArquivo = new sig_arquivo();

                objArquivo.arquivo = abytArquivo;
                objArquivo.nomearquivo = nomeArquivo;
                // The group dropdown has no blank item, so a group value is always sent when the
                // list has entries.
                objArquivo.seqarquivogrupo = Convert.ToDecimal(ddlArquivoGrupo.SelectedValue);
                objArquivo.dtarquivo = DateTime.Now;
                // The mandatory flag is stored as the character 'S' when checked and 'N'
                // otherwise.
                objArquivo.flgobrigatorio = (chkDocObrigatorio.Checked) ? 'S' : 'N';

                // Hidden combos and the blank first item are skipped, so a field outside the
                // chosen group keeps its default on the new record.
                if (ddlCargo.Visible && ddlCargo.SelectedItem != null && !String.IsNullOrEmpty(ddlCargo.SelectedValue))
                {
                    objArquivo.codcargo = ddlCargo.SelectedValue;
                }

                if (ddlBase.Visible && ddlBase.SelectedItem != null  && !String.IsNullOrEmpty(ddlBase.SelectedValue))
                {
                    objArquivo.seqcidade = Convert.ToDecimal(ddlBase.SelectedValue);
                }

                if (ddlFrota.Visible && ddlFrota.SelectedItem != null  && !String.IsNullOrEmpty(ddlFrota.SelectedValue))
                {
                    objArquivo.seqfrota = Convert.ToDecimal(ddlFrota.SelectedValue);
                }

                if (ddlAeroporto.Visible && ddlAeroporto.SelectedItem != null && !String.IsNullOrEmpty(ddlAeroporto.SelectedValue))
                {
                    objArquivo.seqaeroporto = Convert.ToDecimal(ddlAeroporto.SelectedValue);
                }

                if (ddlFuncao.Visible && ddlFuncao.SelectedItem != null && !String.IsNullOrEmpty(ddlFuncao.SelectedValue))
                {
                    objArquivo.codfuncaotrip = ddlFuncao.SelectedValue;
                }

                if (ddlLoginAeroporto.Visible && ddlFrota.SelectedItem != null && !String.IsNullOrEmpty(ddlLoginAeroporto.SelectedValue))
                {
                    objArquivo.sequsuarioaerop = Convert.ToDecimal(ddlLoginAeroporto.SelectedValue);
                }

                // An empty list means success; otherwise each string is shown as one line of the
                // alert.
                List<string> erros = objDocumentosBL.InsertArquivo(objArquivo);

                if (erros.Count == 0)
                {
                    // Atualiza a grid
                    dtDocumentos = null;
                    CarregarGridDocumentos();

                    MostrarMensagem("Arquivo enviado com sucesso!");
                }
                else
                {
                    MostrarMensagemErro(erros);
                }
            }
            else
            {
                MostrarMensagem("Nenhum arquivo foi enviado!");
            }
        }

        /// <summary>
        /// Método responsável pelo evento click do botão excluir arquivos.
        /// </summary>
        protected void btnExcluirArquivos_Click(object sender, EventArgs e)
        {

            // Deletes every checked grid row, one DeleteArquivo call per row, using the same
            // DataKeys fields as the download. Each row must contain a "chkArquivo" checkbox, or
            // the cast below fails.
            for (int indice = 0; indice < gvDocumentos.Rows.Count; indice++)
            {
                CheckBox chk = (CheckBox)gvDocumentos.Rows[indice].FindControl("chkArquivo");
                if (chk.Checked)
                {


                    string nomeArquivo = gvDocumentos.DataKeys[indice]["NomeArquivo"].ToString();
                    Int32 seqArquivoGrupo = Convert.ToInt32(gvDocumentos.DataKeys[indice]["SeqArquivoGrupo"]);

                    string codCargo = null;

                    if (gvDocumentos.DataKeys[indice].Values["CodigoCargo"] != null)
                    {
                        codCargo = gvDocumentos.DataKeys[indice].Values["CodigoCargo"].ToString();
                    }

                    decimal? seqCidade = null;
                    if (gvDocumentos.DataKeys[indice]["SeqCidade"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[indice]["SeqCidade"].ToString()))
                    {
                        seqCidade = Convert.ToDecimal(gvDocumentos.DataKeys[indice]["SeqCidade"]);
                    }

                    decimal? seqFrota = null;
                    if (gvDocumentos.DataKeys[indice]["SeqFrota"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[indice]["SeqFrota"].ToString()))
                    {
                        seqFrota = Convert.ToDecimal(gvDocumentos.DataKeys[indice]["SeqFrota"]);
                    }

                    decimal? seqAeroporto = null;
                    if (gvDocumentos.DataKeys[indice]["SeqAeroporto"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[indice]["SeqAeroporto"].ToString()))
                    {
                        seqAeroporto = Convert.ToDecimal(gvDocumentos.DataKeys[indice]["SeqAeroporto"]);
                    }

                    string codFuncaoTrip = null;
                    if (gvDocumentos.DataKeys[indice]["CodFuncaoTrip"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[indice]["CodFuncaoTrip"].ToString()))
                    {
                        codFuncaoTrip = gvDocumentos.DataKeys[indice]["CodFuncaoTrip"].ToString();
                    }

                    decimal? seqUsuarioAerop = null;
                    if (gvDocumentos.DataKeys[indice]["SeqUsuarioAerop"] != null && !String.IsNullOrEmpty(gvDocumentos.DataKeys[indice]["SeqUsuarioAerop"].ToString()))
                    {
                        seqUsuarioAerop = Convert.ToDecimal(gvDocumentos.DataKeys[indice]["SeqUsuarioAerop"]);
                    }

                    // Argument order here puts codFuncaoTrip before seqUsuarioAerop, the reverse
                    // of SelectArquivo.
                    objDocumentosBL.DeleteArquivo(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade, seqFrota, seqAeroporto, codFuncaoTrip, seqUsuarioAerop);
                }
            }

            // Atualiza o GridView com a lista de arquivos
            dtDocumentos = null;
            // Clearing the cache first makes this bind reload the list without the deleted files.
            CarregarGridDocumentos();

            // Informa que os arquivos foram excluídos com sucesso
            MostrarMensagem("Operação efetuada com sucesso!");
        }
        #endregion
        #region Métodos

        /// <summary>
        /// Método para carregar Drop Down de Arquivo Grupo.
        /// </summary>
        private void CarregarDdlArquivoGrupo()
        {
            // This list gets no blank first item, so the first group is selected by default and
            // drives TratarCombosComplementares.
            ddlArquivoGrupo.DataTextField = "nomegrupo";
            ddlArquivoGrupo.DataValueField = "seqarquivogrupo";
            ddlArquivoGrupo.DataSource = objDocumentosBL.SelectArquivoGrupoAll();
            ddlArquivoGrupo.DataBind();
        }
        /// <summary>
        /// Método para carregar drop down de Cargo.
        /// </summary>
        private void CarregarDdlCargo()
        {
            // The cargo code is both text and value; the blank item added after binding means "no
            // cargo" and is skipped on upload because its value is empty.
            ddlCargo.DataTextField = "codcargo";
            ddlCargo.DataValueField = "codcargo";

            ddlCargo.DataSource = objDocumentosBL.SelectCargoAll();


            ddlCargo.DataBind();

            // define o primeiro item como vazio
            ddlCargo.Items.Insert(0, new ListItem("", ""));
        }
        /// <summary>
        /// Método para carregar drop down de Base.
        /// </summary>
        private void CarregarDdlBase()
        {
            // Items are shown by city name and keyed by seqcidade, which the upload converts to
            // decimal.
            ddlBase.DataTextField = "nomecidade";
            ddlBase.DataValueField = "seqcidade";
            ddlBase.DataSource = objDocumentosBL.SelectBaseCidadeAll();
            ddlBase.DataBind();
            // define o primeiro item como vazio
            ddlBase.Items.Insert(0, new ListItem("", ""));
        }
        /// <summary>
        /// Método para carregar drop down de Aeroporto.
        /// </summary>
        private void CarregarDdlAeroporto()
        {
            // Shown by IATA code and keyed by seqaeroporto; the selected value filters the login
            // list.
            ddlAeroporto.DataTextField = "codiata";
            ddlAeroporto.DataValueField = "seqaeroporto";

            int sessao = Convert.ToInt32(Session["member"]);

            ddlAeroporto.DataSource = objDocumentosBL.SelectAeroportoAll();
            ddlAeroporto.DataBind();
            // define o primeiro item como vazio
            ddlAeroporto.Items.Insert(0, new ListItem("", ""));
        }
        /// <summary>
        /// Método para carregar drop down de Função.
        /// </summary>
        private void CarregarDdlFuncao()
        {
            // Function codes are kept as strings on upload, not converted to numbers.
            ddlFuncao.DataTextField = "descrfuncaotrip";
            ddlFuncao.DataValueField = "codfuncaotrip";

            int sessao = Convert.ToInt32(Session["member"]);

            ddlFuncao.DataSource = objDocumentosBL.SelectFuncaoAll();
            ddlFuncao.DataBind();
            // define o primeiro item como vazio
            ddlFuncao.Items.Insert(0, new ListItem("", ""));
        }
        /// <summary>
        /// Método responsável por carregar a drop down de Login do Aeroporto, 
        /// caso algum Aeroporto seja selecionado, então a consulta filtrará os dados.
        /// </summary>
        private void CarregarDdlLoginAeroporto()
        {
            // The blank item is inserted after DataBind, since binding replaces any items already
            // present.
            ddlLoginAeroporto.DataTextField = "usuarioaerop";
            ddlLoginAeroporto.DataValueField = "sequsuarioaerop";

            // Se tiver Aeroporto selecionado, então carrega os nomes de login pertencentes a esse Aeroporto.
            if (ddlAeroporto.SelectedItem != null && !string.IsNullOrEmpty(ddlAeroporto.SelectedValue))
            {
                // Filters in memory: every airport user is fetched, then only those whose
                // seqaeroporto equals the selected value are kept.
                ddlLoginAeroporto.DataSource = objDocumentosBL.SelectUsuarioAeropAll().
                    Where(n => n.seqaeroporto == Decimal.Parse(ddlAeroporto.SelectedValue));
            }
            else
            {
                ddlLoginAeroporto.DataSource = objDocumentosBL.SelectUsuarioAeropAll();
            }
            ddlLoginAeroporto.DataBind();
            // define o primeiro item como vazio
            ddlLoginAeroporto.Items.Insert(0, new ListItem("", ""));
        }
        private void CarregarDdlFrota()
        {
            // Keyed by seqfrota and shown by fleet code, with a blank first item meaning none.
            ddlFrota.DataTextField = "codfrota";
            ddlFrota.DataValueField = "seqfrota";
            ddlFrota.DataSource = objDocumentosBL.SelectFrotaEmpresaAll();
            ddlFrota.DataBind();
            // define o primeiro item como vazio
            ddlFrota.Items.Insert(0, new ListItem("", ""));
        }
        /// <summary>
        /// Método para exibir tamanho máximo de arquivo.
        /// </summary>
        private void ExibirTamanhoMaximoArquivo()
        {
            try
            {
                // httpRuntime's maxRequestLength is in kilobytes and limits the whole request, not
                // only the file; dividing by 1024 gives megabytes rounded to one decimal. Example:
                // 5000 KB gives 4.9 and shows "4,9" or "4.9" depending on culture; 4096 KB gives
                // 4, shown as "4".
                double tamanhoMaximo = Math.Round((System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~").GetSection("system.web/httpRuntime") as System.Web.Configuration.HttpRuntimeSection).MaxRequestLength / 1024.0, 1);
                lblTamanhoMaximoArquivo.Text = string.Format("(Tamanho Máximo do Arquivo: {0:0.#} MB)", tamanhoMaximo);
            }
            catch
            {
                // Any failure reading the configuration just leaves the label empty.
                lblTamanhoMaximoArquivo.Text = string.Empty;
            }
        }

        /// <summary>
        /// Método para mostrar mensagem.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            // Wraps the text in a JavaScript alert; single quotes are backslash-escaped so they do
            // not end the string literal.
            StringBuilder sMensagem = new StringBuilder();

            sMensagem.Append("alert('");
            sMensagem.Append(mensagem.Replace("'", "\\'"));
            sMensagem.Append("');");

            // Envia para o cliente o script de alert
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sMensagem.ToString(), true);
        }
        /// <summary>
        /// Método para mostrar mensagem de erro.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            // Joins all errors into one alert. Example: ["a", "b"] produces alert('a\nb'); and the
            // browser shows two lines.
            StringBuilder sMensagem = new StringBuilder();

            sMensagem.Append("alert('");

            for (int index = 0; index < erros.Count; index++)
            {
                if (index > 0)
                {
                    // Appends a backslash and "n" as text, which the JavaScript string literal
                    // turns into a newline.
                    sMensagem.Append("\\n");
                }

                sMensagem.Append(erros[index].Replace("'", "\\'"));
            }

            sMensagem.Append("');");

            // Envia para o cliente o script de alert
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sMensagem.ToString(), true);
        }
        /// <summary>
        /// Método para inserir funções de JavaScript.
        /// </summary>
        private void InsereFuncoesJavaScript()
        {
            // Builds the client functions as text, using ClientID so the scripts find the controls
            // by their rendered ids.
            StringBuilder sInsere = new StringBuilder();

            sInsere.Append("function AlteraToolTip()" + Environment.NewLine);
            sInsere.Append("{" + Environment.NewLine);
            // AlteraToolTip copies the file input's chosen path into its title so it appears on
            // hover.
            sInsere.Append("	document.getElementById('").Append(fileUploadDocumentos.ClientID).Append("').title = document.getElementById('").Append(fileUploadDocumentos.ClientID).Append("').value;" + Environment.NewLine);
            sInsere.Append("}" + Environment.NewLine);
            sInsere.Append(Environment.NewLine);
            sInsere.Append("function ApagaToolTip()" + Environment.NewLine);
            sInsere.Append("{" + Environment.NewLine);
            // ApagaToolTip reloads the page through a fresh GET, dropping the current form state.
            sInsere.Append("	document.location.href = 'Documentos.aspx';");
            sInsere.Append("}" + Environment.NewLine);
            sInsere.Append(Environment.NewLine);
            sInsere.Append("function ConfirmaExclusaoDeArquivos()" + Environment.NewLine);
            sInsere.Append("{" + Environment.NewLine);
            sInsere.Append("	var intQtdControle;    // Quantidade de controles do formulário" + Environment.NewLine);
            sInsere.Append("	var intControleAtual;  // Índice do controle atual" + Environment.NewLine);
            sInsere.Append("	var intQtdArquivosParaExcluir; // Quantidade de arquivos que serão excluídos" + Environment.NewLine);
            sInsere.Append(Environment.NewLine);
            sInsere.Append("	// Pega o número de controles do formulário" + Environment.NewLine);
            // Counts checked checkboxes among all form elements, so any checked checkbox in the
            // form is counted, not only those in the grid.
            sInsere.Append("	intQtdControle = document.getElementById('").Append(Form.ClientID).Append("').length;" + Environment.NewLine);
            sInsere.Append("	intQtdArquivosParaExcluir = 0;" + Environment.NewLine);
            sInsere.Append(Environment.NewLine);
            sInsere.Append("	// Percorre os controles do formulário" + Environment.NewLine);
            sInsere.Append("	for (intControleAtual = 0; intControleAtual < intQtdControle; intControleAtual++)" + Environment.NewLine);
            sInsere.Append("	{" + Environment.NewLine);
            sInsere.Append("		var objControle = document.getElementById('").Append(Form.ClientID).Append("')[intControleAtual]" + Environment.NewLine);
            sInsere.Append(Environment.NewLine);
            sInsere.Append("		// Verifica se o controle é um checkbox" + Environment.NewLine);
            sInsere.Append("		if (objControle.type == 'checkbox')" + Environment.NewLine);
            sInsere.Append("		{" + Environment.NewLine);
            sInsere.Append("			// Verifica se o checkbox está marcado" + Environment.NewLine);
            sInsere.Append("			if (objControle.checked)" + Environment.NewLine);
            sInsere.Append("			{" + Environment.NewLine);
            sInsere.Append("				intQtdArquivosParaExcluir++;" + Environment.NewLine);
            sInsere.Append("			}" + Environment.NewLine);
            sInsere.Append("		}" + Environment.NewLine);
            sInsere.Append("	}" + Environment.NewLine);
            sInsere.Append(Environment.NewLine);
            sInsere.Append("	if (intQtdArquivosParaExcluir > 0)" + Environment.NewLine);
            sInsere.Append("	{" + Environment.NewLine);
            // Returns the confirm result, so a caller returning this value can cancel the
            // postback; with nothing checked it alerts and returns false.
            sInsere.Append("		return confirm('Deseja excluir o(s) arquivo(s) selecionado(s)?');" + Environment.NewLine);
            sInsere.Append("	}" + Environment.NewLine);
            sInsere.Append("	else" + Environment.NewLine);
            sInsere.Append("	{" + Environment.NewLine);
            sInsere.Append("		alert('Selecione ao menos 1 arquivo para ser excluído!');" + Environment.NewLine);
            sInsere.Append("		return false;" + Environment.NewLine);
            sInsere.Append("	}" + Environment.NewLine);
            sInsere.Append("}" + Environment.NewLine);

            // Envia para o cliente o script com as funções
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS", sInsere.ToString(), true);
        }
        #endregion
    }



}
