/*
 * Runs the connection screen for the SeqVooDia, SeqTrecho and SeqCombinada keys taken from the
 * query string. It lists the saved connections in a grid with a two-row grouped header, and
 * creates, edits or deletes one connection together with its passenger sectors, baggage, cargo and
 * hold weights. Page_Init rebuilds one sector tab per passenger section on every request.
 * Page_Load sets up the header groups, the dropdown, the hold boxes and the form state on the
 * first load only, and registers the client functions on every request. Keys, counts and the
 * selected record survive postbacks through lazily filled view-state properties. Picking a grid
 * row switches the form to edit mode, and saving validates and cross-checks the weights before
 * handing sections and totals to TransitoBL.
 */
#region BIBLIOTECAS UTILIZADAS
using AjaxControlToolkit;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
#endregion

namespace OBVARIX.Web.Aeroporto
{
    /// <summary>
    /// Classe da tela de Transito de Aeroporto da aplicação de aeroporto.
    /// </summary>
    public partial class TransitoAeropSec : OBVARIX.Web.Base.BasePage
    {
        #region INSTÂNCIAS GLOBAIS

        // Instanciando a BL do trânsito.
        private TransitoBL objTransitoBL = new TransitoBL();

        // Instanciando a BL da combinada.
        private CombinadaBL objCombinadaBL = new CombinadaBL();

        #endregion

        #region ENUMS E STRUCTS

        // Classe que guarda as colunas agrupadas do cabeçalho da grid.
        [Serializable()]
        private class MergedColumnsInfo
        {
            /// <summary>
            /// Registers one group of adjacent header columns under a shared title. The group's
            /// first index is the key in both StartColumns, which holds the group width, and
            /// Titles, so the group is drawn once at its first column. For example, { 7, 8 } with
            /// "Bagagem" stores StartColumns[7] = 2. Hashtable.Add throws on a repeated first
            /// index, so Page_Load registers the groups only on the first load and the object then
            /// lives in view state.
            /// </summary>
            public void AddMergedColumns(int[] columnsIndexes, string title)
            {
                MergedColumns.AddRange(columnsIndexes);
                StartColumns.Add(columnsIndexes[0], columnsIndexes.Length);
                Titles.Add(columnsIndexes[0], title);
            }

            /// <summary>
            /// Every grouped index in insertion order. RenderHeader skips these indexes in the top
            /// row and draws them, in this order, in the second header row.
            /// </summary>
            public List<int> MergedColumns = new List<int>();
            /// <summary>
            /// Maps the first column of each group to the group's width, which becomes the colspan.
            /// </summary>
            public Hashtable StartColumns = new Hashtable();
            /// <summary>
            /// Maps the first column of each group to the text shown above the group.
            /// </summary>
            public Hashtable Titles = new Hashtable();
        };

        /// <summary>
        /// Propriedade utilizada para ganhar performance.
        /// Ela faz com que exista apenas uma instância da classe usada para o merged header para a página inteira.
        /// </summary>
        private MergedColumnsInfo info
        {
            get
            {
                // The object is created lazily and kept in view state, so the groups registered on
                // the first load are still present on postbacks when the header renders again. The
                // class is marked Serializable so that view state can store it.
                if (ViewState["info"] == null)
                    ViewState["info"] = new MergedColumnsInfo();

                return (MergedColumnsInfo)ViewState["info"];
            }
        }

        #endregion

        #region MÉTODOS E EVENTOS

        /// <summary>
        /// Método onde é renderizado o cabeçalho para a página.
        /// </summary>
        private void RenderHeader(HtmlTextWriter output, Control container)
        {
            // Writes the top header row. Columns outside any group get rowspan 2 so they cover
            // both rows, the first column of a group becomes one cell spanning the whole group,
            // and the other grouped columns are skipped here. With the groups from Page_Load,
            // columns 0 and 1 span two rows, column 2 becomes "Passageiros" with colspan 5, column
            // 7 becomes "Bagagem" with colspan 2, and column 9 becomes "Carga" with colspan 2.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                // The cast relies on every child of the GridView header row being a TableCell.
                TableCell cell = (TableCell)container.Controls[i];

                if (!info.MergedColumns.Contains(i))
                {
                    cell.Attributes["rowspan"] = "2";
                    cell.RenderControl(output);
                }
                else if (info.StartColumns.Contains(i))
                {
                    output.Write(string.Format("<th align='center' colspan='{0}'>{1}</th>",
                                info.StartColumns[i], info.Titles[i]));
                }
            }

            // Closes the tr that the header row opened itself, then opens a second tr with the
            // same header style. The row's own end tag, written after this delegate returns,
            // closes this second row.
            output.RenderEndTag();
            gvTransito.HeaderStyle.AddAttributesToRender(output);
            output.RenderBeginTag("tr");

