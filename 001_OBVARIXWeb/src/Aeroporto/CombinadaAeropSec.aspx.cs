/*
 * Lists the combined legs of one flight leg in a grid, loads a chosen leg into an edit form for
 * passengers per section, baggage, cargo and hold weights, and saves the form through CombinadaBL.
 * Page_Init rebuilds one SecaoPaxCombinada tab per passenger section on every request. Page_Load,
 * on the first request only, sets up a two-row grid header, loads the title and grid, shows the
 * aircraft's holds, locks imported fields and attaches onchange scripts. The grid's row command
 * loads a leg into the form, and btnGravar_Click gathers the form, checks the hold sum, saves and
 * reloads. Flight, leg, selected leg, counts and header layout persist across postbacks in
 * ViewState, while generated JavaScript recomputes totals and hold sums in the browser.
 */
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.Web.Base;
using OBVARIX.Web.Controles;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Aeroporto
{
    public partial class CombinadaAeropSec : BasePage
    {
        /// <summary>
        /// Single business-layer instance used by every query and by the save. It is created anew
        /// with each page instance, so it holds nothing between requests.
        /// </summary>
        CombinadaBL objCombinadaBL = new CombinadaBL();

        /// <summary>
        /// Describes which grid columns share a merged top-level header cell. It is kept in
        /// ViewState, so it must stay serializable, and every value stored in its Hashtables must
        /// be serializable too.
        /// </summary>
        [Serializable]
        private class MergedColumnsInfo
        {
            /// <summary>
            /// Every column index that belongs to some merged group, in insertion order.
            /// RenderHeader draws the second header row in exactly this order.
            /// </summary>
            public List<int> MergedColumns = new List<int>();

            /// <summary>
            /// Maps the first index of each group to the number of columns in the group. The count
            /// becomes the colspan of that group's top cell.
            /// </summary>
            public Hashtable StartColumns = new Hashtable();

            /// <summary>
            /// Maps the first index of each group to the caption written in its spanning top cell.
            /// </summary>
            public Hashtable Titles = new Hashtable();

            /// <summary>
            /// Registers one group keyed by its first index. Callers must pass the indexes in
            /// left-to-right order: the top cell is emitted when the loop reaches the first index,
            /// and its colspan assumes the following indexes are adjacent.
            /// </summary>
            public void AddMergedColumns(int[] columnsIndexes, string title)
            {
                this.MergedColumns.AddRange(columnsIndexes);
                // Hashtable.Add throws if this first index is already registered. An empty array
                // fails one line earlier, when element 0 is read, so callers must pass at least
                // one index and must not repeat a group.
                this.StartColumns.Add(columnsIndexes[0], columnsIndexes.Length);
                this.Titles.Add(columnsIndexes[0], title);
            }
        }

        /// <summary>
        /// Lazily created header layout stored in ViewState. Groups added on the first request are
        /// still available on later postbacks without being added again.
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
        /// Replaces the normal rendering of the grid's header row. The row has already written its
        /// opening tr before this runs, and it writes the closing tag after. The first pass renders
        /// each unmerged cell with rowspan 2 and writes one spanning th for the start of each
        /// group, skipping the group's other cells. The current row is then closed and a second
        /// header row is opened holding the grouped cells. With Page_Load's groups, cell 0 and any
        /// cells from 12 on span both rows, and cells 1, 8 and 10 become spans of 7, 2 and 2.
        /// </summary>
        private void RenderHeader(HtmlTextWriter output, Control container)
        {
            for (int i = 0; i < container.Controls.Count; ++i)
            {
                // Assumes every child of the header row is a TableCell, which holds for a GridView
                // header row.
                System.Web.UI.WebControls.TableCell cell = (System.Web.UI.WebControls.TableCell)container.Controls[i];
                if (!this.info.MergedColumns.Contains(i))
                {
                    // Unmerged cells cover both header rows, so the second row only needs cells
                    // for the merged columns.
                    cell.Attributes["rowspan"] = "2";
                    cell.RenderControl(output);
                }
                else if (this.info.StartColumns.Contains(i))
                {
                    // Title and span come from the group registered at this index. The group's
                    // other columns produce no output here, because they are in MergedColumns but
                    // not in StartColumns.
                    output.Write(string.Format("<th align='center' colspan='{0}'>{1}</th>",
                        this.info.StartColumns[i],
                        this.info.Titles[i]));
                }
            }
            // Closes the header row's own tr early. The tr opened two lines below is then closed
            // by the row's normal end tag when the delegate returns.
            output.RenderEndTag();
            // Copies the grid's header style attributes onto the second header row so it looks
            // like the first. They must be added before RenderBeginTag, which consumes pending
            // attributes.
            gvEtapasCombinadas.HeaderStyle.AddAttributesToRender(output);
            output.RenderBeginTag("tr");
            // Renders the grouped cells in the order the groups were registered, which gives cells
            // 1 through 11 for the layout set in Page_Load.
            for (int i = 0; i < this.info.MergedColumns.Count; ++i)
            {
                ((System.Web.UI.WebControls.TableCell)container.Controls[this.info.MergedColumns[i]]).RenderControl(output);
            }
        }

        #region Propriedades

        /// <summary>
        /// Flight-day key taken from the seqvoodia query parameter on the first read and then kept
        /// in ViewState. A missing parameter gives 0, and a non-numeric one throws FormatException
        /// on conversion.
        /// </summary>
        private int SeqVooDia
        {
            get
            {
                if (ViewState["SeqVooDia"] == null)
                {
                    ViewState["SeqVooDia"] = Request.QueryString["seqvoodia"];
                }
                return Convert.ToInt32(ViewState["SeqVooDia"]);
            }
        }

        /// <summary>
        /// Leg key. It follows the same query-string-then-ViewState pattern as SeqVooDia, using the
        /// seqtrecho parameter.
        /// </summary>
        private int SeqTrecho
        {
            get
            {
                if (ViewState["SeqTrecho"] == null)
                {
                    ViewState["SeqTrecho"] = Request.QueryString["seqtrecho"];
                }
                return Convert.ToInt32(ViewState["SeqTrecho"]);
            }
        }

        /// <summary>
        /// Combined leg currently loaded into the edit form. It reads 0 until
        /// CarregarCombinadaSelecionada stores a grid row's key, and btnGravar_Click stamps this
        /// value on every record it saves.
        /// </summary>
        private int SeqCombinada
        {
            get
            {
                return Convert.ToInt32(ViewState["SeqCombinada"]);
            }
            set
            {
                ViewState["SeqCombinada"] = value;
            }
        }

        /// <summary>
        /// Number of passenger sections for this flight and leg, fetched once from the business
        /// layer and cached in ViewState. Page_Init reads it before view state is restored, so the
        /// query runs on every request at that stage.
        /// </summary>
        private int QtdSecaoPax
        {
            get
            {
                if (ViewState["QtdSecaoPax"] == null)
                {
                    ViewState["QtdSecaoPax"] = objCombinadaBL.SelectQtdSecaoPax(this.SeqVooDia, this.SeqTrecho);
                }
                return Convert.ToInt32(ViewState["QtdSecaoPax"]);
            }
        }

        /// <summary>
        /// Number of holds the aircraft has enabled, counted from its six flags.
        /// VerificarExibicaoPoroes overwrites it through the setter, so on the first request the
        /// getter's own count is usually not the one used.
        /// </summary>
        private int QtdPoroes
        {
            get
            {
                if (ViewState["QtdPoroes"] == null)
                {
                    sig_aeronave aeronave = objCombinadaBL.SelectAeronave(this.SeqVooDia, this.SeqTrecho);
                    // A hold counts as present when its flag has a value whose text, upper-cased,
                    // equals "S". A lower-case flag therefore also counts, and a null flag never
                    // does.
                    bool poraoAlto = aeronave.flgporao1.HasValue && aeronave.flgporao1.Value.ToString().ToUpper().Equals("S");
                    bool poraoBaixo = aeronave.flgporao2.HasValue && aeronave.flgporao2.Value.ToString().ToUpper().Equals("S");
                    bool poraoCarga3 = aeronave.flgporao3.HasValue && aeronave.flgporao3.Value.ToString().ToUpper().Equals("S");
                    bool poraoCarga4 = aeronave.flgporao4.HasValue && aeronave.flgporao4.Value.ToString().ToUpper().Equals("S");
                    bool poraoCarga5 = aeronave.flgporao5.HasValue && aeronave.flgporao5.Value.ToString().ToUpper().Equals("S");
                    bool poraoCarga6 = aeronave.flgporao6.HasValue && aeronave.flgporao6.Value.ToString().ToUpper().Equals("S");

                    // Each present hold adds one. For example, flags 1 and 3 set and the others
                    // null or different gives 2.
                    int qtdPoroes = 0;
                    qtdPoroes += poraoAlto ? 1 : 0;
                    qtdPoroes += poraoBaixo ? 1 : 0;
                    qtdPoroes += poraoCarga3 ? 1 : 0;
                    qtdPoroes += poraoCarga4 ? 1 : 0;
                    qtdPoroes += poraoCarga5 ? 1 : 0;
                    qtdPoroes += poraoCarga6 ? 1 : 0;

                    ViewState["QtdPoroes"] = qtdPoroes;
                }
                return Convert.ToInt32(ViewState["QtdPoroes"]);
            }
            // Lets VerificarExibicaoPoroes store the count it has just computed, so that
            // AdicionarAtributos and btnGravar_Click read the same figure.
            set
            {
                ViewState["QtdPoroes"] = value;
            }
        }

        /// <summary>
        /// Whether this flight leg's data came from the import routine checked by the business
        /// layer. It is fetched once and then read from ViewState.
        /// </summary>
        private bool BlnDadosImportadosPeloRWImport
        {
            get
            {
                if (ViewState["BlnDadosImportadosPeloRWImport"] == null)
                {
                    ViewState["BlnDadosImportadosPeloRWImport"] = objCombinadaBL.DadosImportadosPeloRWImport(this.SeqVooDia, this.SeqTrecho);
                }
                return Convert.ToBoolean(ViewState["BlnDadosImportadosPeloRWImport"]);
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Runs after Page_Init, so the section tabs already exist when the first-request setup
        /// below reaches into them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The group indexes must match the grid's columns as filled in RowDataBound: cells
                // 1-7 hold passenger counts, 8-9 baggage and 10-11 cargo. The groups are added
                // only on the first request because they persist in ViewState; adding them again
                // would throw on the duplicate keys.
                info.AddMergedColumns(new int[]
                {
                    1,
                    2,
                    3,
                    4,
                    5,
                    6,
                    7
                }, "Passageiros");

                info.AddMergedColumns(new int[]
                {
                    8,
                    9
                }, "Bagagem (Kg)");

                info.AddMergedColumns(new int[]
                {
                    10,
                    11
                }, "Carga (Kg)");

                // The order of these calls matters. VerificarExibicaoPoroes stores QtdPoroes
                // before AdicionarAtributos reads it to choose the onchange script.
                // VerificarImportacaoDados needs the section controls that Page_Init created.
                this.CarregarTituloPagina();
                this.CarregaGridEtapasCombinadas();
                this.VerificarExibicaoPoroes();
                this.VerificarImportacaoDados();
                this.AdicionarAtributos();
            }
            // Registered scripts are not kept between requests, so the client functions are
            // emitted on every request, postbacks included. Otherwise the onchange handlers would
            // call functions that no longer exist.
            this.InserirFuncoesJavaScript();
        }


        /// <summary>
        /// Dynamic section controls must be recreated with the same IDs on every request, before
        /// view state and posted values are loaded. Section 1 goes into the existing tab
        /// tpSecaoPax1, and each further section gets a new tab named tpSecaoPaxN.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            SecaoPaxCombinada secaoPax = (SecaoPaxCombinada)this.LoadControl("~/Controles/SecaoPaxCombinada.ascx");
            // Every section control gets the same ID. Code that looks one up always finds its tab
            // by the numbered tab ID first and then searches inside that tab.
            secaoPax.ID = "secaoPaxCombinada";
            secaoPax.NumSecao = 1;
            tpSecaoPax1.Controls.Add(secaoPax);
            // Starts at 2 because section 1 already has its tab. A section count of 0 or 1 adds no
            // tabs.
            for (int i = 2; i <= this.QtdSecaoPax; i++)
            {
                AjaxControlToolkit.TabPanel tpSecaoPax = new AjaxControlToolkit.TabPanel();
                // Maps the section number to a letter: 64 + 2 gives 'B', so the tabs read "Setor
                // B", "Setor C" and so on.
                tpSecaoPax.HeaderText = "Setor " + Convert.ToChar(64 + i);
                tpSecaoPax.ID = "tpSecaoPax" + i;
                secaoPax = (SecaoPaxCombinada)this.LoadControl("~/Controles/SecaoPaxCombinada.ascx");
                secaoPax.ID = "secaoPaxCombinada";
                secaoPax.NumSecao = i;
                tpSecaoPax.Controls.Add(secaoPax);
                tcPax.Tabs.Add(tpSecaoPax);
            }
        }

        /// <summary>
        /// Hooks RenderHeader into the header row only. Data rows keep their normal rendering.
        /// </summary>
        protected void gvEtapasCombinadas_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.SetRenderMethodDelegate(new RenderMethod(this.RenderHeader));
            }
        }

        /// <summary>
        /// Overwrites the bound text of cells 1-11 with totals that combine the leg's own figures
        /// and its transit figures. Each field is read by name from the data item, and a missing
        /// column makes Eval throw.
        /// </summary>
        protected void gvEtapasCombinadas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                int nrVoo = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "NUMERO_VOO"));
                DateTime dtOper = Convert.ToDateTime(DataBinder.Eval(e.Row.DataItem, "DATA_OPERACAO"));
                string codIataAeropDestino = DataBinder.Eval(e.Row.DataItem, "COD_IATA_AEROP_DEST").ToString();
                int seqCombinada = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "SEQ_COMBINADA"));
                int seqAeropDest = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "SEQ_AEROP_DESTINO"));
                
                int paxEconomica = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_ECONOMICA"));
                int paxPad = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_PAD"));
                int paxDhc = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_DHC"));
                string paxTrc = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "PAX_TRC"));
                // An empty or zero connection count is shown as a placeholder instead, and that
                // text becomes the link text in cell 7.
                if (string.IsNullOrEmpty(paxTrc) || paxTrc == "0")
                {
                    paxTrc = "--*--";
                }

                int bagLivre = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "BAG_LIVRE"));
                int bagExcesso = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "BAG_EXCESSO"));

                int cargaPaga = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "CARGA_PAGA"));
                int cargaGratis = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "CARGA_GRATIS"));

                int paxChd = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_CHD"));
                int paxInf = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_INF"));

                int paxEcTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_ECONOMICA_TRAN"));
                int paxGrTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_GRATIS_TRAN"));

                int bagLivreTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "BAG_LIVRE_TRAN"));
                int bagExcessoTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "BAG_EXCESSO_TRAN"));

                int cargaPagaTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "CARGA_PAGA_TRAN"));
                int cargaGratisTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "CARGA_GRATIS_TRAN"));

                int paxChdTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_CHD_TRAN"));
                int paxInfTran = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "PAX_INF_TRAN"));

                // Economy counts include children, so adults are the economy counts minus the
                // children, added across the local and transit figures. For example, economy 100
                // with 10 children plus transit economy 20 with 2 children gives 90 + 18 = 108
                // adults.
                int paxAdt = paxEcTran - paxChdTran + paxEconomica - paxChd;
                int paxChdTotal = paxChd + paxChdTran;
                int paxInfTotal = paxInf + paxInfTran;
                int paxGratis = paxPad + paxGrTran;

                // The passenger total adds only economy counts, local plus transit. Infants and
                // free passengers are shown in their own cells and are not added into it.
                int paxTotal = paxEconomica + paxEcTran;
                int bagLivreTotal = bagLivre + bagLivreTran;
                int bagExcessoTotal = bagExcesso + bagExcessoTran;
                int cargaPagaTotal = cargaPaga + cargaPagaTran;
                int cargaGratisTotal = cargaGratis + cargaGratisTran;

                // These cell indexes line up with the merged header groups set up in Page_Load.
                e.Row.Cells[1].Text = paxAdt.ToString();
                e.Row.Cells[2].Text = paxChdTotal.ToString();
                e.Row.Cells[3].Text = paxInfTotal.ToString();
                e.Row.Cells[4].Text = paxTotal.ToString();
                e.Row.Cells[5].Text = paxGratis.ToString();
                e.Row.Cells[6].Text = paxDhc.ToString();
                // The target page and its own query string travel as a single percent-encoded
                // paginaDestino value: %3f is '?', %3d is '=' and %26 is '&'. The date is
                // formatted as year, month and day joined by plus signs. The cell text is written
                // as raw HTML.
                e.Row.Cells[7].Text = "<a href='../ASP2ASPX/ASPX2ASP.aspx?paginaDestino=conexoesinbound.asp%3fnrvoo%3d" + nrVoo.ToString() + "%26dtoper%3d" + dtOper.ToString("yyyy+MM+dd") + "%26seqaeropdest%3d" + seqAeropDest.ToString() + "%26seqvoodia%3d" + this.SeqVooDia.ToString() + "%26seqtrecho%3d" + this.SeqTrecho.ToString() + "'>" + paxTrc + "</a>";

                e.Row.Cells[8].Text = bagLivreTotal.ToString();
                e.Row.Cells[9].Text = bagExcessoTotal.ToString();

                e.Row.Cells[10].Text = cargaPagaTotal.ToString();
                e.Row.Cells[11].Text = cargaGratisTotal.ToString();
            }
        }

        /// <summary>
        /// Assumes every command that reaches this handler carries the row index as its argument,
        /// since int.Parse throws on anything else. The index selects the row's data key, which is
        /// used as the combined-leg sequence.
        /// </summary>
        protected void gvEtapasCombinadas_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int rowIndex = int.Parse(e.CommandArgument.ToString());
            // DataKeys[...].Value returns only the first key field configured for the grid.
            int seqCombinada = Convert.ToInt32(gvEtapasCombinadas.DataKeys[rowIndex].Value);

            // Command names are compared after ToUpper, so their case does not matter. Any other
            // name is ignored.
            if (e.CommandName.ToUpper().Equals("DESTINO"))
            {
                this.CarregarCombinadaSelecionada(seqCombinada);
            }
            else if (e.CommandName.ToUpper().Equals("CNX_OUT"))
            {
                // Moves to the transit page, carrying the combined leg together with the
                // flight-day and leg keys.
                Response.Redirect("TransitoAeropSec.aspx?seqcombinada=" + seqCombinada.ToString() + "&seqvoodia=" + this.SeqVooDia.ToString() + "&seqtrecho=" + this.SeqTrecho.ToString());
            }
        }

        /// <summary>
        /// Passing false clears the form and also hides the edit areas and the save and cancel
        /// buttons.
        /// </summary>
        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            this.LimparCampos(false);
        }

        /// <summary>
        /// Builds the section, combined-leg and leg records from the form, stops with an alert if
        /// any error has been collected, and otherwise saves all three in one business-layer call.
        /// On success it reloads the grid and hides the form.
        /// </summary>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            List<string> erros = new List<string>();
            List<sig_diariotrechocombsecao> secoes = new List<sig_diariotrechocombsecao>();
            int intTmp = 0;

            // carrega seção do pax
            for (int i = 1; i <= this.QtdSecaoPax; i++)
            {
                // Carrega dados da seção
                sig_diariotrechocombsecao secao = ((SecaoPaxCombinada)((AjaxControlToolkit.TabPanel)tcPax.FindControl("tpSecaoPax" + i.ToString())).FindControl("secaoPaxCombinada")).GetDadosSecao(ref erros);
                // The section control returns only the data entered in the form. The section
                // number and the three keys are stamped on here, so a save before any leg is
                // selected uses SeqCombinada 0.
                secao.secao = i;
                secao.seqvoodia = this.SeqVooDia;
                secao.seqtrecho = this.SeqTrecho;
                secao.seqcombinada = this.SeqCombinada;
                secoes.Add(secao);
            }

            // Carrega dados 
            sig_diariotrechocomb etapaCombinada = new sig_diariotrechocomb();
            etapaCombinada.seqvoodia = this.SeqVooDia;
            etapaCombinada.seqtrecho = this.SeqTrecho;
            etapaCombinada.seqcombinada = this.SeqCombinada;
            // Sums the parsed weights of all eight baggage and cargo boxes, local and connection.
            // Blank or unparsable boxes add nothing, and this sum is compared with the hold
            // weights below.
            int somaPesoBagagemCarga = 0;
            int somaPesoPoroes = 0;

            // Underscores are removed before parsing, so a partly filled "12__" reads as 12.
            // Anything that still fails to parse is stored as 0 and adds nothing to the sum.
            if (int.TryParse(txtBagLivrePesoCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.bagtrc = intTmp;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.bagtrc = 0;
            }
            // The stored figure is the local weight plus the connection weight. For example,
            // connection 30 and local 50 store bagtrc 30 and baglivre 80.
            // CarregarCombinadaSelecionada reverses this by subtraction.
            if (int.TryParse(txtBagLivrePesoLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                // bagtrc.Value always has a value here because both branches above assign it. The
                // same holds for the other three local-plus-connection pairs that follow.
                etapaCombinada.baglivre = intTmp + (int)etapaCombinada.bagtrc.Value;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.baglivre = 0 + (int)etapaCombinada.bagtrc.Value;
            }

            if (int.TryParse(txtBagExcessoPesoCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.bagexcessotrc = intTmp;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.bagexcessotrc = 0;
            }
            if (int.TryParse(txtBagExcessoPesoLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.bagexcesso = intTmp + (int)etapaCombinada.bagexcessotrc.Value;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.bagexcesso = 0 + (int)etapaCombinada.bagexcessotrc.Value;
            }


            if (int.TryParse(txtCargaPagaPesoCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargatrc = intTmp;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.cargatrc = 0;
            }
            if (int.TryParse(txtCargaPagaPesoLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargapaga = intTmp + (int)etapaCombinada.cargatrc.Value;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.cargapaga = 0 + (int)etapaCombinada.cargatrc.Value;
            }

            if (int.TryParse(txtCargaGratisPesoCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargagratistrc = intTmp;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.cargagratistrc = 0;
            }
            if (int.TryParse(txtCargaGratisPesoLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargagratis = intTmp + (int)etapaCombinada.cargagratistrc.Value;
                somaPesoBagagemCarga += intTmp;
            }
            else
            {
                etapaCombinada.cargagratis = 0 + (int)etapaCombinada.cargagratistrc.Value;
            }

            // All six holds start at zero, so holds that are absent or left blank are saved as 0
            // rather than keeping an earlier value.
            etapaCombinada.porao1 = 0;
            etapaCombinada.porao2 = 0;
            etapaCombinada.porao3 = 0;
            etapaCombinada.porao4 = 0;
            etapaCombinada.porao5 = 0;
            etapaCombinada.porao6 = 0;

            // Hold weights are applied only when the aircraft has at least one hold, which is when
            // VerificarExibicaoPoroes makes the panel visible.
            if (this.pnlPorao.Visible)
            {
                // With a single hold, its box is disabled and the whole baggage-plus-cargo sum
                // goes into the first visible hold. No comparison is needed in this case.
                if (this.QtdPoroes == 1)
                {
                    if (this.txtPorao1.Visible)
                    {
                        etapaCombinada.porao1 = somaPesoBagagemCarga;
                    }
                    else if (this.txtPorao2.Visible)
                    {
                        etapaCombinada.porao2 = somaPesoBagagemCarga;
                    }
                    else if (this.txtPorao3.Visible)
                    {
                        etapaCombinada.porao3 = somaPesoBagagemCarga;
                    }
                    else if (this.txtPorao4.Visible)
                    {
                        etapaCombinada.porao4 = somaPesoBagagemCarga;
                    }
                    else if (this.txtPorao5.Visible)
                    {
                        etapaCombinada.porao5 = somaPesoBagagemCarga;
                    }
                    else if (this.txtPorao6.Visible)
                    {
                        etapaCombinada.porao6 = somaPesoBagagemCarga;
                    }
                }
                else
                {
                    // With two or more holds, each visible hold box is parsed and summed. Hidden
                    // or unparsable boxes stay 0 and add nothing to the hold sum.
                    if (this.txtPorao1.Visible && int.TryParse(this.txtPorao1.Text.Replace("_", "").Trim(), out intTmp))
                    {
                        etapaCombinada.porao1 = intTmp;
                        somaPesoPoroes += intTmp;
                    }
                    if (this.txtPorao2.Visible && int.TryParse(this.txtPorao2.Text.Replace("_", "").Trim(), out intTmp))
                    {
                        etapaCombinada.porao2 = intTmp;
                        somaPesoPoroes += intTmp;
                    }
                    if (this.txtPorao3.Visible && int.TryParse(this.txtPorao3.Text.Replace("_", "").Trim(), out intTmp))
                    {
                        etapaCombinada.porao3 = intTmp;
                        somaPesoPoroes += intTmp;
                    }
                    if (this.txtPorao4.Visible && int.TryParse(this.txtPorao4.Text.Replace("_", "").Trim(), out intTmp))
                    {
                        etapaCombinada.porao4 = intTmp;
                        somaPesoPoroes += intTmp;
                    }
                    if (this.txtPorao5.Visible && int.TryParse(this.txtPorao5.Text.Replace("_", "").Trim(), out intTmp))
                    {
                        etapaCombinada.porao5 = intTmp;
                        somaPesoPoroes += intTmp;
                    }
                    if (this.txtPorao6.Visible && int.TryParse(this.txtPorao6.Text.Replace("_", "").Trim(), out intTmp))
                    {
                        etapaCombinada.porao6 = intTmp;
                        somaPesoPoroes += intTmp;
                    }

                    // The hold weights must add up exactly to the baggage and cargo weights. For
                    // example, 80 + 20 of baggage and 50 of cargo need holds that total 150, such
                    // as 100 and 50.
                    if (somaPesoBagagemCarga != somaPesoPoroes)
                    {
                        erros.Add("O somatório do peso dos porões deve ser igual ao total dos pesos de bagagens e carga!");
                    }
                }
            }

            // Stops before volumes or leg details are read. The collected messages are shown as a
            // single alert and nothing is saved.
            if (erros.Count > 0)
            {
                this.MostrarMensagemErro(erros);
                return;
            }

            // Volumes follow the same connection, local-plus-connection and underscore rules as
            // the weights. They are not added to any sum and are not checked against the holds.
            if (int.TryParse(this.txtBagLivreVolCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.baglivretrcvol = intTmp;
            }
            else
            {
                etapaCombinada.baglivretrcvol = 0;
            }
            if (int.TryParse(this.txtBagLivreVolLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.baglivrevol = intTmp + (int)etapaCombinada.baglivretrcvol.Value;
            }
            else
            {
                etapaCombinada.baglivrevol = 0 + (int)etapaCombinada.baglivretrcvol.Value;
            }

            if (int.TryParse(this.txtBagExcessoVolCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.bagexcessotrcvol = intTmp;
            }
            else
            {
                etapaCombinada.bagexcessotrcvol = 0;
            }
            if (int.TryParse(this.txtBagExcessoVolLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.bagexcessovol = intTmp + (int)etapaCombinada.bagexcessotrcvol.Value;
            }
            else
            {
                etapaCombinada.bagexcessovol = 0 + (int)etapaCombinada.bagexcessotrcvol.Value;
            }


            if (int.TryParse(this.txtCargaPagaVolCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargapagatrcvol = intTmp;
            }
            else
            {
                etapaCombinada.cargapagatrcvol = 0;
            }
            if (int.TryParse(this.txtCargaPagaVolLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargapagavol = intTmp + (int)etapaCombinada.cargapagatrcvol.Value;
            }
            else
            {
                etapaCombinada.cargapagavol = 0 + (int)etapaCombinada.cargapagatrcvol.Value;
            }


            if (int.TryParse(this.txtCargaGratisVolCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargagratistrcvol = intTmp;
            }
            else
            {
                etapaCombinada.cargagratistrcvol = 0;
            }
            if (int.TryParse(this.txtCargaGratisVolLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                etapaCombinada.cargagratisvol = intTmp + (int)etapaCombinada.cargagratistrcvol.Value;
            }
            else
            {
                etapaCombinada.cargagratisvol = 0 + (int)etapaCombinada.cargagratistrcvol.Value;
            }

            // Carrega informações adicionais
            sig_diariotrecho diarioTrecho = new sig_diariotrecho();
            // Only boxes with non-blank text set their field. Blank boxes leave the field unset on
            // this new object, and how that is saved is up to the business layer.
            diarioTrecho.seqvoodia = this.SeqVooDia;
            diarioTrecho.seqtrecho = this.SeqTrecho;
            if (txtAtdEspeciais.Text.Trim().Length > 0)
            {
                diarioTrecho.atendespec = this.txtAtdEspeciais.Text.Trim();
            }
            if (txtMalotes.Text.Trim().Length > 0)
            {
                diarioTrecho.malote = this.txtMalotes.Text.Trim();
            }
            if (txtAgente.Text.Trim().Length > 0)
            {
                diarioTrecho.agente = this.txtAgente.Text.Trim();
            }
            if (txtSupervisor.Text.Trim().Length > 0)
            {
                diarioTrecho.supervisor = this.txtSupervisor.Text.Trim();
            }
            if (txtObservacao.Text.Trim().Length > 0)
            {
                diarioTrecho.observacaomvt = this.txtObservacao.Text.Trim();
            }
            // Fuel is parsed without stripping underscores. Text that is not a whole number leaves
            // the field unset.
            if (int.TryParse(this.txtCombustivel.Text.Trim(), out intTmp))
            {
                diarioTrecho.combustivel = intTmp;
            }

            // The user code comes from session state. A missing value converts to 0.
            int codigoUsuario = Convert.ToInt32(Session["member"]);

            // The business layer may add errors through the ref list. If it does, the handler
            // shows them and returns, leaving the form filled and the grid unchanged.
            objCombinadaBL.GravarEtapaCombinadaSecoes(secoes, etapaCombinada, diarioTrecho, ref erros, codigoUsuario);

            if (erros.Count > 0)
            {
                this.MostrarMensagemErro(erros);
                return;
            }

            // Reloads the grid so it shows the saved totals, then hides and clears the form.
            this.CarregaGridEtapasCombinadas();
            this.LimparCampos(false);

            this.MostrarMensagem("Operação realizada com sucesso.");
        }

        /// <summary>
        /// Hands the request to the bridge page with the target page and its keys percent-encoded
        /// in paginaDestino. Server.Transfer keeps the browser's address unchanged.
        /// </summary>
        protected void btnServicosAeroportuarios_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=servicoaerop.asp%3fseqvoodia%3d" + this.SeqVooDia + "%26seqtrecho%3d" + this.SeqTrecho);
        }

        /// <summary>
        /// Hands the request to the bridge page, which opens the flight schedule listing.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemhorariovoos.asp");
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The airport comes from session state and the flight number from the flight-day record.
        /// Both records are dereferenced without a null check.
        /// </summary>
        private void CarregarTituloPagina()
        {
            int seqAeroporto = Convert.ToInt32(Session["seqaeroporto"]);
            sig_aeroporto aeroporto = objCombinadaBL.SelectAeroporto(seqAeroporto);
            sig_diariovoo diarioVoo = objCombinadaBL.SelectDiarioVoo(this.SeqVooDia);

            // Built as raw HTML with the airport name, code and flight number inserted directly
            // into the markup.
            lblTituloPagina.Text = "<font size='3'><b>Etapas Combinadas do Voo " + diarioVoo.nrvoo.ToString() + "</b></font><br />" + "<font size='2'><b>" + aeroporto.nomeaeroporto + " (" + aeroporto.codiata + ")</b></font>";
        }

        /// <summary>
        /// Rebinding fires RowCreated and RowDataBound for every row, which rebuilds the merged
        /// header and the computed cells.
        /// </summary>
        private void CarregaGridEtapasCombinadas()
        {
            gvEtapasCombinadas.DataSource = objCombinadaBL.SelectEtapasCombinadas(this.SeqVooDia, this.SeqTrecho);
            gvEtapasCombinadas.DataBind();
        }

        /// <summary>
        /// Loads one combined leg into the form. SeqCombinada is stored first so that a later save
        /// goes to this leg. Clearing with true shows the edit areas, and each box is then filled
        /// from the stored record.
        /// </summary>
        private void CarregarCombinadaSelecionada(int seqCombinada)
        {
            this.SeqCombinada = seqCombinada;

            this.LimparCampos(true);

            sig_aeroporto aeropDestino = objCombinadaBL.SelectAeroportoDestino(this.SeqVooDia, this.SeqTrecho, seqCombinada);
            lblTituloEmbarque.Text = "Embarque para " + aeropDestino.nomeaeroporto + " (" + aeropDestino.codiata + ")";

            sig_diariotrechocomb etapaCombinada = objCombinadaBL.SelectEtapaCombinada(this.SeqVooDia, this.SeqTrecho, seqCombinada);
            // Local weight is the stored total minus the connection part, which reverses the save.
            // For example, baglivre 80 with bagtrc 30 shows 50. A result of 0 is shown as an empty
            // box.
            txtBagLivrePesoLocal.Text = (etapaCombinada.baglivre - (etapaCombinada.bagtrc.HasValue ? etapaCombinada.bagtrc.Value : 0)).ToString();
            if (txtBagLivrePesoLocal.Text == "0")
            {
                txtBagLivrePesoLocal.Text = string.Empty;
            }

            txtBagExcessoPesoLocal.Text = (etapaCombinada.bagexcesso - (etapaCombinada.bagexcessotrc.HasValue ? etapaCombinada.bagexcessotrc.Value : 0)).ToString();
            if (txtBagExcessoPesoLocal.Text == "0")
            {
                txtBagExcessoPesoLocal.Text = string.Empty;
            }

            // Connection boxes are left blank when the value is null or zero, so a save after a
            // load reads them back as 0.
            txtBagLivrePesoCnxIn.Text = etapaCombinada.bagtrc.HasValue && etapaCombinada.bagtrc.Value != 0 ? etapaCombinada.bagtrc.Value.ToString() : string.Empty; ;
            txtBagExcessoPesoCnxIn.Text = etapaCombinada.bagexcessotrc.HasValue && etapaCombinada.bagexcessotrc.Value != 0 ? etapaCombinada.bagexcessotrc.Value.ToString() : string.Empty; ;

            // Totals are shown as stored, including 0. On the client, CalculaPesoCampos recomputes
            // them when a local or connection box changes.
            txtBagLivrePesoTotal.Text = etapaCombinada.baglivre.ToString();
            txtBagExcessoPesoTotal.Text = etapaCombinada.bagexcesso.ToString();


            // Volumes use the same local = total − connection rule as weights, with null treated
            // as 0 on either side.
            txtBagLivreVolLocal.Text = ((etapaCombinada.baglivrevol.HasValue ? etapaCombinada.baglivrevol.Value : 0) - (etapaCombinada.baglivretrcvol.HasValue ? etapaCombinada.baglivretrcvol.Value : 0)).ToString();
            if (txtBagLivreVolLocal.Text == "0")
            {
                txtBagLivreVolLocal.Text = string.Empty;
            }

            txtBagExcessoVolLocal.Text = ((etapaCombinada.bagexcessovol.HasValue ? etapaCombinada.bagexcessovol.Value : 0) - (etapaCombinada.bagexcessotrcvol.HasValue ? etapaCombinada.bagexcessotrcvol.Value : 0)).ToString();
            if (txtBagExcessoVolLocal.Text == "0")
            {
                txtBagExcessoVolLocal.Text = string.Empty;
            }

            txtBagLivreVolCnxIn.Text = etapaCombinada.baglivretrcvol.HasValue && etapaCombinada.baglivretrcvol.Value != 0 ? etapaCombinada.baglivretrcvol.Value.ToString() : string.Empty; ;
            txtBagExcessoVolCnxIn.Text = etapaCombinada.bagexcessotrcvol.HasValue && etapaCombinada.bagexcessotrcvol.Value != 0 ? etapaCombinada.bagexcessotrcvol.Value.ToString() : string.Empty; ;

            // A null volume total is shown as "0", not blank, which differs from the local and
            // connection boxes.
            txtBagLivreVolTotal.Text = etapaCombinada.baglivrevol.HasValue ? etapaCombinada.baglivrevol.Value.ToString() : "0";
            txtBagExcessoVolTotal.Text = etapaCombinada.bagexcessovol.HasValue ? etapaCombinada.bagexcessovol.Value.ToString() : "0";


            // Cargo weights follow the same subtraction and blank-on-zero rules as baggage
            // weights.
            txtCargaPagaPesoLocal.Text = (etapaCombinada.cargapaga - (etapaCombinada.cargatrc.HasValue ? etapaCombinada.cargatrc.Value : 0)).ToString();
            if (txtCargaPagaPesoLocal.Text == "0")
            {
                txtCargaPagaPesoLocal.Text = string.Empty;
            }

            txtCargaGratisPesoLocal.Text = (etapaCombinada.cargagratis - (etapaCombinada.cargagratistrc.HasValue ? etapaCombinada.cargagratistrc.Value : 0)).ToString();
            if (txtCargaGratisPesoLocal.Text == "0")
            {
                txtCargaGratisPesoLocal.Text = string.Empty;
            }

            txtCargaPagaPesoCnxIn.Text = etapaCombinada.cargatrc.HasValue && etapaCombinada.cargatrc.Value != 0 ? etapaCombinada.cargatrc.Value.ToString() : string.Empty; ;
            txtCargaGratisPesoCnxIn.Text = etapaCombinada.cargagratistrc.HasValue && etapaCombinada.cargagratistrc.Value != 0 ? etapaCombinada.cargagratistrc.Value.ToString() : string.Empty; ;

            txtCargaPagaPesoTotal.Text = etapaCombinada.cargapaga.ToString();
            txtCargaGratisPesoTotal.Text = etapaCombinada.cargagratis.ToString();


            // Cargo volumes follow the same rules as baggage volumes.
            txtCargaPagaVolLocal.Text = ((etapaCombinada.cargapagavol.HasValue ? etapaCombinada.cargapagavol.Value : 0) - (etapaCombinada.cargapagatrcvol.HasValue ? etapaCombinada.cargapagatrcvol.Value : 0)).ToString();
            if (txtCargaPagaVolLocal.Text == "0")
            {
                txtCargaPagaVolLocal.Text = string.Empty;
            }


            txtCargaGratisVolLocal.Text = ((etapaCombinada.cargagratisvol.HasValue ? etapaCombinada.cargagratisvol.Value : 0) - (etapaCombinada.cargagratistrcvol.HasValue ? etapaCombinada.cargagratistrcvol.Value : 0)).ToString();
            if (txtCargaGratisVolLocal.Text == "0")
            {
                txtCargaGratisVolLocal.Text = string.Empty;
            }


            txtCargaPagaVolCnxIn.Text = etapaCombinada.cargapagatrcvol.HasValue && etapaCombinada.cargapagatrcvol.Value != 0 ? etapaCombinada.cargapagatrcvol.Value.ToString() : string.Empty; ;
            txtCargaGratisVolCnxIn.Text = etapaCombinada.cargagratistrcvol.HasValue && etapaCombinada.cargagratistrcvol.Value != 0 ? etapaCombinada.cargagratistrcvol.Value.ToString() : string.Empty; ;

            txtCargaPagaVolTotal.Text = etapaCombinada.cargapagavol.HasValue ? etapaCombinada.cargapagavol.Value.ToString() : "0";
            txtCargaGratisVolTotal.Text = etapaCombinada.cargagratisvol.HasValue ? etapaCombinada.cargagratisvol.Value.ToString() : "0";

            // Carregar Poroes
            txtPorao1.Text = etapaCombinada.porao1.HasValue && etapaCombinada.porao1.Value != 0 ? etapaCombinada.porao1.Value.ToString() : string.Empty;
            // A hold value that is zero or null is shown blank. When there are two or more holds,
            // the save reads a blank hold as 0.
            txtPorao2.Text = etapaCombinada.porao2.HasValue && etapaCombinada.porao2.Value != 0 ? etapaCombinada.porao2.Value.ToString() : string.Empty;
            txtPorao3.Text = etapaCombinada.porao3.HasValue && etapaCombinada.porao3.Value != 0 ? etapaCombinada.porao3.Value.ToString() : string.Empty;
            txtPorao4.Text = etapaCombinada.porao4.HasValue && etapaCombinada.porao4.Value != 0 ? etapaCombinada.porao4.Value.ToString() : string.Empty;
            txtPorao5.Text = etapaCombinada.porao5.HasValue && etapaCombinada.porao5.Value != 0 ? etapaCombinada.porao5.Value.ToString() : string.Empty;
            txtPorao6.Text = etapaCombinada.porao6.HasValue && etapaCombinada.porao6.Value != 0 ? etapaCombinada.porao6.Value.ToString() : string.Empty;

            // Carregar Transito
            txtPaxAdtTran.Text = ((etapaCombinada.paxeconomicatran.HasValue ? etapaCombinada.paxeconomicatran.Value : 0) - (etapaCombinada.paxchdtran.HasValue ? etapaCombinada.paxchdtran.Value : 0)).ToString();
            // Transit figures are only displayed. btnGravar_Click never reads these boxes, so
            // editing them has no effect on what is saved.
            txtPaxChdTran.Text = etapaCombinada.paxchdtran.HasValue ? etapaCombinada.paxchdtran.Value.ToString() : "0";
            txtPaxInfTran.Text = etapaCombinada.paxinftran.HasValue ? etapaCombinada.paxinftran.Value.ToString() : "0";

            txtPaxEconomicaTran.Text = etapaCombinada.paxeconomicatran.HasValue ? etapaCombinada.paxeconomicatran.Value.ToString() : "0";
            // Unlike the nullable transit fields around it, these are converted with ToString
            // directly and are never shown blank.
            txtPaxGratisTran.Text = etapaCombinada.paxgratistran.ToString();

            txtBagLivrePesoTran.Text = etapaCombinada.baglivretran.ToString();
            txtBagLivreVolTran.Text = etapaCombinada.baglivretranvol.HasValue ? etapaCombinada.baglivretranvol.Value.ToString() : "0";

            txtBagExcessoPesoTran.Text = etapaCombinada.bagexcessotran.ToString();
            txtBagExcessoVolTran.Text = etapaCombinada.bagexcessotranvol.HasValue ? etapaCombinada.bagexcessotranvol.Value.ToString() : "0";

            txtCargaPagaPesoTran.Text = etapaCombinada.cargapagatran.ToString();
            txtCargaPagaVolTran.Text = etapaCombinada.cargapagatranvol.HasValue ? etapaCombinada.cargapagatranvol.Value.ToString() : "0";

            txtCargaGratisPesoTran.Text = etapaCombinada.cargagratistran.ToString();
            txtCargaGratisVolTran.Text = etapaCombinada.cargagratistranvol.HasValue ? etapaCombinada.cargagratistranvol.Value.ToString() : "0";

            // Transit hold values default to "0" when null. Their boxes are shown only for the
            // holds the aircraft has.
            txtPorao1Tran.Text = etapaCombinada.porao1tran.HasValue ? etapaCombinada.porao1tran.Value.ToString() : "0";
            txtPorao2Tran.Text = etapaCombinada.porao2tran.HasValue ? etapaCombinada.porao2tran.Value.ToString() : "0";
            txtPorao3Tran.Text = etapaCombinada.porao3tran.HasValue ? etapaCombinada.porao3tran.Value.ToString() : "0";
            txtPorao4Tran.Text = etapaCombinada.porao4tran.HasValue ? etapaCombinada.porao4tran.Value.ToString() : "0";
            txtPorao5Tran.Text = etapaCombinada.porao5tran.HasValue ? etapaCombinada.porao5tran.Value.ToString() : "0";
            txtPorao6Tran.Text = etapaCombinada.porao6tran.HasValue ? etapaCombinada.porao6tran.Value.ToString() : "0";

            // Additional details are fetched by flight day and leg only, so every combined leg of
            // the same leg shows and saves the same values.
            sig_diariotrecho trechoComb = objCombinadaBL.SelectInformacoesAdicionais(this.SeqVooDia, this.SeqTrecho);
            txtAtdEspeciais.Text = trechoComb.atendespec;
            txtMalotes.Text = trechoComb.malote;
            txtAgente.Text = trechoComb.agente;
            txtSupervisor.Text = trechoComb.supervisor;
            txtObservacao.Text = trechoComb.observacaomvt;
            txtCombustivel.Text = trechoComb.combustivel.HasValue ? trechoComb.combustivel.Value.ToString() : string.Empty;

            // Each saved section is loaded into the tab with its section number. A section whose
            // tab was not created in Page_Init is skipped.
            foreach (sig_diariotrechocombsecao secao in objCombinadaBL.SelectEtapaCombinadaSecoes(this.SeqVooDia, this.SeqTrecho, seqCombinada))
            {
                int intNumSecao = Convert.ToInt32(secao.secao);
                AjaxControlToolkit.TabPanel tabSecao = (AjaxControlToolkit.TabPanel)tcPax.FindControl("tpSecaoPax" + intNumSecao.ToString());
                if (tabSecao != null)
                {
                    ((SecaoPaxCombinada)tabSecao.FindControl("secaoPaxCombinada")).CarregarSecao(secao);
                }
            }
        }

        /// <summary>
        /// For imported data, only the baggage weight and volume boxes and all passenger sections
        /// are locked. Cargo and hold boxes stay editable.
        /// </summary>
        private void VerificarImportacaoDados()
        {
            if (this.BlnDadosImportadosPeloRWImport)
            {
                txtBagLivrePesoLocal.Enabled = false;
                txtBagExcessoPesoLocal.Enabled = false;
                txtBagLivrePesoCnxIn.Enabled = false;
                txtBagExcessoPesoCnxIn.Enabled = false;
                txtBagLivreVolLocal.Enabled = false;
                txtBagExcessoVolLocal.Enabled = false;
                txtBagLivreVolCnxIn.Enabled = false;
                txtBagExcessoVolCnxIn.Enabled = false;
                // Uses the same tab lookup as the other section loops, so it relies on Page_Init
                // having created every tab from 1 to QtdSecaoPax.
                for (int i = 1; i <= QtdSecaoPax; i++)
                {
                    ((SecaoPaxCombinada)((AjaxControlToolkit.TabPanel)tcPax.FindControl("tpSecaoPax" + i.ToString())).FindControl("secaoPaxCombinada")).DesabilitarCampos();
                }
            }
        }

        /// <summary>
        /// Counts the aircraft's holds with the same flag rule as the QtdPoroes getter and stores
        /// the result through the setter. Then it sets visibility and editing for every hold
        /// control.
        /// </summary>
        private void VerificarExibicaoPoroes()
        {
            sig_aeronave aeronave = objCombinadaBL.SelectAeronave(this.SeqVooDia, this.SeqTrecho);

            bool poraoAlto = aeronave.flgporao1.HasValue && aeronave.flgporao1.Value.ToString().ToUpper().Equals("S");
            bool poraoBaixo = aeronave.flgporao2.HasValue && aeronave.flgporao2.Value.ToString().ToUpper().Equals("S");
            bool poraoCarga3 = aeronave.flgporao3.HasValue && aeronave.flgporao3.Value.ToString().ToUpper().Equals("S");
            bool poraoCarga4 = aeronave.flgporao4.HasValue && aeronave.flgporao4.Value.ToString().ToUpper().Equals("S");
            bool poraoCarga5 = aeronave.flgporao5.HasValue && aeronave.flgporao5.Value.ToString().ToUpper().Equals("S");
            bool poraoCarga6 = aeronave.flgporao6.HasValue && aeronave.flgporao6.Value.ToString().ToUpper().Equals("S");

            int qtdPoroes = 0;
            qtdPoroes += poraoAlto ? 1 : 0;
            qtdPoroes += poraoBaixo ? 1 : 0;
            qtdPoroes += poraoCarga3 ? 1 : 0;
            qtdPoroes += poraoCarga4 ? 1 : 0;
            qtdPoroes += poraoCarga5 ? 1 : 0;
            qtdPoroes += poraoCarga6 ? 1 : 0;

            this.QtdPoroes = qtdPoroes;

            // The custom validator is active only when hold weights are typed by hand, which is
            // with two or more holds.
            custValBagLivreLocal.Enabled = qtdPoroes > 1;

            // With no holds, both hold panels are hidden, and btnGravar_Click then saves all holds
            // as 0.
            pnlPorao.Visible = qtdPoroes > 0;
            pnlPoraoTran.Visible = qtdPoroes > 0;

            lblPorao1.Visible = poraoAlto;
            txtPorao1.Visible = poraoAlto;
            // Hold boxes are editable only with two or more holds. A single hold is filled
            // automatically, in the browser by CalculaPesoPorao and on save by btnGravar_Click.
            txtPorao1.Enabled = qtdPoroes > 1;
            lblPorao2.Visible = poraoBaixo;
            txtPorao2.Visible = poraoBaixo;
            txtPorao2.Enabled = qtdPoroes > 1;
            lblPorao3.Visible = poraoCarga3;
            txtPorao3.Visible = poraoCarga3;
            txtPorao3.Enabled = qtdPoroes > 1;
            lblPorao4.Visible = poraoCarga4;
            txtPorao4.Visible = poraoCarga4;
            txtPorao4.Enabled = qtdPoroes > 1;
            lblPorao5.Visible = poraoCarga5;
            txtPorao5.Visible = poraoCarga5;
            txtPorao5.Enabled = qtdPoroes > 1;
            lblPorao6.Visible = poraoCarga6;
            txtPorao6.Visible = poraoCarga6;
            txtPorao6.Enabled = qtdPoroes > 1;

            // Transit hold controls follow the same flags but are never disabled.
            lblPorao1Tran.Visible = poraoAlto;
            txtPorao1Tran.Visible = poraoAlto;
            lblPorao2Tran.Visible = poraoBaixo;
            txtPorao2Tran.Visible = poraoBaixo;
            lblPorao3Tran.Visible = poraoCarga3;
            txtPorao3Tran.Visible = poraoCarga3;
            lblPorao4Tran.Visible = poraoCarga4;
            txtPorao4Tran.Visible = poraoCarga4;
            lblPorao5Tran.Visible = poraoCarga5;
            txtPorao5Tran.Visible = poraoCarga5;
            lblPorao6Tran.Visible = poraoCarga6;
            txtPorao6Tran.Visible = poraoCarga6;
        }

        /// <summary>
        /// Clears every passenger section and returns the tab strip to the first tab.
        /// </summary>
        private void LimparSecoesPax()
        {
            for (int i = 1; i <= this.QtdSecaoPax; i++)
            {
                ((SecaoPaxCombinada)((AjaxControlToolkit.TabPanel)tcPax.FindControl("tpSecaoPax" + i.ToString())).FindControl("secaoPaxCombinada")).LimparSecaoPaxCombinada();
            }

            tcPax.ActiveTabIndex = 0;
        }

        /// <summary>
        /// Empties every TextBox found at any depth under the given control. Other controls are
        /// searched only through their children, and their own values are kept.
        /// </summary>
        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control ctr in controle.Controls)
            {
                if (ctr is TextBox)
                {
                    ((TextBox)ctr).Text = string.Empty;
                }
                else if (ctr.HasControls())
                {
                    this.LimparCaixasDeTexto(ctr);
                }
            }
        }

        /// <summary>
        /// Clears all sections and every text box in the edit panels. The flag then shows or hides
        /// the edit areas and the save and cancel buttons.
        /// </summary>
        private void LimparCampos(bool exibirCampos)
        {
            this.LimparSecoesPax();
            this.LimparCaixasDeTexto(pnlBagagem);
            this.LimparCaixasDeTexto(pnlCarga);
            this.LimparCaixasDeTexto(pnlPorao);
            this.LimparCaixasDeTexto(pnlPaxTran);
            this.LimparCaixasDeTexto(pnlBagagemTran);
            this.LimparCaixasDeTexto(pnlCargaTran);
            this.LimparCaixasDeTexto(pnlPoraoTran);
            this.LimparCaixasDeTexto(divInformacoesAdicionais);

            // Hidden areas are not rendered, so the client scripts find no element for their boxes
            // while the form is closed.
            divEmbarque.Visible = exibirCampos;
            divConexao.Visible = exibirCampos;
            divInformacoesAdicionais.Visible = exibirCampos;
            btnCancelar.Visible = exibirCampos;
            btnGravar.Visible = exibirCampos;
        }

        /// <summary>
        /// Shows a browser alert. Single quotes are escaped so that the message cannot end the
        /// JavaScript string early.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder strJS = new StringBuilder();
            strJS.Append("alert('");
            strJS.Append(mensagem.Replace("'", "\\'"));
            strJS.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", strJS.ToString(), true);
        }

        /// <summary>
        /// Joins all messages into one alert separated by the JavaScript escape \n, escaping single
        /// quotes in each. An empty list gives an empty alert.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder strErro = new StringBuilder();
            strErro.Append("alert('");

            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    strErro.Append("\\n");
                }
                strErro.Append(erros[i].Replace("'", "\\'"));
            }
            strErro.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", strErro.ToString(), true);
        }

        /// <summary>
        /// Reports whether the box holds a whole number. A blank or non-integer box adds a message
        /// naming the field, moves focus to it and returns false with intTmp = 0.
        /// </summary>
        private bool VerificarPreenchimentoCampo(TextBox campo, string nomeCampo, out int intTmp, ref List<string> erros)
        {
            intTmp = 0;

            if (string.IsNullOrEmpty(campo.Text.Trim()))
            {
                erros.Add("Preencha o campo " + nomeCampo + ", por favor!");
                campo.Focus();
                return false;
            }
            if (!int.TryParse(campo.Text.Trim(), out intTmp))
            {
                erros.Add("Preencha o campo " + nomeCampo + " com um número inteiro, por favor!");
                campo.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Atributos/JavaScripts

        /// <summary>
        /// Attaches the recalculation scripts to the weight and volume boxes. With a single hold,
        /// each weight change also copies the new total into that hold, matching what the save
        /// does.
        /// </summary>
        private void AdicionarAtributos()
        {
            string strCalcPeso;
            if (this.QtdPoroes == 1)
            {
                strCalcPeso = "CalculaPesoCampos(); CalculaPesoPorao();";
            }
            else
            {
                strCalcPeso = "CalculaPesoCampos();";
            }

            txtBagLivrePesoLocal.Attributes.Add("onchange", strCalcPeso);
            txtBagExcessoPesoLocal.Attributes.Add("onchange", strCalcPeso);
            txtBagLivrePesoCnxIn.Attributes.Add("onchange", strCalcPeso);
            txtBagExcessoPesoCnxIn.Attributes.Add("onchange", strCalcPeso);
            txtCargaPagaPesoLocal.Attributes.Add("onchange", strCalcPeso);
            txtCargaGratisPesoLocal.Attributes.Add("onchange", strCalcPeso);
            txtCargaPagaPesoCnxIn.Attributes.Add("onchange", strCalcPeso);
            txtCargaGratisPesoCnxIn.Attributes.Add("onchange", strCalcPeso);

            // Volume changes update only the volume totals and never affect the holds.
            txtBagLivreVolLocal.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtBagExcessoVolLocal.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtBagLivreVolCnxIn.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtBagExcessoVolCnxIn.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtCargaPagaVolLocal.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtCargaGratisVolLocal.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtCargaPagaVolCnxIn.Attributes.Add("onchange", "CalculaVolumeCampos();");
            txtCargaGratisVolCnxIn.Attributes.Add("onchange", "CalculaVolumeCampos();");
        }

        /// <summary>
        /// Generates the page's four client functions with the current ClientIDs embedded, so they
        /// must be built after the controls have their final IDs. The functions recompute weight
        /// and volume totals, check the hold sum and fill a single hold.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            StringBuilder strJavaScript = new StringBuilder();
            // CalculaPesoCampos: reads each local and connection weight box, treats blank or
            // non-numeric text as 0 and writes the four totals into their boxes.
            strJavaScript.Append("function CalculaPesoCampos()" + System.Environment.NewLine);
            strJavaScript.Append("{" + System.Environment.NewLine);
            strJavaScript.Append("\t// Bagagem Livre Peso").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivrePesoLocal = document.getElementById('").Append(txtBagLivrePesoLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            // isNaN('') is false, so the trim check is what turns an empty box into 0. Text like
            // "12a" fails isNaN and also becomes 0.
            strJavaScript.Append("\tif (isNaN(txtBagLivrePesoLocal) || txtBagLivrePesoLocal.trim() == '') { txtBagLivrePesoLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivrePesoCnxIn = document.getElementById('").Append(txtBagLivrePesoCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagLivrePesoCnxIn) || txtBagLivrePesoCnxIn.trim() == '') { txtBagLivrePesoCnxIn = 0; }").Append(System.Environment.NewLine);
            // Both values are parsed in base 10 before adding. Without parseInt, + would join the
            // strings, for example '50' and '30' into '5030' instead of 80.
            strJavaScript.Append("\tvar txtBagLivrePesoTotal = ((parseInt(txtBagLivrePesoLocal, 10)) + (parseInt(txtBagLivrePesoCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);
            strJavaScript.Append("\t// Bagagem Excesso Peso").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoLocal = document.getElementById('").Append(txtBagExcessoPesoLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagExcessoPesoLocal) || txtBagExcessoPesoLocal.trim() == '') { txtBagExcessoPesoLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoCnxIn = document.getElementById('").Append(txtBagExcessoPesoCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagExcessoPesoCnxIn) || txtBagExcessoPesoCnxIn.trim() == '') { txtBagExcessoPesoCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoTotal = ((parseInt(txtBagExcessoPesoLocal, 10)) + (parseInt(txtBagExcessoPesoCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);
            strJavaScript.Append("\t// Carga Paga Peso").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoLocal = document.getElementById('").Append(txtCargaPagaPesoLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaPagaPesoLocal) || txtCargaPagaPesoLocal.trim() == '') { txtCargaPagaPesoLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoCnxIn = document.getElementById('").Append(txtCargaPagaPesoCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaPagaPesoCnxIn) || txtCargaPagaPesoCnxIn.trim() == '') { txtCargaPagaPesoCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoTotal = ((parseInt(txtCargaPagaPesoLocal, 10)) + (parseInt(txtCargaPagaPesoCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);
            strJavaScript.Append("\t// Carga Gratis Peso").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoLocal = document.getElementById('").Append(txtCargaGratisPesoLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaGratisPesoLocal) || txtCargaGratisPesoLocal.trim() == '') { txtCargaGratisPesoLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoCnxIn = document.getElementById('").Append(txtCargaGratisPesoCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaGratisPesoCnxIn) || txtCargaGratisPesoCnxIn.trim() == '') { txtCargaGratisPesoCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoTotal = ((parseInt(txtCargaGratisPesoLocal, 10)) + (parseInt(txtCargaGratisPesoCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);
            // These lookups assume the total boxes are rendered. When they are hidden the element
            // is missing and the assignment throws in the browser.
            strJavaScript.Append("\tdocument.getElementById('").Append(txtBagLivrePesoTotal.ClientID).Append("').value = txtBagLivrePesoTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tdocument.getElementById('").Append(txtBagExcessoPesoTotal.ClientID).Append("').value = txtBagExcessoPesoTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tdocument.getElementById('").Append(txtCargaPagaPesoTotal.ClientID).Append("').value = txtCargaPagaPesoTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tdocument.getElementById('").Append(txtCargaGratisPesoTotal.ClientID).Append("').value = txtCargaGratisPesoTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);
            strJavaScript.Append("}" + System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            // VerificarPesoBagCargaPoroes: has the source and args signature of a custom-validator
            // client function and sets arg.IsValid. It sums the eight weights and the six holds.
            strJavaScript.Append("function VerificarPesoBagCargaPoroes(value, arg)" + System.Environment.NewLine);
            strJavaScript.Append("{" + System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagLivrePesoLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivrePesoLocal = document.getElementById('").Append(txtBagLivrePesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            // A hidden server control is not rendered, so getElementById returns null. The null
            // check makes absent holds and boxes count as 0.
            strJavaScript.Append("\tif ((txtBagLivrePesoLocal != null) && !isNaN(txtBagLivrePesoLocal.value) && txtBagLivrePesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagLivrePesoLocal = parseInt(txtBagLivrePesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagExcessoPesoLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoLocal = document.getElementById('").Append(txtBagExcessoPesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagExcessoPesoLocal != null) && !isNaN(txtBagExcessoPesoLocal.value) && txtBagExcessoPesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagExcessoPesoLocal = parseInt(txtBagExcessoPesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagLivrePesoCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivrePesoCnxIn = document.getElementById('").Append(txtBagLivrePesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagLivrePesoCnxIn != null) && !isNaN(txtBagLivrePesoCnxIn.value) && txtBagLivrePesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagLivrePesoCnxIn = parseInt(txtBagLivrePesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagExcessoPesoCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoCnxIn = document.getElementById('").Append(txtBagExcessoPesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagExcessoPesoCnxIn != null) && !isNaN(txtBagExcessoPesoCnxIn.value) && txtBagExcessoPesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagExcessoPesoCnxIn = parseInt(txtBagExcessoPesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaPagaLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoLocal = document.getElementById('").Append(txtCargaPagaPesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaPagaPesoLocal != null) && !isNaN(txtCargaPagaPesoLocal.value) && txtCargaPagaPesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaPagaLocal = parseInt(txtCargaPagaPesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaGratisLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoLocal = document.getElementById('").Append(txtCargaGratisPesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaGratisPesoLocal != null) && !isNaN(txtCargaGratisPesoLocal.value) && txtCargaGratisPesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaGratisLocal = parseInt(txtCargaGratisPesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaPagaCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoCnxIn = document.getElementById('").Append(txtCargaPagaPesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaPagaPesoCnxIn != null) && !isNaN(txtCargaPagaPesoCnxIn.value) && txtCargaPagaPesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaPagaCnxIn = parseInt(txtCargaPagaPesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaGratisCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoCnxIn = document.getElementById('").Append(txtCargaGratisPesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaGratisPesoCnxIn != null) && !isNaN(txtCargaGratisPesoCnxIn.value) && txtCargaGratisPesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaGratisCnxIn = parseInt(txtCargaGratisPesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intPorao1 = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtPorao1 = document.getElementById('").Append(txtPorao1.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtPorao1 != null) && !isNaN(txtPorao1.value) && txtPorao1.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintPorao1 = parseInt(txtPorao1.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intPorao2 = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtPorao2 = document.getElementById('").Append(txtPorao2.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtPorao2 != null) && !isNaN(txtPorao2.value) && txtPorao2.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintPorao2 = parseInt(txtPorao2.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intPorao3 = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtPorao3 = document.getElementById('").Append(txtPorao3.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtPorao3 != null) && !isNaN(txtPorao3.value) && txtPorao3.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintPorao3 = parseInt(txtPorao3.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intPorao4 = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtPorao4 = document.getElementById('").Append(txtPorao4.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtPorao4 != null) && !isNaN(txtPorao4.value) && txtPorao4.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintPorao4 = parseInt(txtPorao4.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intPorao5 = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtPorao5 = document.getElementById('").Append(txtPorao5.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtPorao5 != null) && !isNaN(txtPorao5.value) && txtPorao5.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintPorao5 = parseInt(txtPorao5.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intPorao6 = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtPorao6 = document.getElementById('").Append(txtPorao6.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtPorao6 != null) && !isNaN(txtPorao6.value) && txtPorao6.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintPorao6 = parseInt(txtPorao6.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intSomaPesoBagagemCarga = 0;").Append(System.Environment.NewLine);
            // This is the same eight-value sum that btnGravar_Click builds on the server as
            // somaPesoBagagemCarga.
            strJavaScript.Append("\tintSomaPesoBagagemCarga = parseInt(intBagLivrePesoLocal, 10) + parseInt(intBagExcessoPesoLocal, 10) + parseInt(intBagLivrePesoCnxIn, 10) + parseInt(intBagExcessoPesoCnxIn, 10) + parseInt(intCargaPagaLocal, 10) + parseInt(intCargaGratisLocal, 10) + parseInt(intCargaPagaCnxIn, 10) + parseInt(intCargaGratisCnxIn, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intSomaPesoPoroes = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tintSomaPesoPoroes = parseInt(intPorao1, 10) + parseInt(intPorao2, 10) + parseInt(intPorao3, 10) + parseInt(intPorao4, 10) + parseInt(intPorao5, 10) + parseInt(intPorao6, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            // Valid only when the two sums are equal, the same rule as the server's hold check.
            // For example, weights summing to 150 with holds 100 and 40 are invalid.
            strJavaScript.Append("\targ.IsValid = (parseInt(intSomaPesoBagagemCarga, 10) == parseInt(intSomaPesoPoroes, 10));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);


            strJavaScript.Append("}" + System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            // CalculaPesoPorao: computes the baggage-plus-cargo sum the same way as the validator,
            // then writes it into the first hold box that is rendered and returns. It is attached
            // only when QtdPoroes is 1.
            strJavaScript.Append("function CalculaPesoPorao()" + System.Environment.NewLine);
            strJavaScript.Append("{" + System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagLivrePesoLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivrePesoLocal = document.getElementById('").Append(txtBagLivrePesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagLivrePesoLocal != null) && !isNaN(txtBagLivrePesoLocal.value) && txtBagLivrePesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagLivrePesoLocal = parseInt(txtBagLivrePesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagExcessoPesoLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoLocal = document.getElementById('").Append(txtBagExcessoPesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagExcessoPesoLocal != null) && !isNaN(txtBagExcessoPesoLocal.value) && txtBagExcessoPesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagExcessoPesoLocal = parseInt(txtBagExcessoPesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagLivrePesoCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivrePesoCnxIn = document.getElementById('").Append(txtBagLivrePesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagLivrePesoCnxIn != null) && !isNaN(txtBagLivrePesoCnxIn.value) && txtBagLivrePesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagLivrePesoCnxIn = parseInt(txtBagLivrePesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intBagExcessoPesoCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoPesoCnxIn = document.getElementById('").Append(txtBagExcessoPesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtBagExcessoPesoCnxIn != null) && !isNaN(txtBagExcessoPesoCnxIn.value) && txtBagExcessoPesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintBagExcessoPesoCnxIn = parseInt(txtBagExcessoPesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaPagaLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoLocal = document.getElementById('").Append(txtCargaPagaPesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaPagaPesoLocal != null) && !isNaN(txtCargaPagaPesoLocal.value) && txtCargaPagaPesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaPagaLocal = parseInt(txtCargaPagaPesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaGratisLocal = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoLocal = document.getElementById('").Append(txtCargaGratisPesoLocal.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaGratisPesoLocal != null) && !isNaN(txtCargaGratisPesoLocal.value) && txtCargaGratisPesoLocal.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaGratisLocal = parseInt(txtCargaGratisPesoLocal.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaPagaCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaPesoCnxIn = document.getElementById('").Append(txtCargaPagaPesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaPagaPesoCnxIn != null) && !isNaN(txtCargaPagaPesoCnxIn.value) && txtCargaPagaPesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaPagaCnxIn = parseInt(txtCargaPagaPesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intCargaGratisCnxIn = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisPesoCnxIn = document.getElementById('").Append(txtCargaGratisPesoCnxIn.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif ((txtCargaGratisPesoCnxIn != null) && !isNaN(txtCargaGratisPesoCnxIn.value) && txtCargaGratisPesoCnxIn.value.trim() != '')").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\tintCargaGratisCnxIn = parseInt(txtCargaGratisPesoCnxIn.value, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar intSomaPesoBagagemCarga = 0;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tintSomaPesoBagagemCarga = parseInt(intBagLivrePesoLocal, 10) + parseInt(intBagExcessoPesoLocal, 10) + parseInt(intBagLivrePesoCnxIn, 10) + parseInt(intBagExcessoPesoCnxIn, 10) + parseInt(intCargaPagaLocal, 10) + parseInt(intCargaGratisLocal, 10) + parseInt(intCargaPagaCnxIn, 10) + parseInt(intCargaGratisCnxIn, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar txtPorao1 = document.getElementById('").Append(txtPorao1.ClientID).Append("');").Append(System.Environment.NewLine);
            // Only holds the aircraft has are rendered, so the first non-null element is the
            // single visible hold. This matches the server's first-visible branch.
            strJavaScript.Append("\tif (txtPorao1 != null)").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\ttxtPorao1.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\treturn;").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar txtPorao2 = document.getElementById('").Append(txtPorao2.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (txtPorao2 != null)").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\ttxtPorao2.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\treturn;").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar txtPorao3 = document.getElementById('").Append(txtPorao3.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (txtPorao3 != null)").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\ttxtPorao3.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\treturn;").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar txtPorao4 = document.getElementById('").Append(txtPorao4.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (txtPorao4 != null)").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\ttxtPorao4.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\treturn;").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar txtPorao5 = document.getElementById('").Append(txtPorao5.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (txtPorao5 != null)").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\ttxtPorao5.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\treturn;").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\tvar txtPorao6 = document.getElementById('").Append(txtPorao6.ClientID).Append("');").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (txtPorao6 != null)").Append(System.Environment.NewLine);
            strJavaScript.Append("\t{").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\ttxtPorao6.value = parseInt(intSomaPesoBagagemCarga, 10);").Append(System.Environment.NewLine);
            strJavaScript.Append("\t\treturn;").Append(System.Environment.NewLine);
            strJavaScript.Append("\t}").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("}" + System.Environment.NewLine);


            // CalculaVolumeCampos: the volume counterpart of CalculaPesoCampos. It applies the
            // same blank-to-zero and base-10 rules to the eight volume boxes and writes the four
            // volume totals.
            strJavaScript.Append("function CalculaVolumeCampos()" + System.Environment.NewLine);
            strJavaScript.Append("{" + System.Environment.NewLine);

            strJavaScript.Append("\t// Bagagem Livre Volume").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivreVolLocal = document.getElementById('").Append(txtBagLivreVolLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagLivreVolLocal) || txtBagLivreVolLocal.trim() == '') { txtBagLivreVolLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivreVolCnxIn = document.getElementById('").Append(txtBagLivreVolCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagLivreVolCnxIn) || txtBagLivreVolCnxIn.trim() == '') { txtBagLivreVolCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagLivreVolTotal = ((parseInt(txtBagLivreVolLocal, 10)) + (parseInt(txtBagLivreVolCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\t// Bagagem Excesso Volume").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoVolLocal = document.getElementById('").Append(txtBagExcessoVolLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagExcessoVolLocal) || txtBagExcessoVolLocal.trim() == '') { txtBagExcessoVolLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoVolCnxIn = document.getElementById('").Append(txtBagExcessoVolCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtBagExcessoVolCnxIn) || txtBagExcessoVolCnxIn.trim() == '') { txtBagExcessoVolCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtBagExcessoVolTotal = ((parseInt(txtBagExcessoVolLocal, 10)) + (parseInt(txtBagExcessoVolCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\t// Carga Paga Volume").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaVolLocal = document.getElementById('").Append(txtCargaPagaVolLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaPagaVolLocal) || txtCargaPagaVolLocal.trim() == '') { txtCargaPagaVolLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaVolCnxIn = document.getElementById('").Append(txtCargaPagaVolCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaPagaVolCnxIn) || txtCargaPagaVolCnxIn.trim() == '') { txtCargaPagaVolCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaPagaVolTotal = ((parseInt(txtCargaPagaVolLocal, 10)) + (parseInt(txtCargaPagaVolCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("\t// Carga Gratis Volume").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisVolLocal = document.getElementById('").Append(txtCargaGratisVolLocal.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaGratisVolLocal) || txtCargaGratisVolLocal.trim() == '') { txtCargaGratisVolLocal = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisVolCnxIn = document.getElementById('").Append(txtCargaGratisVolCnxIn.ClientID).Append("').value;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tif (isNaN(txtCargaGratisVolCnxIn) || txtCargaGratisVolCnxIn.trim() == '') { txtCargaGratisVolCnxIn = 0; }").Append(System.Environment.NewLine);
            strJavaScript.Append("\tvar txtCargaGratisVolTotal = ((parseInt(txtCargaGratisVolLocal, 10)) + (parseInt(txtCargaGratisVolCnxIn, 10)));").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            // Writes the totals back into the volume total boxes. The boxes must be rendered,
            // which holds while the edit areas are visible.
            strJavaScript.Append("\tdocument.getElementById('").Append(txtBagLivreVolTotal.ClientID).Append("').value = txtBagLivreVolTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tdocument.getElementById('").Append(txtBagExcessoVolTotal.ClientID).Append("').value = txtBagExcessoVolTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tdocument.getElementById('").Append(txtCargaPagaVolTotal.ClientID).Append("').value = txtCargaPagaVolTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append("\tdocument.getElementById('").Append(txtCargaGratisVolTotal.ClientID).Append("').value = txtCargaGratisVolTotal;").Append(System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            strJavaScript.Append("}" + System.Environment.NewLine);
            strJavaScript.Append(System.Environment.NewLine);

            // The block is emitted near the top of the form under the key FuncoesJS. A second
            // registration with that key during the same request would be ignored, and passing
            // true wraps the code in script tags.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS", strJavaScript.ToString(), true);
        }

        #endregion

      
    }
}
