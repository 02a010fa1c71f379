/*
 * Lists the documents available to the logged-in user in a sortable grid and streams the chosen
 * file as a download after writing an audit record. The list comes from the business layer, keyed
 * by Session "member" and "dominio". It is turned into a DataTable kept in ViewState so sorting
 * postbacks reuse it; btnAtualizarLista drops that copy and loads it again. Sort column and
 * direction also live in ViewState; the Sorting handler updates them and rebinds, and RowCreated
 * adds an arrow to the sorted header. Each row's DataKeys carry the file name, group and optional
 * scope ids used to fetch the file and to fill the audit record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.Web.Aeroporto
{
    public partial class DocumentosAeroportos : OBVARIX.Web.Base.BasePage
    {
        /// <summary>
        /// Business-layer object used for the document list, the file lookup and the audit write.
        /// </summary>
        private DocumentosBL objDocumentosBL = new DocumentosBL();
        #region "Properties"
        /// <summary>
        /// Null until the first load; CarregarGridDocumentosAeroportos queries the business layer
        /// only while it is null.
        /// </summary>
        private DataTable dtDocAerop
        {
            get
            {
                return ViewState["dtDocAerop"] as DataTable;
            }
            set
            {
                ViewState["dtDocAerop"] = value;
            }
        }

        /// <summary>
        /// Defaults to Ascending the first time it is read.
        /// </summary>
        private SortDirection GridDocAeropSortDirection
        {
            get
            {
                if (ViewState["GridDocAeropSortDirection"] == null)
                {
                    ViewState["GridDocAeropSortDirection"] = SortDirection.Ascending;
                }
                return (SortDirection)ViewState["GridDocAeropSortDirection"];
            }
            set
            {
                ViewState["GridDocAeropSortDirection"] = value;
            }
        }

        /// <summary>
        /// Sort expression
        /// </summary>
        private string GridDocAeropSortExpression
        {
            get
            {
                return ViewState["GridDocAeropSortExpression"] as string;
            }
            set
            {
                ViewState["GridDocAeropSortExpression"] = value;
            }
        }

        #endregion


        #region "Eventos"

        /// <summary>
        /// Runs while the header row is created during each bind. An arrow is added only when the
        /// current sort expression matches a column.
        /// </summary>
        protected void gvDocAerop_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                int sortColumnIndex = GetSortColumnIndex();

                if (sortColumnIndex != -1)
                {
                    AddSortImage(sortColumnIndex, e.Row);
                }
            }
        }

        /// <summary>
        /// The row index becomes the link's CommandArgument, which RowCommand uses to index
        /// DataKeys.
        /// </summary>
        protected void gvDocAerop_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lkbNomeArquivo = e.Row.FindControl("lkbNomeArquivo") as LinkButton;
                if (lkbNomeArquivo != null)
                {
                    string nomeArquivo = DataBinder.Eval(e.Row.DataItem, "NomeArquivo").ToString();
                    lkbNomeArquivo.CommandArgument = e.Row.RowIndex.ToString();
                    lkbNomeArquivo.ToolTip = nomeArquivo;
                    // Names longer than 50 characters are cut to 47 plus "...", so the link text
                    // is at most 50 characters; the full name stays in the tooltip.
                    lkbNomeArquivo.Text = (nomeArquivo.Length <= 50 ? nomeArquivo : (nomeArquivo.Substring(0, 47) + "..."));
                }

                string docObrigatorio = DataBinder.Eval(e.Row.DataItem, "DocObrigatorio").ToString();
                // Rows with DocObrigatorio "S" in any letter case and zero accesses are shown in
                // red, bold and italic.
                if (Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "QtdAcessos")) == 0 && docObrigatorio.ToUpper().Equals("S"))
                {
                    e.Row.Style.Add(HtmlTextWriterStyle.Color, "#FF0000");
                    e.Row.Style.Add(HtmlTextWriterStyle.FontWeight, "Bold");
                    e.Row.Style.Add(HtmlTextWriterStyle.FontStyle, "Italic");
                }
            }
        }

        /// <summary>
        /// Scope ids that are null or empty in DataKeys become null. CodigoCargo is only checked
        /// for null, so an empty value stays an empty string.
        /// </summary>
        protected void gvDocAerop_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("Download"))
            {
                int index = int.Parse(e.CommandArgument.ToString());

                string nomeArquivo = gvDocAerop.DataKeys[index]["NomeArquivo"].ToString();
                int seqArquivoGrupo = Convert.ToInt32(gvDocAerop.DataKeys[index]["SeqArquivoGrupo"]);

                string codCargo = null;
                if (gvDocAerop.DataKeys[index].Values["CodigoCargo"] != null)
                {
                    codCargo = gvDocAerop.DataKeys[index].Values["CodigoCargo"].ToString();
                }

                decimal? seqCidade = null;
                if (gvDocAerop.DataKeys[index]["SeqCidade"] != null && !String.IsNullOrEmpty(gvDocAerop.DataKeys[index]["SeqCidade"].ToString()))
                {
                    seqCidade = Convert.ToDecimal(gvDocAerop.DataKeys[index]["SeqCidade"]);
                }

                decimal? seqFrota = null;
                if (gvDocAerop.DataKeys[index]["SeqFrota"] != null && !String.IsNullOrEmpty(gvDocAerop.DataKeys[index]["SeqFrota"].ToString()))
                {
                    seqFrota = Convert.ToDecimal(gvDocAerop.DataKeys[index]["SeqFrota"]);
                }

                decimal? seqAeroporto = null;
                if (gvDocAerop.DataKeys[index]["SeqAeroporto"] != null && !String.IsNullOrEmpty(gvDocAerop.DataKeys[index]["SeqAeroporto"].ToString()))
                {
                    seqAeroporto = Convert.ToDecimal(gvDocAerop.DataKeys[index]["SeqAeroporto"]);
                }

                decimal? seqUsuarioAeroporto = null;
                if (gvDocAerop.DataKeys[index]["SeqUsuarioAerop"] != null && !String.IsNullOrEmpty(gvDocAerop.DataKeys[index]["SeqUsuarioAerop"].ToString()))
                {
                    seqUsuarioAeroporto = Convert.ToDecimal(gvDocAerop.DataKeys[index]["SeqUsuarioAerop"]);
                }

                string Extension = Path.GetExtension(nomeArquivo);

                // The file is looked up by name, group and every scope value, so the key values
                // must match the stored record exactly.
                OBVARIX.DataLinqLayer.sig_arquivo objArquivo = objDocumentosBL.SelectArquivo(nomeArquivo, seqArquivoGrupo, codCargo, seqCidade, seqFrota, seqAeroporto, seqUsuarioAeroporto, null);

                if (objArquivo != null)
                {
                    string nomeGrupoArquivo = objArquivo.sig_arquivogrupo.nomegrupo;

                    // The audit record is written before any bytes are sent.
                    GravarDadosAuditoriaDoc(nomeArquivo, nomeGrupoArquivo, codCargo, seqCidade, seqFrota, seqAeroporto, seqUsuarioAeroporto);

                    #region "Download arquivo"

                    // Output and headers already buffered for the page are discarded so the
                    // response holds only the file.
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Clear();

                    if (!String.IsNullOrEmpty(Extension))
                    {
                        Response.AddHeader("Extension", Extension);
                    }

                    // Content-Length is the byte length of the stored file.
                    Response.AddHeader("Content-Length", objArquivo.arquivo.Length.ToString());
                    Response.AddHeader("content-disposition", "attachment;filename=\"" + nomeArquivo + "\"");
                    // Only ".pdf" in any letter case gets an explicit content type; other
                    // extensions keep the response default.
                    if (!string.IsNullOrEmpty(Extension) && Extension.ToLower().Equals(".pdf"))
                    {
                        Response.ContentType = "application/pdf";
                    }
                    Response.BinaryWrite(objArquivo.arquivo.ToArray());
                    Response.Flush();
                    // Response.End stops the rest of page processing, so nothing after the file is
                    // rendered.
                    Response.End();

                    #endregion
                }
                else
                {
                    // A missing file is thrown as an exception and not handled on this page.
                    throw new ApplicationException("Arquivo não encontrado: " + nomeArquivo + " / Grupo: " + seqArquivoGrupo.ToString());
                }
            }
        }

        /// <summary>
        /// Clicking the current column toggles its direction; a different column starts Ascending.
        /// For example, Name twice gives ASC then DESC, and then Date gives ASC.
        /// </summary>
        protected void gvDocAerop_Sorting(object sender, GridViewSortEventArgs e)
        {
            if (e.SortExpression == GridDocAeropSortExpression)
            {
                if (GridDocAeropSortDirection == SortDirection.Ascending)
                {
                    GridDocAeropSortDirection = SortDirection.Descending;
                }
                else
                {
                    GridDocAeropSortDirection = SortDirection.Ascending;
                }
            }
            else
            {
                GridDocAeropSortDirection = SortDirection.Ascending;
            }

            GridDocAeropSortExpression = e.SortExpression;

            CarregarGridDocumentosAeroportos();
        }


        #endregion


        /// <summary>
        /// The sort string is the column plus " ASC" or " DESC", applied to the DataTable's default
        /// view before binding.
        /// </summary>
        private void CarregarGridDocumentosAeroportos()
        {
            if (this.dtDocAerop == null)
            {
                int memberID = Convert.ToInt32(Session["member"]);
                int domainID = Convert.ToInt32(Session["dominio"]);

                List<ArquivoDTO> listItem = this.objDocumentosBL.SelectListaArquivosByUsuario(memberID, domainID);

                this.dtDocAerop = CollectionHelper.ConvertTo<ArquivoDTO>(listItem);
            }

            if (GridDocAeropSortExpression != null)
            {
                string sortDirection;

                if (GridDocAeropSortDirection == SortDirection.Ascending)
                {
                    sortDirection = GridDocAeropSortExpression + " ASC";
                }
                else
                {
                    sortDirection = GridDocAeropSortExpression + " DESC";
                }

                // The group description is rebuilt on every bind, whichever branch runs.
                MontarDescricaoGrupo();

                DataView dv = this.dtDocAerop.DefaultView;
                dv.Sort = sortDirection;

                this.gvDocAerop.DataSource = dv;
            }
            else
            {
                MontarDescricaoGrupo();

                this.gvDocAerop.DataSource = dtDocAerop.DefaultView;
            }

            this.gvDocAerop.DataBind();
        }

        /// <summary>
        /// Builds NomeGrupo followed by each non-empty value of cargo, city, fleet, airport and
        /// airport user, each after a "/". A group "G" with only cargo "C" and airport "A" filled
        /// gives "G/C/A". The DataTable must already contain the DescricaoComplementarGrupo column.
        /// </summary>
        private void MontarDescricaoGrupo()
        {
            for (int i = 0; i <= dtDocAerop.Rows.Count - 1; i++)
            {
                string descricaoComplementarGrupo = dtDocAerop.Rows[i]["NomeGrupo"].ToString();
                string complemento = "";

                if (!String.IsNullOrEmpty(dtDocAerop.Rows[i]["CodigoCargo"].ToString()))
                {
                    complemento = complemento + "/" + dtDocAerop.Rows[i]["CodigoCargo"].ToString();
                }
                if (!String.IsNullOrEmpty(dtDocAerop.Rows[i]["NomeCidade"].ToString()))
                {
                    complemento = complemento + "/" + dtDocAerop.Rows[i]["NomeCidade"].ToString();
                }
                if (!String.IsNullOrEmpty(dtDocAerop.Rows[i]["CodigoFrota"].ToString()))
                {
                    complemento = complemento + "/" + dtDocAerop.Rows[i]["CodigoFrota"].ToString();
                }
                if (!String.IsNullOrEmpty(dtDocAerop.Rows[i]["NomeAeroporto"].ToString()))
                {
                    complemento = complemento + "/" + dtDocAerop.Rows[i]["NomeAeroporto"].ToString();
                }
                if (!String.IsNullOrEmpty(dtDocAerop.Rows[i]["NomeUsuarioAerop"].ToString()))
                {
                    complemento = complemento + "/" + dtDocAerop.Rows[i]["NomeUsuarioAerop"].ToString();
                }

                dtDocAerop.Rows[i]["DescricaoComplementarGrupo"] = string.Format("{0}{1}", descricaoComplementarGrupo, complemento);
            }
        }

        /// <summary>
        /// Returns the first column whose SortExpression equals the stored one, or -1 when none
        /// matches.
        /// </summary>
        private int GetSortColumnIndex()
        {
            // Iterate through the Columns collection to determine the index
            // of the column being sorted.
            foreach (DataControlField field in this.gvDocAerop.Columns)
            {
                if (field.SortExpression == GridDocAeropSortExpression)
                {
                    return this.gvDocAerop.Columns.IndexOf(field);
                }
            }
            return -1;
        }

        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            // Create the sorting image based on the sort direction.
            Image sortImage = new Image();
            // An upward triangle marks ascending order; a downward one marks descending.
            if (this.GridDocAeropSortDirection == SortDirection.Ascending)
            {
                sortImage.ImageUrl = "~/Images/triangle_up.png";
                sortImage.ToolTip = "Ordem Crescente";
            }
            else
            {
                sortImage.ImageUrl = "~/Images/triangle_down.png";
                sortImage.ToolTip = "Ordem Decrescente";
            }
            // Add the image to the appropriate header cell.
            headerRow.Cells[columnIndex].Controls.Add(sortImage);
        }

        /// <summary>
        /// Only the first request binds; on postbacks the grid rebinds through the sort and refresh
        /// handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CarregarGridDocumentosAeroportos();
            }
        }

        protected void btnAtualizarLista_Click(object sender, EventArgs e)
        {
            // Clearing the cached table forces CarregarGridDocumentosAeroportos to query the
            // business layer again.
            this.dtDocAerop = null;
            CarregarGridDocumentosAeroportos();
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=homeaeroporto.asp");
        }

        /// <summary>
        /// Gravar dados de auditoria doc
        /// </summary>
        private void GravarDadosAuditoriaDoc(string nomeArquivo, string nomeArquivoGrupo, string codCargo, decimal? seqCidade, decimal? seqFrota, decimal? seqAeroporto, decimal? seqUsuarioAeroporto)
        {
            // Records the user from Session "member", the fixed domain "Aeroporto" and the client
            // IP. Optional scope fields are set only when a value was supplied.
            sig_auditoriadoc item = new sig_auditoriadoc();

            int memberID = Convert.ToInt32(Session["member"]);
            item.sequsuario = memberID;

            item.dominio = "Aeroporto";

            item.ipusuario = Request.UserHostAddress;
            item.nomearquivo = nomeArquivo;
            item.nomearquivogrupo = nomeArquivoGrupo;
            if (!string.IsNullOrEmpty(codCargo))
            {
                item.codcargo = codCargo;
            }
            if (seqCidade != null)
            {
                item.seqcidade = seqCidade;
            }
            if (seqFrota != null)
            {
                item.seqfrota = seqFrota;
            }
            if (seqAeroporto != null)
            {
                item.seqaeroporto = seqAeroporto;
            }
            if (seqUsuarioAeroporto != null)
            {
                item.sequsuarioaerop = seqUsuarioAeroporto;
            }

            objDocumentosBL.GravarDadosAuditoriaDoc(item);
        }
    }
}
