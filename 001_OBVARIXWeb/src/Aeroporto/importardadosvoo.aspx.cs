/*
 * Imports a semicolon-separated flight data file for one flight leg, which is identified by the
 * seqvoodia and seqtrecho query-string values. It shows the accepted lines and builds a summary
 * that the user confirms before it is saved. On first load the leg's date, flight number and
 * origin and destination IATA codes are fetched and kept in ViewState, and the merged header
 * layout for the combined-section grid is registered. Sending a file runs ProcessarArquivo, which
 * parses the lines and keeps only those matching that leg, then ProcessarDadosImportacao, which
 * totals them into combined-section and connection-out rows and keeps that dataset in ViewState.
 * Confirming passes the stored dataset to the business layer and clears the screen; cancelling
 * only clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Aeroporto
{
    public partial class ImportarDadosVoo : BasePage
    {
        #region Propriedades
        /// <summary>
        /// Header merge layout, created on first access and kept in ViewState so the registrations
        /// made on the first request survive postbacks; the nested class is marked Serializable so
        /// ViewState can hold it.
        /// </summary>
        private MergedColumnsInfo info
        {
            get
            {
                if (ViewState["info"] == null)
                {
                    ViewState["info"] = new MergedColumnsInfo();
                }
                return (MergedColumnsInfo)ViewState["info"];
            }
        }

        /// <summary>
        /// Sequencial do voo
        /// </summary>
        private int SeqVooDia
        {
            // Reads the query-string value once and caches it in ViewState. A missing value leaves
            // null, which Convert.ToInt32 turns into 0; a non-numeric value makes Convert.ToInt32
            // throw FormatException.
            get
            {
                if (ViewState["SeqVooDia"] == null)
                    ViewState["SeqVooDia"] = Request.QueryString["seqvoodia"];

                return Convert.ToInt32(ViewState["SeqVooDia"]);
            }
        }

        /// <summary>
        /// Sequencial do trecho
        /// </summary>
        private int SeqTrecho
        {
            get
            {
                if (ViewState["SeqTrecho"] == null)
                    ViewState["SeqTrecho"] = Request.QueryString["seqtrecho"];

                return Convert.ToInt32(ViewState["SeqTrecho"]);
            }
        }

        /// <summary>
        /// Data de Operação do Voo
        /// </summary>
        private DateTime DataOperacao
        {
            // Convert.ToDateTime of a null entry gives DateTime.MinValue, so reading this before
            // CarregarDadosVoo has run yields that value and not an error.
            get { return Convert.ToDateTime(ViewState["DataOperacao"]); }
            set { ViewState["DataOperacao"] = value; }
        }

        /// <summary>
        /// Número do Voo
        /// </summary>
        private int NumeroVoo
        {
            get { return Convert.ToInt32(ViewState["NumeroVoo"]); }
            set { ViewState["NumeroVoo"] = value; }
        }

        /// <summary>
        /// Nome do Aeroporto de Origem
        /// </summary>
        private string NomeAeroportoOrigem
        {
            // Throws NullReferenceException if read before CarregarDadosVoo has stored a value,
            // because the null entry is dereferenced by ToString.
            get { return ViewState["NomeAeroportoOrigem"].ToString(); }
            set { ViewState["NomeAeroportoOrigem"] = value; }
        }

        /// <summary>
        /// Código IATA do Aeroporto de Origem
        /// </summary>
        private string CodIataAeroportoOrigem
        {
            get { return ViewState["CodIataAeroportoOrigem"].ToString(); }
            set { ViewState["CodIataAeroportoOrigem"] = value; }
        }

        /// <summary>
        /// Código IATA do Aeroporto de Destino
        /// </summary>
        private string CodIataAeroportoDestino
        {
            get { return ViewState["CodIataAeroportoDestino"].ToString(); }
            set { ViewState["CodIataAeroportoDestino"] = value; }
        }

        /// <summary>
        /// DataSet com os dados para combinadas e cnx.-out.
        /// </summary>
        private ImportarDadosVooProcessadosDsDTO DsDadosVooProcVS
        {
            get
            {
                // Carries the processed dataset from the send postback to the confirm postback,
                // because the uploaded file is not posted again. It is null before any send and
                // after LimparCampos.
                return (ImportarDadosVooProcessadosDsDTO)ViewState["DsDadosVooProcVS"];
            }
            set
            {
                ViewState["DsDadosVooProcVS"] = value;
            }
        }
        #endregion

        #region [METODOS]

        /// <summary>
        /// Render delegate for the gvCombinadas header row. The row itself writes the outer opening
        /// and closing tr tags around this output, so this method splits the header into two rows.
        /// Each unmerged cell gets rowspan 2, and each group start writes one th spanning the
        /// group. With the groups {7,8,9}, {10,11,12} and {13,14,15}: cells 0–6 and 16 onward get
        /// rowspan 2; at i=7 a th with colspan 3 and the title "Cnx. In" is written; cells 8 and 9
        /// are skipped; the same happens at 10 and 13.
        /// </summary>
        private void RenderHeader(HtmlTextWriter output, Control container)
        {
            for (int i = 0; i < container.Controls.Count; i++)
            {
                var cell = (TableCell)container.Controls[i];

                if (!info.MergedColumns.Contains(i))
                {
                    cell.Attributes["rowspan"] = "2";
                    cell.RenderControl(output);
                }
                else if (info.StartColumns.Contains(i))
                {
                    output.Write(
                        "<th align='center' colspan='{0}'>{1}</th>",
                        info.StartColumns[i],
                        info.Titles[i]);
                }
            }
            // Closes the first header tr that the row opened, so the member cells of each group
            // can be written into a second tr. The row's own end tag later closes that second tr.
            output.RenderEndTag();
            // Attributes must be added before RenderBeginTag for them to land on the new tr, which
            // gives the second header row the same style as the grid header.
            gvCombinadas.HeaderStyle.AddAttributesToRender(output);
            output.RenderBeginTag("tr");
            // Writes the grouped cells in the order they were registered. The header must have at
            // least as many cells as the largest registered index, here 16, or the cast indexing
            // throws ArgumentOutOfRangeException.
            for (int i = 0; i < info.MergedColumns.Count; i++)
            {
                ((TableCell)container.Controls[info.MergedColumns[i]]).RenderControl(output);
            }
        }
        #endregion

        #region [SERIALIZAÇÃO]

        /// <summary>
        /// Classe auxiliar para salvar estado do  compartilhado cabeçalho merge.
        /// </summary>
        [Serializable]
        class MergedColumnsInfo
        {

            /// <summary>
            /// Records a group keyed by its first column. For example, {7,8,9} with "Cnx. In"
            /// appends 7, 8 and 9 to MergedColumns and sets StartColumns[7]=3 and Titles[7]="Cnx.
            /// In". An empty array throws IndexOutOfRangeException after AddRange has run, and a
            /// repeated first index makes Hashtable.Add throw ArgumentException.
            /// </summary>
            public void AddMergedColumns(int[] columnsIndexes, string title)
            {
                MergedColumns.AddRange(columnsIndexes);
                StartColumns.Add(columnsIndexes[0], columnsIndexes.Length);
                Titles.Add(columnsIndexes[0], title);
            }
            public List<int> MergedColumns = new List<int>();
            public Hashtable StartColumns = new Hashtable();
            public Hashtable Titles = new Hashtable();
        }
        #endregion

        #region Objetos
        /// <summary>
        /// Business-layer object created anew for every request to the page.
        /// </summary>
        private ImportarDadosVooBL objImportarDadosVooBL = new ImportarDadosVooBL();
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, because a registered client script block
            // is emitted only for the request that registers it.
            InsereFuncoesJavaScript();

            if (!IsPostBack)
            {

                // Registered only on the first load: info keeps them in ViewState afterwards, and
                // registering the same first index again would make Hashtable.Add throw.
                info.AddMergedColumns(new[] { 7, 8, 9 }, "Cnx. In");
                info.AddMergedColumns(new[] { 10, 11, 12 }, "Bagagem");
                info.AddMergedColumns(new[] { 13, 14, 15 }, "Bag. Cnx. In");


                // Makes the file input show the chosen path as its tooltip, through the
                // AlteraToolTip function emitted by InsereFuncoesJavaScript.
                fileUploadDocumentos.Attributes.Add("onchange", "javascript:AlteraToolTip();");

                // Must run before CarregarTituloPagina, which reads the date, flight number and
                // IATA codes this call stores; the code getters would otherwise throw on null
                // ViewState entries.
                CarregarDadosVoo();

                CarregarTituloPagina();
            }
        }

        /// <summary>
        /// Sets header tooltips by fixed cell index, so the header must have at least 19 cells or
        /// the indexing throws ArgumentOutOfRangeException.
        /// </summary>
        protected void gvDadosVoo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[1].ToolTip = "Data Fretamento";
                e.Row.Cells[2].ToolTip = "Número Voo";
                e.Row.Cells[3].ToolTip = "Aeroporto Origem";
                e.Row.Cells[4].ToolTip = "Aeroporto Destino";
                e.Row.Cells[5].ToolTip = "Trânsito";
                e.Row.Cells[6].ToolTip = "Embarque";
                e.Row.Cells[8].ToolTip = "Total Pago";
                e.Row.Cells[12].ToolTip = "Número Voo Cnx.-In";
                e.Row.Cells[13].ToolTip = "Número Voo Cnx.-Out";
                e.Row.Cells[14].ToolTip = "Aeroporto Origem Sub";
                e.Row.Cells[15].ToolTip = "Aeroporto Destino Sub";
                e.Row.Cells[16].ToolTip = "Número Reservados Trecho Venda";
                e.Row.Cells[17].ToolTip = "Bagagem";
                e.Row.Cells[18].ToolTip = "Excesso Bagagem";
            }
        }

        protected void gvCombinadas_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Only the header row gets the custom renderer; data rows render normally.
                e.Row.SetRenderMethodDelegate(this.RenderHeader);
            }
        }

        protected void gvCombinadas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void gvCnxOut_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void btnEnviarArquivo_Click(object sender, EventArgs e)
        {
            // FileUpload.HasFile is false both when no file was chosen and when the posted file is
            // empty.
            if (fileUploadDocumentos.HasFile)
            {
                // ProcessarArquivo returns null when no line passes validation;
                // ProcessarDadosImportacao then hides the summary grids and panel.
                ImportarDadosVooDsDTO dsDadosVoo = ProcessarArquivo();

                ProcessarDadosImportacao(dsDadosVoo);
            }
            else
                MostrarMensagem("Nenhum arquivo foi enviado!");
        }

        protected void btnCancelarImportacao_Click(object sender, EventArgs e)
        {
            LimparCampos();
        }

        protected void btnConfirmarImportacao_Click(object sender, EventArgs e)
        {
            // Uses the dataset stored by the earlier send postback. The confirm button is made
            // visible only after a send accepted at least one line.
            ImportarDadosVooProcessadosDsDTO dsDadosVooProc = DsDadosVooProcVS;

            objImportarDadosVooBL.ImportarDadosVoo(dsDadosVooProc);

            // Clears the stored dataset and hides the confirm and cancel buttons, so the same
            // dataset is not left in ViewState after the import.
            LimparCampos();

            MostrarMensagem("Operação realizada com sucesso.");
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Server.Transfer moves to the bridge page inside the same request, passing the
            // destination listing page in the query string.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemhorariovoos.asp");
        }
        #endregion

        #region [MÉTODOS]

        /// <summary>
        /// Carrega o título da página
        /// </summary>
        private void CarregarTituloPagina()
        {
            // Builds the title as raw HTML with non-breaking spaces, showing the flight number,
            // the origin and destination IATA codes and the operation date formatted as
            // dd/MM/yyyy.
            lblTituloPagina.Text = "<font size='3'><b>Importar&nbsp;Dados&nbsp;do&nbsp;Voo&nbsp;" + NumeroVoo.ToString() + "</b></font><br />"
                + "<font size='2'><b>Etapa&nbsp;" + CodIataAeroportoOrigem + "&nbsp;->&nbsp;" + CodIataAeroportoDestino + " (" + DataOperacao.ToString("dd/MM/yyyy") + ")</b></font>";
        }

        /// <summary>
        /// Carrega dados iniciais do voo
        /// </summary>
        private void CarregarDadosVoo()
        {
            // Loads the leg once and copies its fields into ViewState-backed properties, which the
            // title, line validation and processing read on later postbacks without querying
            // again.
            ImportarDadosVooDTO objDadosVoo = objImportarDadosVooBL.SelectDadosVoo(SeqVooDia, SeqTrecho);
            DataOperacao = objDadosVoo.DataOperacao;
            NumeroVoo = Convert.ToInt32(objDadosVoo.NumeroVoo);
            NomeAeroportoOrigem = objDadosVoo.NomeAeroportoOrigem;
            CodIataAeroportoOrigem = objDadosVoo.CodIataAeroportoOrigem;
            CodIataAeroportoDestino = objDadosVoo.CodIataAeroportoDestino;
        }

        /// <summary>
        /// Processar o arquivo e colocar as informações em um dataset
        /// </summary>
        private ImportarDadosVooDsDTO ProcessarArquivo()
        {
            // New dataset for each upload, so lines from earlier uploads are never carried over.
            ImportarDadosVooDsDTO objDsDadosVoo = new ImportarDadosVooDsDTO();
            string fileName = fileUploadDocumentos.FileName;

            // StreamReader over the posted stream uses its default UTF-8 decoding, with
            // byte-order-mark detection.
            TextReader tr = new StreamReader(fileUploadDocumentos.PostedFile.InputStream);
            string linha = tr.ReadLine();
            while (linha != null)
            {
                // Splits only on semicolons. Quote characters are stripped from each field
                // afterwards, so they are not treated as field delimiters.
                string[] valores = linha.Split(new[] { ';' });
                for (int i = 0; i < valores.Length; i++)
                {
                    valores[i] = valores[i].Trim();
                    // Trimming comes first so spaces outside the quotes do not block quote
                    // removal. Spaces inside remain: a field of space, quote, space, ABC, space,
                    // quote, space becomes space, ABC, space after both steps.
                    valores[i] = RemoverAspas(valores[i]);
                }
                // Lines that fail any check are skipped without a message. A header line is among
                // them when its second field does not parse as a date.
                if (VerificarDadosLinha(valores))
                {
                    ImportarDadosVooDsDTO.dtDadosVooRow row = objDsDadosVoo.dtDadosVoo.NewdtDadosVooRow();

                    // Fields are copied as strings by position 0–21; VerificarDadosLinha has
                    // already ensured there are at least 22 fields.
                    row.Ordem = valores[0];
                    row.DataFretamento = valores[1];
                    row.NroVoo = valores[2];
                    row.AeroportoOrigem = valores[3];
                    row.AeroportoDestino = valores[4];
                    row.Transito = valores[5];
                    row.Embarque = valores[6];
                    row.Gratis = valores[7];
                    row.TotalPago = valores[8];
                    row.AdtTotal = valores[9];
                    row.ChdTotal = valores[10];
                    row.InfTotal = valores[11];
                    row.NroVooCnxIn = valores[12];
                    row.NroVooCnxOut = valores[13];
                    row.AeroportoOrigemSub = valores[14];
                    row.AeroportoDestinoSub = valores[15];
                    row.NroReservadosTrechoVenda = valores[16];
                    // A baggage value that parses as decimal under the current culture is rounded
                    // with Math.Round's default to-even midpoint rule and stored as an integer
                    // string. For example, 12.5 becomes "12", 13.5 becomes "14" and 12.6 becomes
                    // "13". This lets later Convert.ToInt32 calls parse it.
                    string bagagem = valores[17];
                    decimal decBagagem = 0;
                    if (!string.IsNullOrEmpty(bagagem) )
                    {
                        if (decimal.TryParse(bagagem, out decBagagem))
                        {
                            decBagagem = Math.Round(decBagagem);
                            bagagem = decBagagem.ToString();
                        }
                    }
                    row.Bagagem = bagagem;
                    // Same rounding for excess baggage; for example, 4.5 becomes "4".
                    string exceBagagem = valores[18];
                    decimal decExceBagagem = 0;
                    if (!string.IsNullOrEmpty(exceBagagem) )
                    {
                        if (decimal.TryParse(exceBagagem, out decExceBagagem))
                        {
                            decExceBagagem = Math.Round(decExceBagagem);
                            exceBagagem = decExceBagagem.ToString();
                        }
                    }
                    row.ExcessoBagagem = exceBagagem;
                    // Combined adult, child and infant counts stay as strings; validation has
                    // already required them to be blank or integers.
                    row.AdtComb = valores[19];
                    row.ChdComb = valores[20];
                    row.InfComb = valores[21];

                    objDsDadosVoo.dtDadosVoo.AdddtDadosVooRow(row);
                }

                linha = tr.ReadLine();
            }
            tr.Close();

            // The confirm and cancel buttons appear only when at least one line was accepted.
            // Otherwise the dataset is replaced by null so the caller treats the upload as empty.
            if (objDsDadosVoo != null && objDsDadosVoo.dtDadosVoo != null && objDsDadosVoo.dtDadosVoo.Rows.Count > 0)
            {
                btnCancelarImportacao.Visible = true;
                btnConfirmarImportacao.Visible = true;
                gvDadosVoo.DataSource = objDsDadosVoo.dtDadosVoo.DefaultView;
            }
            else
            {
                btnCancelarImportacao.Visible = false;
                btnConfirmarImportacao.Visible = false;
                gvDadosVoo.DataSource = null;
                objDsDadosVoo = null;
            }
            // Binding happens in both branches, so a grid from an earlier upload is always
            // replaced, and the panel is shown even when nothing was accepted.
            gvDadosVoo.DataBind();
            gvDadosVoo.Visible = true;
            pnlDadosVoo.Visible = true;

            return objDsDadosVoo;
        }

        /// <summary>
        /// Processa os dados da importação
        /// </summary>
        /// <param name="dsDadosVoo">Dataset contendo os dados da importação</param>
        private void ProcessarDadosImportacao(ImportarDadosVooDsDTO dsDadosVoo)
        {
            // Built fresh on every send; the totals never include lines from a previous upload.
            ImportarDadosVooProcessadosDsDTO objDsDadosVooProc = new ImportarDadosVooProcessadosDsDTO();

            // With no accepted lines, both summary grids are rebound empty and hidden together
            // with their panel.
            if (dsDadosVoo == null || dsDadosVoo.dtDadosVoo == null || dsDadosVoo.dtDadosVoo.Rows.Count == 0)
            {
                gvCombinadas.DataSource = null;
                gvCombinadas.DataBind();
                gvCombinadas.Visible = false;

                gvCnxOut.DataSource = null;
                gvCnxOut.DataBind();
                gvCnxOut.Visible = false;

                pnlResumoDados.Visible = false;
            }
            else
            {
                //Seleciona não combinadas
                string[] arrAeroportos = objImportarDadosVooBL.SelectAeropDestCombinadas(SeqVooDia, SeqTrecho);

                //Seleciona combinadas
                List<sig_diariotrechocomb> lstCombinadas = objImportarDadosVooBL.SelectCombinadas(SeqVooDia, SeqTrecho);

                //Preenche o DataSet com os dados iniciais das combinadas.
                sig_diariotrechocomb objDiarioTrechoSii = null;
                // Sequence of the leg's own destination airport. It is used to find the combined
                // entry that ends at that destination, which serves as the fallback for
                // connection-out lines.
                decimal? decSeqAeropDestOri = objImportarDadosVooBL.SelectSeqAerop(CodIataAeroportoDestino);
                // Creates one zeroed summary row per combined entry of the leg. The file loop
                // below only adds to these rows and never creates combined rows, so a line whose
                // combined entry is not listed here is dropped.
                foreach (sig_diariotrechocomb row in lstCombinadas)
                {
                    ImportarDadosVooProcessadosDsDTO.dtCombinadaSecaoRow rowCombinada = objDsDadosVooProc.dtCombinadaSecao.NewdtCombinadaSecaoRow();

                    rowCombinada.Secao = 1;
                    rowCombinada.SeqVooDia = row.seqvoodia;
                    rowCombinada.SeqTrecho = row.seqtrecho;
                    rowCombinada.SeqCombinada = row.seqcombinada;
                    rowCombinada.PaxAdt = 0;
                    rowCombinada.PaxChd = 0;
                    rowCombinada.PaxInf = 0;
                    rowCombinada.PaxAdtTrc = 0;
                    rowCombinada.PaxChdTrc = 0;
                    rowCombinada.PaxInfTrc = 0;
                    rowCombinada.Bagagem = 0;
                    rowCombinada.BagLivre = 0;
                    rowCombinada.BagExcesso = 0;
                    rowCombinada.BagagemTrc = 0;
                    rowCombinada.BagLivreTrc = 0;
                    rowCombinada.BagExcessoTrc = 0;
                    rowCombinada.DataOperacao = DataOperacao;
                    rowCombinada.NumeroVoo = (decimal)NumeroVoo;
                    rowCombinada.CodIataAeropOrig = CodIataAeroportoOrigem;
                    // One airport lookup per combined entry, to show its destination IATA code;
                    // seqaeropdest is converted to int for the call.
                    rowCombinada.CodIataAeropDest = objImportarDadosVooBL.SelectAeroporto(Convert.ToInt32(row.seqaeropdest)).codiata;

                    // If several combined entries share the leg's destination, the last one in the
                    // list is kept.
                    if (decSeqAeropDestOri != null && row.seqaeropdest == (decimal)decSeqAeropDestOri)
                    {
                        objDiarioTrechoSii = row;
                    }

                    objDsDadosVooProc.dtCombinadaSecao.AdddtCombinadaSecaoRow(rowCombinada);
                }

                //Atualiza informações das combinadas e cnx.-out.
                foreach (ImportarDadosVooDsDTO.dtDadosVooRow row in dsDadosVoo.dtDadosVoo.Rows)
                {
                    //Trecho não é combinada e nem cnx.-out.
                    if (string.IsNullOrEmpty(row.NroVooCnxIn) && string.IsNullOrEmpty(row.NroVooCnxOut))
                    {
                        // Combinadas
                        if (!string.IsNullOrEmpty(row.AeroportoOrigem) && !string.IsNullOrEmpty(row.AeroportoOrigemSub) && row.AeroportoOrigem.Trim().Equals(row.AeroportoOrigemSub.Trim(), StringComparison.InvariantCultureIgnoreCase) && arrAeroportos.Contains(row.AeroportoDestinoSub.Trim(), StringComparer.InvariantCultureIgnoreCase))
                        {
                            // Reached only for lines with neither connection number, whose origin
                            // equals the substitute origin ignoring case, and whose substitute
                            // destination appears in arrAeroportos. The destination code is
                            // upper-cased for the lookup.
                            decimal? seqCombinada = objImportarDadosVooBL.SelectSeqCombinada(SeqVooDia, SeqTrecho, row.AeroportoDestinoSub.Trim().ToUpper());
                            if (seqCombinada != null)
                            {
                                // SingleOrDefault throws InvalidOperationException if two summary
                                // rows hold the same combined sequence; no match gives null and
                                // the line is skipped.
                                ImportarDadosVooProcessadosDsDTO.dtCombinadaSecaoRow rowCombinada = objDsDadosVooProc.dtCombinadaSecao.Where(x => x.SeqCombinada == seqCombinada).SingleOrDefault();
                                if (rowCombinada != null)
                                {
                                    if (!string.IsNullOrEmpty(row.Bagagem.Trim()))
                                    {
                                        // Convert.ToInt32 succeeds because ProcessarArquivo
                                        // rounded every validated baggage value to an integer
                                        // string; a value beyond the int range would throw
                                        // OverflowException.
                                        rowCombinada.Bagagem += (decimal)Convert.ToInt32(row.Bagagem.Trim());
                                    }
                                    if (!string.IsNullOrEmpty(row.ExcessoBagagem.Trim()))
                                    {
                                        rowCombinada.BagExcesso += (decimal)Convert.ToInt32(row.ExcessoBagagem.Trim());
                                    }
                                    // Free baggage is recomputed after every line, so it always
                                    // equals the running total minus the running excess. For
                                    // example, lines with 20/5 and 10/0 give Bagagem 30,
                                    // BagExcesso 5 and BagLivre 25.
                                    rowCombinada.BagLivre = rowCombinada.Bagagem - rowCombinada.BagExcesso;

                                    // Passenger counts are added only when non-blank; validation
                                    // guarantees they parse as int.
                                    if (!string.IsNullOrEmpty(row.AdtComb.Trim()))
                                    {
                                        rowCombinada.PaxAdt += (decimal)Convert.ToInt32(row.AdtComb.Trim());
                                    }
                                    if (!string.IsNullOrEmpty(row.ChdComb.Trim()))
                                    {
                                        rowCombinada.PaxChd += (decimal)Convert.ToInt32(row.ChdComb.Trim());
                                    }
                                    if (!string.IsNullOrEmpty(row.InfComb.Trim()))
                                    {
                                        rowCombinada.PaxInf += (decimal)Convert.ToInt32(row.InfComb.Trim());
                                    }
                                }
                            }
                        }
                    }
                    // Trecho é cnx.-out.
                    else if (!string.IsNullOrEmpty(row.NroVooCnxOut))
                    {
                        // Validated as an int, then held as decimal to compare with the decimal
                        // columns of the lookup and the connection-out table.
                        decimal decNroVooCnxOut = Convert.ToDecimal(Convert.ToInt32(row.NroVooCnxOut.Trim()));

                        // Finds the combined entry for this leg, date and outgoing flight number;
                        // null means there is no such combined entry.
                        decimal? seqCombinadaCnxOut = objImportarDadosVooBL.SelectSeqCombinadaCnxOut(SeqVooDia, SeqTrecho, DataOperacao, decNroVooCnxOut);

                        if (seqCombinadaCnxOut == null)
                        {
                            if (objDiarioTrechoSii != null)
                            {
                                seqCombinadaCnxOut = objDiarioTrechoSii.seqcombinada;//Caso não exista o número voo cnx.-out significa que a combinada é a do próprio voo
                            }
                            else
                            {
                                continue;//Caso o diario trecho sii nao exista na combinada ou no cnx.-out a solução é pular para a próxima linha
                            }
                        }

                        // Sequence of the line's substitute destination. If it or the leg
                        // destination sequence is null, the line is dropped without a message.
                        decimal? seqAeropDestCnxOut = objImportarDadosVooBL.SelectSeqAerop(row.AeroportoDestinoSub.Trim().ToUpper());

                        //o decSeqAeropDestOri não pode ser null
                        if (decSeqAeropDestOri != null && seqAeropDestCnxOut != null)
                        {
                            bool blnNovoRowCombinada = false;
                            // The five-field key merges lines that share leg, combined entry,
                            // destination and outgoing flight into one row. Two lines for the same
                            // outgoing flight and destination therefore add up in a single row.
                            // SingleOrDefault would throw if the key were ever duplicated, which
                            // the add-only-when-new rule below prevents.
                            ImportarDadosVooProcessadosDsDTO.dtCnxOutRow rowCnxOut = objDsDadosVooProc.dtCnxOut.Where(x => x.SeqVooDia == SeqVooDia && x.SeqTrecho == SeqTrecho && x.SeqCombinada == (decimal)seqCombinadaCnxOut && x.SeqAeropDestCnxOut == (decimal)seqAeropDestCnxOut && x.NumeroVooCnxOut == decNroVooCnxOut).SingleOrDefault();
                            if (rowCnxOut == null)
                            {
                                rowCnxOut = objDsDadosVooProc.dtCnxOut.NewdtCnxOutRow();
                                blnNovoRowCombinada = true;
                            }

                            // Key and display fields are rewritten even on an existing row; they
                            // hold the same values the row was matched on.
                            rowCnxOut.SeqVooDia = SeqVooDia;
                            rowCnxOut.SeqTrecho = SeqTrecho;
                            rowCnxOut.SeqCombinada = (decimal)seqCombinadaCnxOut;
                            rowCnxOut.SeqAeropDestCnxOut = (decimal)seqAeropDestCnxOut;
                            rowCnxOut.CodIataAeropDestCnxOut = row.AeroportoDestinoSub.Trim().ToUpper();
                            rowCnxOut.NumeroVooCnxOut = decNroVooCnxOut;
                            rowCnxOut.Secao = 1;
                            int numero;
                            // TryParse adds 0 for blank counts, unlike the combined branch, which
                            // skips blanks with an explicit check.
                            rowCnxOut.PaxAdt += int.TryParse(row.AdtComb.Trim(), out numero) ? numero : 0;
                            rowCnxOut.PaxChd += int.TryParse(row.ChdComb.Trim(), out numero) ? numero : 0;
                            rowCnxOut.PaxInf += int.TryParse(row.InfComb.Trim(), out numero) ? numero : 0;
                            rowCnxOut.Bagagem += int.TryParse(row.Bagagem.Trim(), out numero) ? numero : 0;
                            rowCnxOut.BagExcesso += int.TryParse(row.ExcessoBagagem.Trim(), out numero) ? numero : 0;
                            // Recomputed from the running totals after each merge, the same way as
                            // for the combined rows.
                            rowCnxOut.BagLivre = rowCnxOut.Bagagem - rowCnxOut.BagExcesso;

                            rowCnxOut.DataOperacao = DataOperacao;
                            rowCnxOut.NumeroVooCombinada = (decimal)NumeroVoo;
                            rowCnxOut.CodIataAeropOrigCombinada = CodIataAeroportoOrigem;
                            rowCnxOut.CodIataAeropDestCombinada = CodIataAeroportoDestino;

                            // Only a newly created row is added to the table; a matched row is
                            // updated in place.
                            if (blnNovoRowCombinada)
                            {
                                objDsDadosVooProc.dtCnxOut.AdddtCnxOutRow(rowCnxOut);
                            }
                        }
                    }
                    // Trecho é cnx.in.+sub.
                    else if (!string.IsNullOrEmpty(row.NroVooCnxIn) && string.IsNullOrEmpty(row.NroVooCnxOut))
                    {
                        // Connection-in lines with a substitute are added to the transit (Trc)
                        // counters of an existing combined row, not to its main counters. Unlike
                        // the combined branch, the origin is not compared here.
                        if (arrAeroportos.Contains(row.AeroportoDestinoSub.Trim(), StringComparer.InvariantCultureIgnoreCase))
                        {
                            decimal? seqCombinada = objImportarDadosVooBL.SelectSeqCombinada(SeqVooDia, SeqTrecho, row.AeroportoDestinoSub.Trim().ToUpper());
                            if (seqCombinada != null)
                            {
                                // Same single-row lookup by combined sequence as in the combined
                                // branch; no match skips the line.
                                ImportarDadosVooProcessadosDsDTO.dtCombinadaSecaoRow rowCombinada = objDsDadosVooProc.dtCombinadaSecao.Where(x => x.SeqCombinada == seqCombinada).SingleOrDefault();
                                if (rowCombinada != null)
                                {
                                    int numero;
                                    rowCombinada.PaxAdtTrc += int.TryParse(row.AdtComb.Trim(), out numero) ? numero : 0;
                                    rowCombinada.PaxChdTrc += int.TryParse(row.ChdComb.Trim(), out numero) ? numero : 0;
                                    rowCombinada.PaxInfTrc += int.TryParse(row.InfComb.Trim(), out numero) ? numero : 0;
                                    rowCombinada.BagagemTrc += int.TryParse(row.Bagagem.Trim(), out numero) ? numero : 0;
                                    rowCombinada.BagExcessoTrc += int.TryParse(row.ExcessoBagagem.Trim(), out numero) ? numero : 0;
                                    // Transit free baggage is recomputed from the transit running
                                    // totals after each line.
                                    rowCombinada.BagLivreTrc = rowCombinada.BagagemTrc - rowCombinada.BagExcessoTrc;
                                }
                            }
                        }
                    }
                }
            }

            // Stored so btnConfirmarImportacao_Click can import it on a later postback.
            DsDadosVooProcVS = objDsDadosVooProc;

            gvCombinadas.DataSource = objDsDadosVooProc.dtCombinadaSecao;
            gvCombinadas.DataBind();
            // Each grid is shown only when its table has rows, and the panel when either table has
            // rows.
            gvCombinadas.Visible = objDsDadosVooProc.dtCombinadaSecao.Count > 0 ? true : false;

            gvCnxOut.DataSource = objDsDadosVooProc.dtCnxOut;
            gvCnxOut.DataBind();
            gvCnxOut.Visible = objDsDadosVooProc.dtCnxOut.Count > 0 ? true : false;

            pnlResumoDados.Visible = objDsDadosVooProc.dtCombinadaSecao.Count > 0 || objDsDadosVooProc.dtCnxOut.Count > 0 ? true : false;
        }

        /// <summary>
        /// Accepts a line only if every check passes; the first failure returns false. It needs at
        /// least 22 fields and ignores any extra ones. The date, flight number, origin and
        /// destination must match the loaded leg. Count fields may be blank or integers, substitute
        /// airports blank or exactly three characters, and baggage fields blank or decimals. A line
        /// with 21 fields is rejected before any parsing.
        /// </summary>
        private bool VerificarDadosLinha(string[] valores)
        {
            //Validação de quantidade total de informações
            if (valores.Length < 22)
                return false;
                
            //Validação de tipo de informação Data Operação
            string strDataOperacao = valores[1];
            DateTime dtDataOperacao = DateTime.MinValue;
            // DateTime.TryParse follows the current culture's day and month order.
            if (!DateTime.TryParse(strDataOperacao, out dtDataOperacao))
            {
                return false;
            }

            //Validação Data Operação é a mesma que da tela
            if (!dtDataOperacao.Equals(DataOperacao))
            {
                return false;
            }

            //Validação de tipo de informação número do voo
            int intNumeroVoo;
            // Leading zeros are accepted: "0123" parses to 123 and matches a flight number of 123.
            if (!int.TryParse(valores[2], out intNumeroVoo))
            {
                return false;
            }

            //Validação Número Voo é do aeroporto de Origem Principal
            if (!intNumeroVoo.Equals(NumeroVoo))
            {
                return false;
            }

            //Validação está no aeroporto de Origem Principal
            if (!valores[3].ToUpper().Equals(CodIataAeroportoOrigem.ToUpper()))
            {
                return false;
            }

            //Validação é o aeroporto do arquivo tem a operação?
            if (!valores[4].ToUpper().Equals(CodIataAeroportoDestino.ToUpper()))
            {
                return false;
            }

            //Validação campo transito
            int intValorInteiro;
            // Blank values pass; non-blank ones must be plain integers, so "3.0" is rejected
            // because int.TryParse's default style allows no decimal point.
            string strDado = valores[5];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo embarque
            strDado = valores[6];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo gratis
            strDado = valores[7];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo totalpago
            strDado = valores[8];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo total adt
            strDado = valores[9];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo total chd
            strDado = valores[10];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo total inf
            strDado = valores[11];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo nrovoocnxin
            strDado = valores[12];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }

            }

            //Validação campo nrovoocnxout
            strDado = valores[13];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo aeroportoorigemsub
            strDado = valores[14];
            if (!string.IsNullOrEmpty(strDado))
            {
                // Only the length is checked: any three characters pass.
                if (strDado.Length != 3)
                {
                    return false;
                }
            }

            //Validação campo aeroportodestinosub
            strDado = valores[15];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (strDado.Length != 3)
                {
                    return false;
                }
            }

            //Validação campo nroreservadostrechovenda
            strDado = valores[16];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo bagagem
            decimal decValorDecimal;
            // Decimals are accepted here, unlike the count fields; ProcessarArquivo rounds them to
            // whole numbers afterwards.
            strDado = valores[17];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!decimal.TryParse(strDado, out decValorDecimal))
                {
                    return false;
                }
            }

            //Validação campo excessobagagem
            strDado = valores[18];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!decimal.TryParse(strDado, out decValorDecimal))
                {
                    return false;
                }
            }

            //Validação campo adtcomb
            strDado = valores[19];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo chdcomb
            strDado = valores[20];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            //Validação campo infcomb
            strDado = valores[21];
            if (!string.IsNullOrEmpty(strDado))
            {
                if (!int.TryParse(strDado, out intValorInteiro))
                {
                    return false;
                }
            }

            // Reached only when all positional checks passed.
            return true;
        }

        /// <summary>
        /// Limpa todos os campos da tela
        /// </summary>
        private void LimparCampos()
        {
            // Returns the screen to its state after the first load. The title, the loaded leg data
            // and the file input are left untouched.
            btnCancelarImportacao.Visible = false;
            btnConfirmarImportacao.Visible = false;

            // Dropping the stored dataset means a confirm click can no longer find the previous
            // summary in ViewState.
            DsDadosVooProcVS = null;

            gvDadosVoo.DataSource = null;
            gvDadosVoo.DataBind();
            gvDadosVoo.Visible = false;

            gvCombinadas.DataSource = null;
            gvCombinadas.DataBind();
            gvCombinadas.Visible = false;

            gvCnxOut.DataSource = null;
            gvCnxOut.DataBind();
            gvCnxOut.Visible = false;

            pnlResumoDados.Visible = false;

            pnlDadosVoo.Visible = false;
        }

        /// <summary>
        /// Remove as aspas no início e fim do texto.
        /// </summary>
        /// <param name="texto">Texto a ser modificado.</param>
        /// <returns>Texto sem aspas</returns>
        private string RemoverAspas(string texto)
        {
            // Strips every trailing quote and then every leading quote, keeping inner ones. For
            // example, a value of two quotes, abc and one quote becomes abc; a"b stays a"b; a
            // value made only of quotes becomes empty.
            if (!string.IsNullOrEmpty(texto))
            {
                while (texto.EndsWith('"'.ToString()))
                {
                    texto = texto.Remove(texto.Length - 1);
                }
                while (texto.StartsWith('"'.ToString()))
                {
                    texto = texto.Remove(0, 1);
                }
            }
            return texto;
        }

        /// <summary>
        /// Exibe a mensagem na página
        /// </summary>
        /// <param name="mensagem">Texto da mensagem</param>
        private void MostrarMensagem(string mensagem)
        {
            // Single quotes are escaped with a backslash so the message stays inside the
            // JavaScript string literal. For example, d'água becomes d\'água.
            StringBuilder sbScript = new StringBuilder();
            sbScript.Append("alert('");
            sbScript.Append(mensagem.Replace("'", "\\'"));
            sbScript.Append("');");

            // The type and key pair "Mensagem" lets only the first message registered in a request
            // be emitted; later registrations with the same key are ignored.
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sbScript.ToString(), true);
        }

        /// <summary>
        /// Exibi mensagem de erro na página
        /// </summary>
        /// <param name="erros">Lista de erros que deseja exibir.</param>
        private void MostrarMensagemErro(List<string> erros)
        {
            // Joins the errors with a literal \n escape so the browser alert shows each error on
            // its own line. For example, ["A","B"] produces alert('A\nB');, and an empty list
            // produces alert('');.
            StringBuilder sbScript = new StringBuilder();
            sbScript.Append("alert('");
            for (int erroExibicao = 0; erroExibicao < erros.Count; erroExibicao++)
            {
                if (erroExibicao > 0)
                    sbScript.Append("\\n");

                sbScript.Append(erros[erroExibicao].Replace("'", "\\'"));
            }
            sbScript.Append("');");
            // A separate key from MostrarMensagem, so both an error alert and a plain message can
            // be emitted in the same request.
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sbScript.ToString(), true);
        }

        /// <summary>
        /// Insere funções Javascritpt na página.
        /// </summary>
        private void InsereFuncoesJavaScript()
        {
            // Emits two functions that set or clear the upload input's title. They locate the
            // input through its ClientID, which is the id ASP.NET renders after naming-container
            // prefixes.
            StringBuilder sbScript = new StringBuilder();
            sbScript.Append("function AlteraToolTip()" + Environment.NewLine);
            sbScript.Append("{" + Environment.NewLine);
            sbScript.Append("\tdocument.getElementById('").Append(fileUploadDocumentos.ClientID).Append("').title = document.getElementById('").Append(fileUploadDocumentos.ClientID).Append("').value;" + Environment.NewLine);
            sbScript.Append("}" + Environment.NewLine);
            sbScript.Append(Environment.NewLine);
            sbScript.Append("function ApagaToolTip()" + Environment.NewLine);
            sbScript.Append("{" + Environment.NewLine);
            sbScript.Append("\tdocument.getElementById('").Append(fileUploadDocumentos.ClientID).Append("').title = '';" + Environment.NewLine);
            sbScript.Append("}" + Environment.NewLine);

            // Passing true wraps the block in script tags; the type and key pair keeps it from
            // being emitted twice in one request.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS", sbScript.ToString(), true);
        }
        #endregion

    }
}
