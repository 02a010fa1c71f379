/*
 * Shows the country table (code, name, ICAO code) in a paged grid and lets the user download it as
 * Excel, Word, CSV or PDF. BindGrid reads the table straight from SQL Server and binds it. Each
 * export turns paging off and rebinds, so every row is in the output, not just the current page.
 * Excel and Word send the grid's rendered HTML with an Office content type, CSV rebuilds text from
 * the cell values, and PDF converts the rendered HTML with iTextSharp. Every export clears the
 * response first and ends it afterwards, so none of the normal page is sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace OBVARIX.Web.Funcionarios
{
    public partial class ArquivoSafe : System.Web.UI.Page
    {
        protected GridView GridViewTeste;
        protected Button btnExcel;
        protected Button btnWord;
        protected Button btnCSV;
        protected Button btnPDF;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Bound only on the first load; paging rebinds on its own.
                BindGrid();
            }
        }

        private void BindGrid()
        {
            // Needs an ObvarixConnectionString entry in configuration; without one this line
            // throws.
            string constr = System.Configuration.ConfigurationManager.ConnectionStrings["ObvarixConnectionString"].ConnectionString;
            using (SqlConnection con = new SqlConnection(constr))
            {
                using (SqlCommand cmd = new SqlCommand("SELECT codpais, nomepais, codpaisicao FROM sig_pais"))
                {
                    using (SqlDataAdapter sda = new SqlDataAdapter())
                    {
                        cmd.Connection = con;
                        sda.SelectCommand = cmd;
                        using (DataTable dt = new DataTable())
                        {
                            // Fill opens the closed connection and closes it again, so no explicit
                            // Open is needed.
                            sda.Fill(dt);
                            GridViewTeste.DataSource = dt;
                            GridViewTeste.DataBind();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RenderControl da grid fora do form da página (exportações): sem esta sobrescrita a
        /// página recusa desenhar a grid fora de um form runat=server.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }

        protected void OnPageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            // The new index must be set before rebinding, or the grid redraws the old page.
            GridViewTeste.PageIndex = e.NewPageIndex;
            BindGrid();
        }

        protected void ExportToExcel(object sender, EventArgs e)
        {
            // Clear drops page output already buffered, so the file holds only the grid.
            Response.Clear();
            Response.Buffer = true;
            // attachment makes the browser download GridViewExport.xls instead of showing it.
            Response.AddHeader("content-disposition", "attachment;filename=GridViewExport.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                HtmlTextWriter hw = new HtmlTextWriter(sw);
                //To Export all pages
                GridViewTeste.AllowPaging = false;
                this.BindGrid();

                // Inherited colours are replaced with white, then each header and body cell gets
                // its own colour, so the sheet keeps the grid's colours cell by cell.
                GridViewTeste.HeaderRow.BackColor = Color.White;
                foreach (TableCell cell in GridViewTeste.HeaderRow.Cells)
                {
                    cell.BackColor = GridViewTeste.HeaderStyle.BackColor;
                }
                foreach (GridViewRow row in GridViewTeste.Rows)
                {
                    row.BackColor = Color.White;
                    foreach (TableCell cell in row.Cells)
                    {
                        // RowIndex starts at 0, so the first, third, fifth and later such rows
                        // take the alternating colour, and the others take the normal row colour.
                        if (row.RowIndex % 2 == 0)
                        {
                            cell.BackColor = GridViewTeste.AlternatingRowStyle.BackColor;
                        }
                        else
                        {
                            cell.BackColor = GridViewTeste.RowStyle.BackColor;
                        }
                        // Marks each cell for the textmode rule written below, so codes with
                        // leading zeros keep them in the spreadsheet.
                        cell.CssClass = "textmode";
                    }
                }

                // Rendering outside a server form works only because VerifyRenderingInServerForm
                // is overridden to do nothing.
                GridViewTeste.RenderControl(hw);

                //style to format numbers to string
                string style = @"<style> .textmode { mso-number-format:\@; } </style>";
                Response.Write(style);
                Response.Output.Write(sw.ToString());
                Response.Flush();
                // End stops the page here by throwing ThreadAbortException, so nothing after it
                // runs and the using block disposes the writer on the way out.
                Response.End();
            }
        }

        /// <summary>
        /// Same steps as the Excel export, with a Word content type and a .doc name, but without
        /// the textmode class and style.
        /// </summary>
        protected void ExportToWord(object sender, EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment;filename=GridViewExport.doc");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-word";
            using (StringWriter sw = new StringWriter())
            {
                HtmlTextWriter hw = new HtmlTextWriter(sw);
                //To Export all pages
                GridViewTeste.AllowPaging = false;
                this.BindGrid();

                GridViewTeste.HeaderRow.BackColor = Color.White;
                foreach (TableCell cell in GridViewTeste.HeaderRow.Cells)
                {
                    cell.BackColor = GridViewTeste.HeaderStyle.BackColor;
                }
                foreach (GridViewRow row in GridViewTeste.Rows)
                {
                    row.BackColor = Color.White;
                    foreach (TableCell cell in row.Cells)
                    {
                        if (row.RowIndex % 2 == 0)
                        {
                            cell.BackColor = GridViewTeste.AlternatingRowStyle.BackColor;
                        }
                        else
                        {
                            cell.BackColor = GridViewTeste.RowStyle.BackColor;
                        }
                    }
                }

                GridViewTeste.RenderControl(hw);
                Response.Output.Write(sw.ToString());
                Response.Flush();
                Response.End();
            }
        }

        /// <summary>
        /// Builds the file from cell text: each value is followed by a comma and each row by CRLF,
        /// so a header a, b, c becomes "a,b,c," with a trailing comma.
        /// </summary>
        protected void ExportToCSV(object sender, EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment;filename=GridViewExport.csv");
            Response.Charset = "";
            Response.ContentType = "text/csv";
            //To Export all pages
            GridViewTeste.AllowPaging = false;
            this.BindGrid();

            StringBuilder sb = new StringBuilder();
            foreach (TableCell cell in GridViewTeste.HeaderRow.Cells)
            {
                // Header text is written as the grid holds it, without the HTML decoding applied
                // to body cells.
                sb.Append(cell.Text + ',');
            }
            sb.Append("\r\n");
            foreach (GridViewRow row in GridViewTeste.Rows)
            {
                foreach (TableCell cell in row.Cells)
                {
                    // The grid HTML-encodes cell text and writes "&nbsp;" in an empty cell.
                    sb.Append((cell.Text == "&nbsp;" ? "" : HttpUtility.HtmlDecode(cell.Text)) + ',');
                }
                sb.Append("\r\n");
            }

            // Charset was cleared above, so no charset goes with the text/csv header.
            Response.Output.Write(sb.ToString());
            Response.Flush();
            Response.End();
        }

        /// <summary>
        /// Renders the grid as an HTML table and turns it into a PDF with iTextSharp.LGPLv2.Core's HtmlWorker.
        /// </summary>
        protected void ExportToPDF(object sender, EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment;filename=GridViewExport.pdf");
            Response.Charset = "";
            Response.ContentType = "application/pdf";
            // The HTML goes to sw and the PDF bytes go to ms; both are disposed as the method
            // exits.
            using (StringWriter sw = new StringWriter())
            using (MemoryStream ms = new MemoryStream())
            {
                HtmlTextWriter hw = new HtmlTextWriter(sw);
                //To Export all pages
                GridViewTeste.AllowPaging = false;
                this.BindGrid();

                GridViewTeste.RenderControl(hw);
                // A4 page with 10-point margins on the left, right and top and none at the bottom.
                Document pdfDoc = new Document(PageSize.A4, 10f, 10f, 10f, 0f);
                PdfWriter.GetInstance(pdfDoc, ms);
                // The document must be open before HtmlWorker adds content, and closed before
                // ms.ToArray() so the PDF bytes are complete.
                pdfDoc.Open();
                new HtmlWorker(pdfDoc).Parse(new StringReader(sw.ToString()));
                pdfDoc.Close();
                // BinaryWrite sends the raw bytes; a text write would encode them as characters.
                Response.BinaryWrite(ms.ToArray());
                Response.Flush();
                Response.End();
            }
        }
    }
}