            // Renders the real header cells of the grouped columns, 2 to 10 here, in MergedColumns
            // order. They line up under the colspans above only when the groups are registered
            // from left to right.
            for (int i = 0; i < info.MergedColumns.Count; i++)
            {
                TableCell cell = (TableCell)container.Controls[info.MergedColumns[i]];
                cell.RenderControl(output);
            }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento da sequencia do Vôo X dia. Ata a recuperação do valor do ViewState e 
        /// caso a View State seja nula, ela captura o valor do parametro seqvoodia transmitido por Querystring e atribui esse valor à View State.
        /// </summary>
        private int SeqVooDia
        {
            get
            {
                // On the first read the value comes from the query string and is cached in view
                // state, so later postbacks keep it. A missing parameter leaves null and yields 0.
                // A non-numeric value makes Convert.ToInt32 throw a FormatException.
                if (ViewState["SeqVooDia"] == null)
                    ViewState["SeqVooDia"] = Request.QueryString["seqvoodia"];

                return Convert.ToInt32(ViewState["SeqVooDia"]);
            }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento da sequencia do Trecho. Ata a recuperação do valor do ViewState e 
        /// caso a View State seja nula, ela captura o valor do parametro seqtrecho transmitido por Querystring e atribui esse valor à View State.
        /// </summary>
        private int SeqTrecho
        {
            get
            {
                // Follows the same lazy pattern as SeqVooDia with the seqtrecho parameter. A
                // missing parameter yields 0.
                if (ViewState["SeqTrecho"] == null)
                    ViewState["SeqTrecho"] = Request.QueryString["seqtrecho"];

                return Convert.ToInt32(ViewState["SeqTrecho"]);
            }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento da sequencia da Combinada. Ata a recuperação do valor do ViewState e 
        /// caso a View State seja nula, ela captura o valor do parametro seqcombinada transmitido por Querystring e atribui esse valor à View State.
        /// </summary>
        private int SeqCombinada
        {
            get
            {
                // Follows the same lazy pattern with the seqcombinada parameter. A missing
                // parameter yields 0.
                if (ViewState["SeqCombinada"] == null)
                    ViewState["SeqCombinada"] = Request.QueryString["seqcombinada"];

                return Convert.ToInt32(ViewState["SeqCombinada"]);
            }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento da sequencia do Aeroporto de Destino da Combinada.
        /// </summary>
        private int SeqAeropDest
        {
            // Set by CarregarTransitoSelecionado when a grid row is picked. Before that the key is
            // absent and the property reads 0. btnGravar_Click uses it while the dropdown is
            // disabled, and btnExcluir_Click always uses it.
            get { return Convert.ToInt32(ViewState["SeqAeropDest"]); }
            set { ViewState["SeqAeropDest"] = value; }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento do Número do Voo (de Conexão).
        /// </summary>
        private int NumeroVoo
        {
            // Flight number of the selected connection, stored together with SeqAeropDest. It is 0
            // until a row is selected, and btnExcluir_Click uses it to identify the record to
            // delete.
            get { return Convert.ToInt32(ViewState["NumeroVoo"]); }
            set { ViewState["NumeroVoo"] = value; }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento da quantidade de seções de cada classe de passageiros.
        /// </summary>
        private int QtdSecaoPax
        {
            get
            {
                // Asks the business layer once for the number of passenger sections of this leg
                // and caches the answer. Page_Init reads it before view state is restored, so on
                // each request that read goes to the business layer. Every loop over
                // 1..QtdSecaoPax expects a tab named tpSecaoPax{i} for each i.
                if (ViewState["QtdSecaoPax"] == null)
                    ViewState["QtdSecaoPax"] = this.objCombinadaBL.SelectQtdSecaoPax(this.SeqVooDia, this.SeqTrecho);

                return Convert.ToInt32(ViewState["QtdSecaoPax"]);
            }
        }

        /// <summary>
        /// Propriedade responsável pelo armazenamento da quantidade de porões que a aeronave tem.
        /// </summary>
        private int QtdPoroes
        {
            get
            {
                if (ViewState["QtdPoroes"] == null)
                {
                    // Counts the aircraft's holds from flags 1 to 4. A flag counts when it has a
                    // value whose text upper-cases to "S", so "s" counts as well. For flags S, S,
                    // N and null the count is 2. On the first load VerificarExibicaoPoroes
                    // normally stores the count before anything reads this property.
                    sig_aeronave objSigAeronave = objCombinadaBL.SelectAeronave(this.SeqVooDia, this.SeqTrecho);

                    // Verificando a quantidade de porões da aeronave do trecho.
                    bool blnPorao1 = (objSigAeronave.flgporao1.HasValue && objSigAeronave.flgporao1.Value.ToString().ToUpper().Equals("S")) ? true : false;
                    bool blnPorao2 = (objSigAeronave.flgporao2.HasValue && objSigAeronave.flgporao2.Value.ToString().ToUpper().Equals("S")) ? true : false;
                    bool blnPorao3 = (objSigAeronave.flgporao3.HasValue && objSigAeronave.flgporao3.Value.ToString().ToUpper().Equals("S")) ? true : false;
                    bool blnPorao4 = (objSigAeronave.flgporao4.HasValue && objSigAeronave.flgporao4.Value.ToString().ToUpper().Equals("S")) ? true : false;
                    bool blnPorao5 = (objSigAeronave.flgporao5.HasValue) ? objSigAeronave.flgporao5.Value.ToString().ToUpper().Equals("S") : false;
                    bool blnPorao6 = (objSigAeronave.flgporao6.HasValue) ? objSigAeronave.flgporao6.Value.ToString().ToUpper().Equals("S") : false;

                    int intQtdPoroes = 0;
                    intQtdPoroes += blnPorao1 ? 1 : 0;
                    intQtdPoroes += blnPorao2 ? 1 : 0;
                    intQtdPoroes += blnPorao3 ? 1 : 0;
                    intQtdPoroes += blnPorao4 ? 1 : 0;

                    ViewState["QtdPoroes"] = intQtdPoroes;
                }

                return Convert.ToInt32(ViewState["QtdPoroes"]);
            }
            // VerificarExibicaoPoroes writes its own count here, so the getter does not need to
            // query again.
            set { ViewState["QtdPoroes"] = value; }
        }

        /// <summary>
        /// Pripriedade que indica se os dados foram importados pelo RWImport.
        /// </summary>
        private bool BlnDadosImportadosPeloRWImport
        {
            get
            {
                // Asks once whether this leg's data was imported by RWImport and caches the
                // answer. VerificarImportacaoDados uses it to lock inputs.
                if (ViewState["BlnDadosImportadosPeloRWImport"] == null)
                    ViewState["BlnDadosImportadosPeloRWImport"] = objCombinadaBL.DadosImportadosPeloRWImport(this.SeqVooDia, this.SeqTrecho);

                return Convert.ToBoolean(ViewState["BlnDadosImportadosPeloRWImport"]);
            }
        }

        /// <summary>
        /// Modo que chama os métodos de carga de inicialização da tela.
        /// Chama os métodos de CarregarTituloPagina() e CarregaGridTransito() quando não é Postback (Carrega da página).
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup that runs only once, because controls and view state carry the results across
            // postbacks. The header groups must match the grid's column layout: columns 0 and 1
            // stand alone, 2 to 6 are passengers, 7 and 8 are baggage, and 9 and 10 are cargo.
            // These are the same indexes that RowDataBound fills.
            if (!IsPostBack)
            {
                info.AddMergedColumns(new int[] { 2, 3, 4, 5, 6 }, "Passageiros");
                info.AddMergedColumns(new int[] { 7, 8 }, "Bagagem");
                info.AddMergedColumns(new int[] { 9, 10 }, "Carga");

                // VerificarExibicaoPoroes must run before AdicionarAtributos, which reads
                // QtdPoroes to decide whether to attach CalculaPorao. ZerarCampos(false) then
                // leaves the form in new-record mode, with the dropdown enabled and Cancel and
                // Delete hidden.
                this.CarregarTituloPagina();
                this.CarregarDdlAeropDestino();
                this.VerificarExibicaoPoroes();
                this.VerificarImportacaoDados();
                this.CarregaGridTransito();
                this.ZerarCampos(false);
                this.AdicionarAtributos();
            }

            // Runs on every request because a script block registered on one request is not
            // emitted on the next. The functions are also built from the current ClientIDs.
            this.InserirFuncoesJavaScript();
        }

        /// <summary>
        /// Métodos chamados durante a inicialização da página.
        /// Aqui, o controle de seção de passageiro da transição é carregado.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // The sector tabs are added in code, so they must be rebuilt on every request,
            // postbacks included, with the same IDs. They have to exist before view state and
            // posted values are loaded into them. The first sector goes into tpSecaoPax1 from the
            // markup, and the loop adds tabs 2..QtdSecaoPax.
            OBVARIX.Web.Controles.SecaoPaxTransito objSecaoPax = (OBVARIX.Web.Controles.SecaoPaxTransito)LoadControl("~/Controles/SecaoPaxTransito.ascx");
            objSecaoPax.ID = "secaoPaxTransito";
            objSecaoPax.NumSecao = 1;
            this.tpSecaoPax1.Controls.Add(objSecaoPax);

            for (int i = 2; i <= this.QtdSecaoPax; i++)
            {
                // Adicionando uma nova aba para a próxima seção de passageiro.
                TabPanel tpNew = new TabPanel();
                // Labels the tabs by letter: 64 + i gives 'B' for i = 2 and 'C' for i = 3.
                tpNew.HeaderText = "Setor " + Convert.ToChar(64 + i);
                // Other methods search for this ID pattern. Each tab's control keeps the ID
                // secaoPaxTransito and is always looked up through its own tab.
                tpNew.ID = "tpSecaoPax" + i.ToString();

                // Adicionando o contorle de seção de passageiros no novo Tab Panel.
                objSecaoPax = (OBVARIX.Web.Controles.SecaoPaxTransito)LoadControl("~/Controles/SecaoPaxTransito.ascx");
                objSecaoPax.ID = "secaoPaxTransito";
                // NumSecao tells the control which section it shows. The section number saved with
                // the data is set separately in btnGravar_Click from its loop index.
                objSecaoPax.NumSecao = i;
                tpNew.Controls.Add(objSecaoPax);

                // Adicionando o TabPanel no Tab Container.
                tcPax.Tabs.Add(tpNew);
            }
        }

        protected void gvTransito_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Renderizando o cabeçalho da GridView
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Hands the rendering of the header row's children to RenderHeader, which draws
                // the two-row grouped header from info.
                e.Row.SetRenderMethodDelegate(this.RenderHeader);
            }
        }

        protected void gvTransito_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Fills the visible cells of each data row from fields of the bound item, converted
            // with Convert.ToInt32. Header and footer rows are left alone.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                int intNumeroVoo = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "NUMERO_VOO"));
                int intPaxPag = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_ECONOMICA"));
                int intPaxGratis = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_GRATIS"));
                int intPaxCHD = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_CHD"));
                int intPaxINF = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_INF"));
                int intBagLivre = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "BAG_LIVRE"));
                int intBagExecesso = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "BAG_EXCESSO"));
                int intCargaPaga = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "CARGA_PAGA"));
                int intCargaGratis = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "CARGA_GRATIS"));

                // The passenger total shown in column 5 is PAX_ECONOMICA itself, and the paying
                // count in column 2 subtracts PAX_CHD from it. For example, 120 and 5 show 115 in
                // column 2, 5 in column 3 and 120 in column 5.
                int intTotalPax = intPaxPag;
                int intTotalPaxPag = intTotalPax - intPaxCHD;
                int intTotalPaxGratis = intPaxGratis;

                // A flight number of 0 is shown as an empty cell.
                e.Row.Cells[1].Text = (intNumeroVoo == 0 ? string.Empty : intNumeroVoo.ToString());
                e.Row.Cells[2].Text = intTotalPaxPag.ToString();
                e.Row.Cells[3].Text = intPaxCHD.ToString();
                e.Row.Cells[4].Text = intPaxINF.ToString();
                e.Row.Cells[5].Text = intTotalPax.ToString();
                e.Row.Cells[6].Text = intTotalPaxGratis.ToString();
                e.Row.Cells[7].Text = intBagLivre.ToString();
                e.Row.Cells[8].Text = intBagExecesso.ToString();
                e.Row.Cells[9].Text = intCargaPaga.ToString();
                e.Row.Cells[10].Text = intCargaGratis.ToString();
            }
        }

        protected void gvTransito_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is parsed as the row index before the command name is checked. Every
            // command raised by the grid must therefore carry an integer index that is valid for
            // DataKeys.
            int intRowIndex = int.Parse(e.CommandArgument.ToString());
            // The destination airport and flight number come from the row's data keys, and
            // together they identify the chosen connection.
            int intSeqAeropDest = Convert.ToInt32(this.gvTransito.DataKeys[intRowIndex].Values["SEQ_AEROP_DESTINO"]);
            int intNumeroVoo = Convert.ToInt32(this.gvTransito.DataKeys[intRowIndex].Values["NUMERO_VOO"]);

            // Carrega o registro para edição ou exclusão.
            if (e.CommandName.ToUpper().Equals(("DESTINO")))
                this.CarregarTransitoSelecionado(intSeqAeropDest, intNumeroVoo);
        }

        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            // Returns the form to new-record mode: it clears every field, re-enables the
            // destination dropdown and hides Cancel and Delete.
            this.ZerarCampos(false);
        }

        protected void btnGravar_Click(object sender, EventArgs e)
        {
            // Lista de erros para retornar.
            List<string> erros = new List<string>();

            // Collects every validation message before stopping, so the user sees all problems in
            // one alert. Messages can come from this page, from the sector controls or from
            // GravarTransitoSecoes, and nothing is saved while any message is present.
            List<sig_diariotrechocombtransecao> listaTransitoSecoes = new List<sig_diariotrechocombtransecao>();

            // In new-record mode the dropdown is enabled, and index 0 is the blank item inserted
            // by CarregarDdlAeropDestino, so only an index above 0 counts as a choice. In edit
            // mode the dropdown is disabled and the key stored by CarregarTransitoSelecionado is
            // used instead.
            int intSeqAeropDest = -1;
            if (this.ddlAeropDestino.Enabled)
            {
                if (this.ddlAeropDestino.SelectedIndex > 0)
                    intSeqAeropDest = Convert.ToInt32(this.ddlAeropDestino.SelectedValue);
                else
                    erros.Add("Selecione um aeroporto no campo Aerop. Dest, por favor!");
            }
            else
                intSeqAeropDest = this.SeqAeropDest;

            // Verificando se o usuário preencheu corretamente os campos
            int intVoo;
            // Adds a message when the flight box is blank or not an integer. intVoo is then 0, but
            // the message stops the save before the value is used.
            this.VerificarPreenchimentoCampo(this.txtVoo, "voo", out intVoo, ref erros);

            // 1 - Preenchendo dados do PAX
            for (int i = 1; i <= this.QtdSecaoPax; i++)
            {
                // Each sector control validates its own fields into erros and returns its data.
                // When it returns null, that section is left out of the list. The page then stamps
                // the keys and the section number onto the data, taken from this loop.
                sig_diariotrechocombtransecao objPBL = (this.tcPax.FindControl("tpSecaoPax" + i.ToString()).FindControl("secaoPaxTransito") as Controles.SecaoPaxTransito).GetDadosSecao(ref erros);

                if (objPBL != null)
                {
                    objPBL.secao = i;
                    objPBL.seqvoodia = this.SeqVooDia;
                    objPBL.seqtrecho = this.SeqTrecho;
                    objPBL.seqcombinada = this.SeqCombinada;
                    objPBL.seqaeropdest = intSeqAeropDest;
                    objPBL.nrvoo = intVoo;

                    listaTransitoSecoes.Add(objPBL);
                }
            }

            // 2- Preenchendo dados de Bagagem e Carga
            sig_diariotrechocombtran objPB = new sig_diariotrechocombtran();
            objPB.seqvoodia = SeqVooDia;
            objPB.seqtrecho = SeqTrecho;
            objPB.seqcombinada = SeqCombinada;
            objPB.seqaeropdest = intSeqAeropDest;
            objPB.nrvoo = intVoo;
            // Sum of the weight boxes that parse as integers; blank or non-integer boxes are
            // stored as 0 and add nothing. For example, 100 + 20 + 300 + blank gives 420. The hold
            // weights are checked against this sum below.
            int intSomaPesoBagagemCarga = 0;

            int intValor;
            if (int.TryParse(this.txtBagLivrePeso.Text.Trim(), out intValor))
            {
                objPB.baglivre = intValor;
                intSomaPesoBagagemCarga += intValor;
            }
            else
                objPB.baglivre = decimal.Zero;

            if (int.TryParse(this.txtBagExcessoPeso.Text.Trim(), out intValor))
            {
                objPB.bagexcesso = intValor;
                intSomaPesoBagagemCarga += intValor;
            }
            else
                objPB.bagexcesso = decimal.Zero;

            if (int.TryParse(this.txtCargaPagaPeso.Text.Trim(), out intValor))
            {
                objPB.cargapaga = intValor;
                intSomaPesoBagagemCarga += intValor;
            }
            else
                objPB.cargapaga = decimal.Zero;

            if (int.TryParse(this.txtCargaGratisPeso.Text.Trim(), out intValor))
            {
                objPB.cargagratis = intValor;
                intSomaPesoBagagemCarga += intValor;
            }
            else
                objPB.cargagratis = decimal.Zero;

            // The holds start at 0, so holds the aircraft lacks are saved as 0. When pnlPorao is
            // hidden because the count is 0, every hold is saved as 0.
            objPB.porao1 = decimal.Zero;
            objPB.porao2 = decimal.Zero;
            objPB.porao3 = decimal.Zero;
            objPB.porao4 = decimal.Zero;
            int intSomaPoroes = 0;

            if (this.pnlPorao.Visible)
            {
                // With a single hold, VerificarExibicaoPoroes disables that hold's box, so its
                // contents are not read. The whole baggage and cargo sum goes to the first visible
                // hold box in the order 1 to 4, the same order CalculaPorao uses on the client.
                // For example, with only hold 3 visible and a sum of 420, porao3 becomes 420.
                if (1 == this.QtdPoroes)
                {
                    if (this.txtPorao1.Visible)
                        objPB.porao1 = intSomaPesoBagagemCarga;
                    else if (this.txtPorao2.Visible)
                        objPB.porao2 = intSomaPesoBagagemCarga;
                    else if (this.txtPorao3.Visible)
                        objPB.porao3 = intSomaPesoBagagemCarga;
                    else if (this.txtPorao4.Visible)
                        objPB.porao4 = intSomaPesoBagagemCarga;
                }
                else
                {
                    // With two or more holds, each visible box is read and blank or non-integer
                    // boxes count 0. The holds must add up to the weight sum: 200 and 220 against
                    // 420 pass, while 200 and 200 give 400 and add the error message.
                    if (this.txtPorao1.Visible)
                    {
                        if (int.TryParse(this.txtPorao1.Text.Trim(), out intValor))
                        {
                            objPB.porao1 = intValor;
                            intSomaPoroes += intValor;
                        }
                    }

                    if (this.txtPorao2.Visible)
                    {
                        if (int.TryParse(this.txtPorao2.Text.Trim(), out intValor))
                        {
                            objPB.porao2 = intValor;
                            intSomaPoroes += intValor;
                        }
                    }

                    if (this.txtPorao3.Visible)
                    {
                        if (int.TryParse(this.txtPorao3.Text.Trim(), out intValor))
                        {
                            objPB.porao3 = intValor;
                            intSomaPoroes += intValor;
                        }
                    }

                    if (this.txtPorao4.Visible)
                    {
                        if (int.TryParse(this.txtPorao4.Text.Trim(), out intValor))
                        {
                            objPB.porao4 = intValor;
                            intSomaPoroes += intValor;
                        }
                    }

                    // Verificando se a soma dos pesos (bagagem e carga) é igual a soma da seção do porões.
                    if (intSomaPesoBagagemCarga != intSomaPoroes)
                        erros.Add("O somatório do peso dos porões deve ser igual ao total dos pesos de bagagens e carga!");
                }
            }

            // Criando objeto de resultado.
            if (erros.Count > 0)
            {
                // Mostrando a mensagem de erro para o usuário.
                this.MostraMensagemErro(erros);
                // Returns before the volumes are read and before anything is written. The form
                // keeps what the user typed.
                return;
            }

            // Volumes are optional. Blank or non-integer entries are stored as 0, and the volumes
            // take part in no check.
            if (int.TryParse(this.txtBagLivreVol.Text.Trim(), out intValor))
                objPB.baglivrevol = intValor;
            else
                objPB.baglivrevol = decimal.Zero;

            if (int.TryParse(this.txtBagExcessoVol.Text.Trim(), out intValor))
                objPB.bagexcessovol = intValor;
            else
                objPB.bagexcessovol = decimal.Zero;

            if (int.TryParse(this.txtCargaPagaVol.Text.Trim(), out intValor))
                objPB.cargapagavol = intValor;
            else
                objPB.cargapagavol = decimal.Zero;

            if (int.TryParse(this.txtCargaGratisVol.Text.Trim(), out intValor))
                objPB.cargagratisvol = intValor;
            else
                objPB.cargagratisvol = decimal.Zero;

            // Pegando o usuário logado no sistema.
            Convert.ToInt32(Session["member"]);

            // Gravando a lista de transitos no banco de dados.
            this.objTransitoBL.GravarTransitoSecoes(listaTransitoSecoes, objPB, ref erros);

            // Exibindo a mensagem para o usuário.
            if (erros.Count > 0)
            {
                // GravarTransitoSecoes reports failures by adding to erros. In that case the grid
                // and the fields are left unchanged.
                this.MostraMensagemErro(erros);
                return;
            }

            // Atualizando a grid.
            this.CarregaGridTransito();

            // Zerando os campos.
            this.ZerarCampos(false);

            // Mostrando mensagem de sucesso para o usuário.
            this.MostraMensagem("Operação realizada com sucesso.");
        }

        protected void btnExcluir_Click(object sender, EventArgs e)
        {
            // Deletes the connection picked in the grid, identified by the page keys plus the
            // SeqAeropDest and NumeroVoo stored by CarregarTransitoSelecionado. The button is
            // shown only in edit mode, and the onclick from AdicionarAtributos asks for
            // confirmation first.
            sig_diariotrechocombtran objTransito = new sig_diariotrechocombtran();
            objTransito.seqvoodia = this.SeqVooDia;
            objTransito.seqtrecho = this.SeqTrecho;
            objTransito.seqcombinada = this.SeqCombinada;
            objTransito.seqaeropdest = this.SeqAeropDest;
            objTransito.nrvoo = this.NumeroVoo;

            objTransitoBL.Excluir(objTransito);

            // Refreshes the grid and returns the form to new-record mode after the delete.
            this.CarregaGridTransito();

            this.ZerarCampos(false);

            this.MostraMensagem("Operação realizada com sucesso.");
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Navigates back, passing SeqVooDia and SeqTrecho as the seqvoodia and seqtrecho
            // parameters.
            Response.Redirect("CombinadaAeropSec.aspx?seqvoodia=" + this.SeqVooDia.ToString() + "&seqtrecho=" + this.SeqTrecho.ToString());
        }

        /// <summary>
        /// Método responsável por carregar o título da página.
        /// </summary>
        private void CarregarTituloPagina()
        {
            // Builds the title from the codiata of the airport held in session and of the
            // connection airport for these keys, giving a text like "Conexão (AAA -> BBB)" written
            // as HTML into the label.
            int intSeqAeroporto = Convert.ToInt32(Session["seqaeroporto"]);
            sig_aeroporto objSigAeroporto = this.objCombinadaBL.SelectAeroporto(intSeqAeroporto);
            sig_aeroporto objAeropDest = this.objTransitoBL.SelectAeroportoConexao(this.SeqVooDia, this.SeqTrecho, this.SeqCombinada);

            this.lblTituloPagina.Text = "<font size='5'><b>Conexão (" + objSigAeroporto.codiata + " -> " + objAeropDest.codiata + ")</b></font>";
        }

        /// <summary>
        /// Método responsável por carregar os aeroportos de destino.
        /// </summary>
        private void CarregarDdlAeropDestino()
        {
            // Binds every airport, showing codiata as the text and posting seqaeroporto as the
            // value.
            List<sig_aeroporto> lstAeroporto = this.objTransitoBL.SelectAeroportoAll();

            this.ddlAeropDestino.DataTextField = "codiata";
            this.ddlAeropDestino.DataValueField = "seqaeroporto";
            this.ddlAeropDestino.DataSource = lstAeroporto;
            this.ddlAeropDestino.DataBind();

            // The blank first item is the "nothing chosen" state. btnGravar_Click treats
            // SelectedIndex 0 as missing, and ClearSelection in ZerarCampos returns the list to
            // this item.
            this.ddlAeropDestino.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// Método responsável por carregar a grid de conexões.
        /// </summary>
        private void CarregaGridTransito()
        {
            // Reloads the grid for the current keys. RowCreated hooks up the grouped header, and
            // RowDataBound formats each row.
            this.gvTransito.DataSource = this.objTransitoBL.SelectTransito(this.SeqVooDia, this.SeqTrecho, this.SeqCombinada); ;
            this.gvTransito.DataBind();
        }

        /// <summary>
        /// Método responsável por carregar o transito selecionado na grid.
        /// </summary>
        private void CarregarTransitoSelecionado(int seqAeropDest, int numeroVoo)
        {
            // The keys are stored before the form is filled, so on the next postback
            // btnGravar_Click, with the dropdown disabled, and btnExcluir_Click act on this
            // record.
            this.SeqAeropDest = seqAeropDest;
            this.NumeroVoo = numeroVoo;

            // Zerando os campos.
            this.ZerarCampos(true);

            // ZerarCampos(true) has already cleared every field, disabled the dropdown and shown
            // Cancel and Delete, and the loaded values are then written back. A value of 0, or a
            // missing optional value, appears as an empty box, so saving again stores 0 for it.
            sig_diariotrechocombtran objSigTransito = this.objTransitoBL.SelectTransito(this.SeqVooDia, this.SeqTrecho, this.SeqCombinada, seqAeropDest, numeroVoo);
            this.ddlAeropDestino.SelectedValue = objSigTransito.seqaeropdest.ToString();
            this.txtVoo.Text = objSigTransito.nrvoo.ToString();
            this.txtBagLivrePeso.Text = (objSigTransito.baglivre != decimal.Zero) ? objSigTransito.baglivre.ToString() : string.Empty;
            this.txtBagExcessoPeso.Text = (objSigTransito.bagexcesso != decimal.Zero) ? objSigTransito.bagexcesso.ToString() : string.Empty;
            this.txtBagLivreVol.Text = (objSigTransito.baglivrevol.HasValue && objSigTransito.baglivrevol.Value != decimal.Zero) ? objSigTransito.baglivrevol.Value.ToString() : string.Empty;
            this.txtBagExcessoVol.Text = (objSigTransito.bagexcessovol.HasValue && objSigTransito.bagexcessovol.Value != decimal.Zero) ? objSigTransito.bagexcessovol.Value.ToString() : string.Empty;
            this.txtCargaPagaPeso.Text = (objSigTransito.cargapaga != decimal.Zero) ? objSigTransito.cargapaga.ToString() : string.Empty;
            this.txtCargaGratisPeso.Text = (objSigTransito.cargagratis != decimal.Zero) ? objSigTransito.cargagratis.ToString() : string.Empty;
            this.txtCargaPagaVol.Text = (objSigTransito.cargapagavol.HasValue && objSigTransito.cargapagavol.Value != decimal.Zero) ? objSigTransito.cargapagavol.Value.ToString() : string.Empty;
            this.txtCargaGratisVol.Text = (objSigTransito.cargagratisvol.HasValue && objSigTransito.cargagratisvol.Value != decimal.Zero) ? objSigTransito.cargagratisvol.Value.ToString() : string.Empty;
            this.txtPorao1.Text = (objSigTransito.porao1.HasValue && objSigTransito.porao1.Value != decimal.Zero) ? objSigTransito.porao1.Value.ToString() : string.Empty;
            this.txtPorao2.Text = (objSigTransito.porao2.HasValue && objSigTransito.porao2.Value != decimal.Zero) ? objSigTransito.porao2.Value.ToString() : string.Empty;
            this.txtPorao3.Text = (objSigTransito.porao3.HasValue && objSigTransito.porao3.Value != decimal.Zero) ? objSigTransito.porao3.Value.ToString() : string.Empty;
            this.txtPorao4.Text = (objSigTransito.porao4.HasValue && objSigTransito.porao4.Value != decimal.Zero) ? objSigTransito.porao4.Value.ToString() : string.Empty;

            // Fills each sector control from the saved section rows. A row whose section number
            // has no tab, such as section 3 when only two tabs exist, is ignored.
            foreach (sig_diariotrechocombtransecao objTransitoSecao in objTransitoBL.SelectTransitoSecoes(this.SeqVooDia, this.SeqTrecho, this.SeqCombinada, seqAeropDest, numeroVoo))
            {
                int intSecao = Convert.ToInt32(objTransitoSecao.secao);
                TabPanel tpSecaoPax = (this.tcPax.FindControl("tpSecaoPax" + intSecao.ToString()) as TabPanel);

                if (tpSecaoPax != null)
                {
                    (tpSecaoPax.FindControl("secaoPaxTransito") as Controles.SecaoPaxTransito).CarregarSecao(objTransitoSecao);
                }
            }
        }

        /// <summary>
        /// Método responsável por habilitar ou desabilitar os componentes de grid de Bagagem de acordo com a importação do Rwimport.
        /// </summary>
        private void VerificarImportacaoDados()
        {
            // When the data came from RWImport, the free and excess baggage weights and volumes
            // are locked, along with every passenger sector. The cargo and hold boxes stay
            // editable. This runs only on the first load, and the controls keep their Enabled
            // state across postbacks.
            if (this.BlnDadosImportadosPeloRWImport)
            {
                this.txtBagLivrePeso.Enabled = false;
                this.txtBagLivreVol.Enabled = false;
                this.txtBagExcessoPeso.Enabled = false;
                this.txtBagExcessoVol.Enabled = false;

                for (int i = 1; i <= this.QtdSecaoPax; i++)
                {
                    (this.tcPax.FindControl("tpSecaoPax" + i.ToString()).FindControl("secaoPaxTransito") as Controles.SecaoPaxTransito).DesabilitarCampos();
                }
            }
        }

        /// <summary>
        /// Método responsável por verificar a quantidade de porões da aeronave e
        /// definir a exibição dos componentes de acordo com a quantidade encontrada.
        /// </summary>
        private void VerificarExibicaoPoroes()
        {
            // Reads the same flags 1 to 4 as QtdPoroes, but through TransitoBL. It stores the
            // count in QtdPoroes and shapes the hold panel from it.
            sig_aeronave objSigAeronave = this.objTransitoBL.SelectAeronave(this.SeqVooDia, this.SeqTrecho);

            // Verificando a quantidade de porões da aeronave do trecho.
            bool blnPorao1 = (objSigAeronave.flgporao1.HasValue && objSigAeronave.flgporao1.Value.ToString().ToUpper().Equals("S")) ? true : false;
            bool blnPorao2 = (objSigAeronave.flgporao2.HasValue && objSigAeronave.flgporao2.Value.ToString().ToUpper().Equals("S")) ? true : false;
            bool blnPorao3 = (objSigAeronave.flgporao3.HasValue && objSigAeronave.flgporao3.Value.ToString().ToUpper().Equals("S")) ? true : false;
            bool blnPorao4 = (objSigAeronave.flgporao4.HasValue && objSigAeronave.flgporao4.Value.ToString().ToUpper().Equals("S")) ? true : false;
            bool blnPorao5 = (objSigAeronave.flgporao5.HasValue) ? (objSigAeronave.flgporao5.Value.ToString().ToUpper().Equals("S")) : false;
            bool blnPorao6 = (objSigAeronave.flgporao6.HasValue) ? (objSigAeronave.flgporao6.Value.ToString().ToUpper().Equals("S")) : false;

            int intQtdPoroes = 0;
            intQtdPoroes += blnPorao1 ? 1 : 0;
            intQtdPoroes += blnPorao2 ? 1 : 0;
            intQtdPoroes += blnPorao3 ? 1 : 0;
            intQtdPoroes += blnPorao4 ? 1 : 0;

            this.QtdPoroes = intQtdPoroes;

            // The hold boxes and the custom validator are enabled only with two or more holds,
            // when the user splits the weight and the sums must match. With one hold, the box is
            // shown but disabled and is filled by CalculaPorao on the client and by
            // btnGravar_Click on the server. With no holds, the panel is hidden.
            this.custValBagLivrePeso.Enabled = intQtdPoroes > 1;

            this.pnlPorao.Visible = (intQtdPoroes > 0);

            // Each hold's label and box are visible only when that hold's flag is set. Hidden
            // boxes are not rendered at all, which lets the client functions find them missing and
            // skip them or count them as 0.
            this.lblPorao1.Visible = blnPorao1;
            this.txtPorao1.Visible = blnPorao1;
            this.txtPorao1.Enabled = (intQtdPoroes > 1);

            this.lblPorao2.Visible = blnPorao2;
            this.txtPorao2.Visible = blnPorao2;
            this.txtPorao2.Enabled = (intQtdPoroes > 1);

            this.lblPorao3.Visible = blnPorao3;
            this.txtPorao3.Visible = blnPorao3;
            this.txtPorao3.Enabled = (intQtdPoroes > 1);

            this.lblPorao4.Visible = blnPorao4;
            this.txtPorao4.Visible = blnPorao4;
            this.txtPorao4.Enabled = (intQtdPoroes > 1);
        }

        /// <summary>
        /// Método responsável por limpar as seções de passageiros na tela.
        /// </summary>
        private void LimparSecoesPax()
        {
            // 1- Limpando as seções de passageiros:
            for (int i = 1; i <= this.QtdSecaoPax; i++)
            {
                (this.tcPax.FindControl("tpSecaoPax" + i.ToString()).FindControl("secaoPaxTransito") as Controles.SecaoPaxTransito).LimparSecaoPaxTransito();
            }

            // Returns the tab strip to the first sector after every sector control has been
            // cleared.
            this.tcPax.ActiveTabIndex = 0;
        }

        /// <summary>
        /// Método responsável por apagar/limpar as caixas de texto de um container e todos os seus containers filhos.
        /// </summary>
        private void LimparCaixasDeTexto(Control controle)
        {
            // Walks the control tree depth-first and blanks every TextBox. Containers are searched
            // recursively, and other control types, such as the dropdown, are left as they are.
            foreach (Control objChildControl in controle.Controls)
            {
                // Verificando se é um controle de caixa de texto.
                if (objChildControl is TextBox)
                    (objChildControl as TextBox).Text = string.Empty;
                else if (objChildControl.HasControls())
                    this.LimparCaixasDeTexto(objChildControl);
            }
        }

        /// <summary>
        /// Método responsável por zerar os campos da página.
        /// </summary>
        private void ZerarCampos(bool exibirCampos)
        {
            // Limpando as seções de passageiros:
            this.LimparSecoesPax();

            // 2- Limpando as caixas de texto da Bagagem:
            this.LimparCaixasDeTexto(this.pnlBagagem);

            // 3- Limpando as caixas de texto da Carga:
            this.LimparCaixasDeTexto(this.pnlCarga);

            // 4- Limpando as caixas de texto do Porao:
            this.LimparCaixasDeTexto(this.pnlPorao);

            // 4 - Outros campos:
            this.ddlAeropDestino.ClearSelection();
            // exibirCampos true is edit mode: the destination is fixed and Cancel and Delete
            // appear. false is new-record mode: the destination can be chosen and those buttons
            // are hidden.
            this.ddlAeropDestino.Enabled = !exibirCampos;
            this.txtVoo.Text = string.Empty;

            // Mostrar/Ocultar os botões
            this.btnCancelar.Visible = exibirCampos;
            this.btnExcluir.Visible = exibirCampos;
        }

        /// <summary>
        /// Método responsável por exibir uma mensagem para o usuário.
        /// </summary>
        private void MostraMensagem(string mensagem)
        {
            // Shows the message as a browser alert when the page loads. Single quotes are prefixed
            // with a backslash so the text stays inside the JavaScript string literal; for
            // example, it's becomes it\'s.
            StringBuilder sbMensagem = new StringBuilder();
            sbMensagem.Append("alert('");

            // Mensagem escolhida.
            sbMensagem.Append(mensagem.Replace("'", "\\'"));

            sbMensagem.Append("');");

            // Registrations with the same type and the key "Mensagem" are emitted only once per
            // request, so a second message in the same request is dropped. The error alert uses a
            // different key.
            this.ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sbMensagem.ToString(), true);
        }

        /// <summary>
        /// Método responsável por exibir uma mensagem de Erro para o usuário.
        /// </summary>
        private void MostraMensagemErro(List<string> erros)
        {
            // Joins all errors into one alert, one per line. The two characters backslash and n
            // are written between items, and JavaScript reads them as a newline, so the list A, B
            // becomes alert('A\nB');.
            StringBuilder sbMensagem = new StringBuilder();
            sbMensagem.Append("alert('");

            // Mostrando os erros.
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                    sbMensagem.Append("\\n");

                sbMensagem.Append(erros[i].Replace("'", "\\'"));
            }

            sbMensagem.Append("');");

            this.ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sbMensagem.ToString(), true);
        }

        /// <summary>
        /// Método responsável por verificar o preenchimento de um campo no form da página.
        /// </summary>
        private bool VerificarPreenchimentoCampo(TextBox campo, string nomeCampo, out int intTmp, ref List<string> erros)
        {
            // intTmp stays 0 unless parsing succeeds, and the text is trimmed first. For example,
            // "  " gives the empty-field message, "12a" gives the integer message, and " 42 "
            // yields 42 and true. On either failure, the box gets focus.
            intTmp = 0;

            if (string.IsNullOrEmpty(campo.Text.Trim()))
            {
                erros.Add("Preencha o campo " + nomeCampo + ", por favor!");
                campo.Focus();
                return false;
            }
            else if (!int.TryParse(campo.Text.Trim(), out intTmp))
            {
                erros.Add("Preencha o campo " + nomeCampo + " com um número inteiro, por favor!");
                campo.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Método responsável por adicionar atributos de HTML e CSS nos componentes da página.
        /// </summary>
        private void AdicionarAtributos()
        {
            // Returning the confirm result cancels the delete postback when the user declines.
            // Attributes are kept in the controls' view state, so adding them only on the first
            // load carries them through postbacks.
            this.btnExcluir.Attributes.Add("onclick", "return confirm('Deseja excluir esse registro?');");

            // With exactly one hold, each weight box refreshes the hold box whenever it changes,
            // by calling CalculaPorao from InserirFuncoesJavaScript.
            if (this.QtdPoroes == 1)
            {
                this.txtBagLivrePeso.Attributes.Add("onchange", "CalculaPorao();");
                this.txtBagExcessoPeso.Attributes.Add("onchange", "CalculaPorao();");
                this.txtCargaPagaPeso.Attributes.Add("onchange", "CalculaPorao();");
                this.txtCargaGratisPeso.Attributes.Add("onchange", "CalculaPorao();");
            }
        }

        /// <summary>
        /// Método responsável por adicionar funções JavaScript na página.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            // Builds two client functions around the controls' current ClientIDs.
            // VerificarPesoBagCargaPoroes has the (source, args) shape of a custom-validator
            // function and sets arg.IsValid when the four weights equal the four holds.
            // CalculaPorao writes the weight sum into the first hold box present in the page.
            StringBuilder sbCodigo = new StringBuilder();
            sbCodigo.Append("function VerificarPesoBagCargaPoroes(value, arg)" + Environment.NewLine);
            sbCodigo.Append("{" + Environment.NewLine);
            sbCodigo.Append("\tvar intBagLivrePeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtBagLivrePeso = document.getElementById('").Append(this.txtBagLivrePeso.ClientID).Append("');").Append(Environment.NewLine);
            // A box counts only when it exists, is not blank after trimming, and isNaN says it is
            // numeric. isNaN('') is false, hence the separate blank test. parseInt then truncates,
            // so "12.5" counts as 12.
            sbCodigo.Append("\tif ((txtBagLivrePeso != null) && !isNaN(txtBagLivrePeso.value) && txtBagLivrePeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintBagLivrePeso = parseInt(txtBagLivrePeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intBagExcessoPeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtBagExcessoPeso = document.getElementById('").Append(this.txtBagExcessoPeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtBagExcessoPeso != null) && !isNaN(txtBagExcessoPeso.value) && txtBagExcessoPeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintBagExcessoPeso = parseInt(txtBagExcessoPeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intCargaPagaPeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtCargaPagaPeso = document.getElementById('").Append(this.txtCargaPagaPeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtCargaPagaPeso != null) && !isNaN(txtCargaPagaPeso.value) && txtCargaPagaPeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintCargaPagaPeso = parseInt(txtCargaPagaPeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intCargaGratisPeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtCargaGratisPeso = document.getElementById('").Append(this.txtCargaGratisPeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtCargaGratisPeso != null) && !isNaN(txtCargaGratisPeso.value) && txtCargaGratisPeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintCargaGratisPeso = parseInt(txtCargaGratisPeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            // Hold boxes that are not rendered, because the aircraft lacks that hold, make
            // getElementById return null and count as 0.
            sbCodigo.Append("\tvar intPorao1 = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao1 = document.getElementById('").Append(this.txtPorao1.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtPorao1 != null) && !isNaN(txtPorao1.value) && txtPorao1.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintPorao1 = parseInt(txtPorao1.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intPorao2 = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao2 = document.getElementById('").Append(this.txtPorao2.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtPorao2 != null) && !isNaN(txtPorao2.value) && txtPorao2.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintPorao2 = parseInt(txtPorao2.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intPorao3 = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao3 = document.getElementById('").Append(this.txtPorao3.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtPorao3 != null) && !isNaN(txtPorao3.value) && txtPorao3.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintPorao3 = parseInt(txtPorao3.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intPorao4 = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao4 = document.getElementById('").Append(this.txtPorao4.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtPorao4 != null) && !isNaN(txtPorao4.value) && txtPorao4.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintPorao4 = parseInt(txtPorao4.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intSomaPesoBagagemCarga = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tintSomaPesoBagagemCarga = parseInt(intBagLivrePeso, 10) + parseInt(intBagExcessoPeso, 10) + parseInt(intCargaPagaPeso, 10) + parseInt(intCargaGratisPeso, 10);").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intSomaPoroes = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tintSomaPoroes = parseInt(intPorao1, 10) + parseInt(intPorao2, 10) + parseInt(intPorao3, 10) + parseInt(intPorao4, 10);").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            // For example, weights 100, 20, 300 and 0 with holds 200 and 220 give 420 == 420, and
            // the field is valid. Holds 200 and 200 make it invalid.
            sbCodigo.Append("\targ.IsValid = (parseInt(intSomaPesoBagagemCarga, 10) == parseInt(intSomaPoroes, 10));").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("}" + Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("function CalculaPorao()" + Environment.NewLine);
            sbCodigo.Append("{" + Environment.NewLine);
            sbCodigo.Append("\tvar intBagLivrePeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtBagLivrePeso = document.getElementById('").Append(this.txtBagLivrePeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtBagLivrePeso != null) && !isNaN(txtBagLivrePeso.value) && txtBagLivrePeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintBagLivrePeso = parseInt(txtBagLivrePeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intBagExcessoPeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtBagExcessoPeso = document.getElementById('").Append(this.txtBagExcessoPeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtBagExcessoPeso != null) && !isNaN(txtBagExcessoPeso.value) && txtBagExcessoPeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintBagExcessoPeso = parseInt(txtBagExcessoPeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intCargaPagaPeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtCargaPagaPeso = document.getElementById('").Append(this.txtCargaPagaPeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtCargaPagaPeso != null) && !isNaN(txtCargaPagaPeso.value) && txtCargaPagaPeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintCargaPagaPeso = parseInt(txtCargaPagaPeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intCargaGratisPeso = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtCargaGratisPeso = document.getElementById('").Append(this.txtCargaGratisPeso.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif ((txtCargaGratisPeso != null) && !isNaN(txtCargaGratisPeso.value) && txtCargaGratisPeso.value.trim() != '')").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\tintCargaGratisPeso = parseInt(txtCargaGratisPeso.value, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar intSomaPesoBagagemCarga = 0;").Append(Environment.NewLine);
            sbCodigo.Append("\tintSomaPesoBagagemCarga = parseInt(intBagLivrePeso, 10) + parseInt(intBagExcessoPeso, 10) + parseInt(intCargaPagaPeso, 10) + parseInt(intCargaGratisPeso, 10);").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            // Only the first hold box found, trying holds 1 to 4 in order, receives the sum. The
            // early returns leave any later box unchanged, matching the one-hold branch of
            // btnGravar_Click on the server.
            sbCodigo.Append("\tvar txtPorao1 = document.getElementById('").Append(this.txtPorao1.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif (txtPorao1 != null)").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\ttxtPorao1.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t\treturn;").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao2 = document.getElementById('").Append(this.txtPorao2.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif (txtPorao2 != null)").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\ttxtPorao2.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t\treturn;").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao3 = document.getElementById('").Append(this.txtPorao3.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif (txtPorao3 != null)").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\ttxtPorao3.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t\treturn;").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("\tvar txtPorao4 = document.getElementById('").Append(this.txtPorao4.ClientID).Append("');").Append(Environment.NewLine);
            sbCodigo.Append("\tif (txtPorao4 != null)").Append(Environment.NewLine);
            sbCodigo.Append("\t{").Append(Environment.NewLine);
            sbCodigo.Append("\t\ttxtPorao4.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(Environment.NewLine);
            sbCodigo.Append("\t\treturn;").Append(Environment.NewLine);
            sbCodigo.Append("\t}").Append(Environment.NewLine);
            sbCodigo.Append(Environment.NewLine);
            sbCodigo.Append("}" + Environment.NewLine);

            // Passing true wraps the code in script tags. The type and key FuncoesJS limit the
            // block to one copy per request.
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS", sbCodigo.ToString(), true);
        }

        #endregion
    }
}
