/*
 * Imports trips from an uploaded Excel workbook and sends them to the OBVARIX API. ImportExcel
 * reads the first worksheet with ClosedXML, copies it into a DataTable shown in GridViagens, and
 * maps each data row by column position into a Viagem. The list is serialized to a JSON string and
 * posted to api/viagem inside a JSON body. The reply, read as RetornoViagemApi, redirects to the
 * start page on [ERR001], or shows the API's message as an alert when ErrTexto is not OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using ClosedXML.Excel;
using Newtonsoft.Json;
using RestSharp;
using OBVARIX.DTO;

namespace OBVARIX.Web.Funcionarios
{
    /// <summary>
    /// Reply from api/viagem: ErrTexto holds OK or an error code, and MensagemCliente holds the
    /// text shown to the user.
    /// </summary>
    public class RetornoViagemApi
    {
        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }
    }

    /// <summary>
    /// One spreadsheet row; every field keeps the cell's text as read, with no date or number
    /// parsing.
    /// </summary>
    public class Viagem
    {
        public string Situacao { get; set; }
        public string Id { get; set; }
        public string Dt { get; set; }
        public string Sto { get; set; }
        public string Dlv { get; set; }
        public string Transportadora { get; set; }
        public string CodOrigem { get; set; }
        public string CdOrigem { get; set; }
        public string CodDestino { get; set; }
        public string ClienteCdv { get; set; }
        public string CidadeDestino { get; set; }
        public string DataColeta { get; set; }
        public string HoraColeta { get; set; }
        public string DataSaida { get; set; }
        public string HoraSaida { get; set; }
        public string DataEntrega { get; set; }
        public string HoraEntrega { get; set; }
        public string DataSolicitacao { get; set; }
        public string TipoCarga { get; set; }
        public string VcagVcap { get; set; }
        public string Observacoes { get; set; }
    }

    public partial class ImportaViagens : System.Web.UI.Page
    {
        protected Label Label1;
        protected FileUpload FileUpload1;
        protected Button btnImport;
        protected GridView GridViagens;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void ImportExcel(object sender, EventArgs e)
        {
            // With no file posted, the click does nothing and shows no message.
            if (!FileUpload1.HasFile)
                return;
            var viagens = new List<Viagem>();
            using (XLWorkbook workBook = new XLWorkbook(FileUpload1.PostedFile.InputStream))
            {
                // Only the first worksheet is read; Worksheet numbers start at 1.
                IXLWorksheet workSheet = workBook.Worksheet(1);
                DataTable dt = new DataTable();
                // Counts the used rows, then reads rows 1 up to that count, so data is expected to
                // start on row 1 with no blank rows between; a gap changes which rows are read.
                int rows = workSheet.RowsUsed().Count();
                int cols = 0;
                for (int row = 0; row < rows; row++)
                {
                    IXLRow objRow = workSheet.Row(row + 1);
                    //Add columns header
                    if (row == 0)
                    {
                        // The header row fixes how many cells each data row copies; data cells
                        // beyond that count are ignored.
                        cols = objRow.CellsUsed().Count();
                        foreach (IXLCell cell in objRow.Cells())
                        {
                            // Header text becomes the column name; DataTable rejects duplicate
                            // names, so two headers with the same text throw here.
                            dt.Columns.Add(cell.Value.ToString());
                        }
                    }
                        //Add Rows
                    else
                    {
                        var viagem = new Viagem();
                        dt.Rows.Add();
                        int colIndex = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            // Cell numbers start at 1, so col 0 reads column A.
                            var cellData = objRow.Cell(col + 1).Value.ToString();
                            dt.Rows[dt.Rows.Count - 1][colIndex] = cellData;
                            colIndex++;
                        }
                        // Positions are fixed: column 0 is skipped and columns 1 to 21 fill the
                        // fields in order, so a sheet with fewer than 22 columns throws here.
                        viagem.Situacao = dt.Rows[dt.Rows.Count - 1][1].ToString();
                        viagem.Id = dt.Rows[dt.Rows.Count - 1][2].ToString();
                        viagem.Dt = dt.Rows[dt.Rows.Count - 1][3].ToString();
                        viagem.Sto  = dt.Rows[dt.Rows.Count - 1][4].ToString();
                        viagem.Dlv = dt.Rows[dt.Rows.Count - 1][5].ToString();
                        viagem.Transportadora = dt.Rows[dt.Rows.Count - 1][6].ToString();
                        viagem.CodOrigem = dt.Rows[dt.Rows.Count - 1][7].ToString();
                        viagem.CdOrigem = dt.Rows[dt.Rows.Count - 1][8].ToString();
                        viagem.CodDestino = dt.Rows[dt.Rows.Count - 1][9].ToString();
                        viagem.ClienteCdv = dt.Rows[dt.Rows.Count - 1][10].ToString();
                        viagem.CidadeDestino = dt.Rows[dt.Rows.Count - 1][11].ToString();
                        viagem.DataColeta = dt.Rows[dt.Rows.Count - 1][12].ToString();
                        viagem.HoraColeta = dt.Rows[dt.Rows.Count - 1][13].ToString();
                        viagem.DataSaida = dt.Rows[dt.Rows.Count - 1][14].ToString();
                        viagem.HoraSaida = dt.Rows[dt.Rows.Count - 1][15].ToString();
                        viagem.DataEntrega = dt.Rows[dt.Rows.Count - 1][16].ToString();
                        viagem.HoraEntrega = dt.Rows[dt.Rows.Count - 1][17].ToString();
                        viagem.DataSolicitacao = dt.Rows[dt.Rows.Count - 1][18].ToString();
                        viagem.TipoCarga = dt.Rows[dt.Rows.Count - 1][19].ToString();
                        viagem.VcagVcap = dt.Rows[dt.Rows.Count - 1][20].ToString();
                        viagem.Observacoes = dt.Rows[dt.Rows.Count - 1][21].ToString();
                        viagens.Add(viagem);
                       
                    }
                    // The grid is rebound after each row, so once the loop ends it shows the
                    // header and every row read.
                    GridViagens.DataSource = dt;
                    GridViagens.DataBind();
                   
                }
            }

            // The list is serialized here and sent as one string field, so the API receives JSON
            // text inside the JSON body rather than an array.
            string json = JsonConvert.SerializeObject(viagens);
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest("api/viagem", Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new
            {
                ChaveAcesso = "CHAVE DE ACESSO",
                ListaViagens = json,
                Chave = "<api-key>"
            });

            var retorno = client.Execute<RetornoViagemApi>(request).Data;
            // A null reply is passed over: no alert is shown when the call fails.
            if (retorno != null)
            {
                // A case-insensitive match on [ERR001] redirects to the start page before any
                // message is shown.
                if (retorno.ErrTexto.ToUpper().Contains("[ERR001]"))
                {
                    Response.Redirect("~/default.aspx");
                    return;
                }
                if (retorno.ErrTexto.ToUpper() != "OK")
                    MostrarMensagem(retorno.MensagemCliente);
            }
        }

        /// <summary>
        /// Escapes single quotes and registers the alert under the key Mensagem, one per request.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder mostrarMsg = new StringBuilder();
            mostrarMsg.Append("alert('");
            mostrarMsg.Append(mensagem.Replace("'", @"\'"));
            mostrarMsg.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", mostrarMsg.ToString(), true);
        }
    }
}
