/*
 * Renders a read-only transit report for one flight leg. The leg is identified by query-string
 * keys that are copied into ViewState on first use. On the first request Page_Load switches a
 * MultiView to one of two views and runs the loader for that view. Each loader reads the leg
 * record, shifts landing and takeoff times by the flight's time-zone offset, builds crew HTML and
 * totals a combined-legs dataset into transit and local figures. It then binds a repeater whose
 * ItemDataBound handlers attach child rows through named DataRelations. The sector view also
 * builds one passenger total per section and sizes its table colspans to the section count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using OBVARIX.Common;

namespace OBVARIX.Web.Aeroporto
{
    public partial class RelatorioTransito : Base.BasePage
    {
        #region [ Private ]
        /// <summary>
        /// Read from the "seqvoodia" query key on first access and kept in ViewState, so later
        /// reads, postbacks included, use the stored value. Convert.ToInt32 gives 0 when the key is
        /// absent and throws FormatException for non-numeric text.
        /// </summary>
        int SeqVooDia { get { if (ViewState["SeqVooDia"] == null) ViewState["SeqVooDia"] = Request.QueryString["seqvoodia"]; return Convert.ToInt32(ViewState["SeqVooDia"]); } }
        /// <summary>
        /// Same lazy ViewState caching, for the leg key in "seqtrecho"; together with SeqVooDia it
        /// is passed to every business-layer query on this page.
        /// </summary>
        int SeqTrecho { get { if (ViewState["SeqTrecho"] == null) ViewState["SeqTrecho"] = Request.QueryString["seqtrecho"]; return Convert.ToInt32(ViewState["SeqTrecho"]); } }

        /// <summary>
        /// Chooses the report view in Page_Load. Convert.ToBoolean accepts "true" or "false" in any
        /// letter case, and a missing key gives false, which selects the view without sectors; text
        /// such as "1" throws FormatException.
        /// </summary>
        bool ExibirSetores { get { if (ViewState["ExibirSetores"] == null) ViewState["ExibirSetores"] = Request.QueryString["exibirsetores"]; return Convert.ToBoolean(ViewState["ExibirSetores"]); } }

        /// <summary>
        /// One business-layer instance per page object, shared by both loaders for all of their
        /// queries.
        /// </summary>
        MovimentoTransitoBL objMovimentoTransitoBL = new MovimentoTransitoBL();
        #endregion [ Private ]

        /// <summary>
        /// Queries and binds only on the first request; on postback the labels and repeaters rely
        /// on view state to keep what was rendered.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The flag chooses both the active view and the loader. Each loader writes only to
                // the controls of its own view, so the two must stay paired.
                if (ExibirSetores)
                {
                    this.mvwMovimentoTransito.SetActiveView(this.vwRelatorioComSetores);
                    this.CarregarDadosMovimentoTransitoComSetores();
                }
                else
                {
                    this.mvwMovimentoTransito.SetActiveView(this.vwRelatorioSemSetores);
                    this.CarregarDadosMovimentoTransitoSemSetores();
                }
            }
        }

        #region [ Events ]
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Server.Transfer executes the bridge page on the server inside the same request, so
            // the browser keeps this page's URL; the target page name travels in paginaDestino.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemtransito.asp");
        }

        /// <summary>
        /// Gives each combined-leg item its own nested repeater of transit child rows.
        /// </summary>
        protected void repCombinada_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // DataItem is null for header, footer and separator items, so the cast yields null and
            // those items are skipped.
            DataRowView drv = e.Item.DataItem as DataRowView;

            if (drv != null)
            {
                // FindControl returns null when the item's template lacks the control, and then
                // nothing is bound.
                Repeater repCombinadaTran = e.Item.FindControl("repCombinadaTran") as Repeater;
                if (repCombinadaTran != null)
                {
                    // CreateChildView follows the named DataRelation from this row. The name must
                    // match a relation whose parent table is the one bound to repCombinada, or the
                    // call fails.
                    repCombinadaTran.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasTran");
                    repCombinadaTran.DataBind();
                }
            }
        }

        /// <summary>
        /// In the sector view each combined-leg item fills three nested repeaters: transit pax per
        /// sector, local pax per sector, and transit child rows.
        /// </summary>
        protected void repCombinadaSetores_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;

            if (drv != null)
            {
                Repeater repPaxTranSetores = e.Item.FindControl("repPaxTranSetores") as Repeater;
                if (repPaxTranSetores != null)
                {
                    // The transit-pax and local-pax repeaters are bound to the same sector child
                    // rows; which columns each one shows is left to its template.
                    repPaxTranSetores.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasSetores");
                    repPaxTranSetores.DataBind();
                }

                Repeater repPaxLocalSetores = e.Item.FindControl("repPaxLocalSetores") as Repeater;
                if (repPaxLocalSetores != null)
                {
                    repPaxLocalSetores.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasSetores");
                    repPaxLocalSetores.DataBind();
                }

                Repeater repCombinadaTranSetores = e.Item.FindControl("repCombinadaTranSetores") as Repeater;
                if (repCombinadaTranSetores != null)
                {
                    // Binding this repeater raises repCombinadaTranSetores_ItemDataBound for each
                    // transit row, which goes one level deeper.
                    repCombinadaTranSetores.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasTran");
                    repCombinadaTranSetores.DataBind();
                }
            }
        }

        /// <summary>
        /// Third nesting level: each transit child row gets its own sector rows through the
        /// relation from the transit table to the transit-sector table.
        /// </summary>
        protected void repCombinadaTranSetores_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = e.Item.DataItem as DataRowView;

            if (drv != null)
            {
                // As above, a header or footer item, or a template without this control, binds
                // nothing.
                Repeater repCombTranPaxSetores = e.Item.FindControl("repCombTranPaxSetores") as Repeater;
                if (repCombTranPaxSetores != null)
                {
                    repCombTranPaxSetores.DataSource = drv.CreateChildView("dtEtapasCombinadasTran_dtEtapasCombinadasTranSetores");
                    repCombTranPaxSetores.DataBind();
                }
            }
        }
        #endregion [ Events ]

        #region [ Methods ]
        /// <summary>
        /// Fills the view without sectors in order: leg header and onboard figures from the leg
        /// record, crew lists and POB, then transit and local totals. It ends by binding
        /// repCombinada, which is what raises repCombinada_ItemDataBound.
        /// </summary>
        private void CarregarDadosMovimentoTransitoSemSetores()
        {
            // The result is dereferenced with no null check, as are sig_diariovoo and both airport
            // links below, so the leg must exist with those links loaded.
            sig_diariotrecho objMovimentoTransito = objMovimentoTransitoBL.SelectDiarioTrecho(this.SeqVooDia, this.SeqTrecho);

            this.lblNumeroVoo.Text = objMovimentoTransito.sig_diariovoo.nrvoo.ToString();

            // Null counts become 0. Adults are not stored; they are derived as paid pax minus
            // children, so paxpago 120 and paxchd 8 give 112 adults.
            decimal paxTotalBordo = (objMovimentoTransito.paxpago == null ? 0.0M : objMovimentoTransito.paxpago.Value);
            decimal paxChdTotalBordo = (objMovimentoTransito.paxchd == null ? 0.0M : objMovimentoTransito.paxchd.Value);
            decimal paxAdtTotalBordo = paxTotalBordo - paxChdTotalBordo;
            decimal paxInfTotalBordo = (objMovimentoTransito.paxinf == null ? 0.0M : objMovimentoTransito.paxinf.Value);
            decimal paxDhcTotalBordo = (objMovimentoTransito.paxdhc == null ? 0.0M : objMovimentoTransito.paxdhc.Value);
            decimal paxPadTotalBordo = (objMovimentoTransito.paxpad == null ? 0.0M : objMovimentoTransito.paxpad.Value);
            // Because adults come from paxpago, adding children back makes this paxpago + inf +
            // dhc + pad: 112 + 8 + 2 inf + 1 dhc + 0 pad = 123. Counted crew is added further
            // down.
            decimal resPOB = paxAdtTotalBordo + paxChdTotalBordo + paxInfTotalBordo + paxDhcTotalBordo + paxPadTotalBordo;

            this.lblPaxAdtTotalBordo.Text = paxAdtTotalBordo.ToString();
            this.lblPaxChdTotalBordo.Text = paxChdTotalBordo.ToString();
            this.lblPaxInfTotalBordo.Text = paxInfTotalBordo.ToString();
            this.lblPaxDhcTotalBordo.Text = paxDhcTotalBordo.ToString();
            this.lblPaxPadTotalBordo.Text = paxPadTotalBordo.ToString();
            // Baggage volume is free plus excess volume, each null read as 0. The weight on the
            // next line adds the two baggage weights directly.
            this.lblVolumeBagagemTotalBordo.Text = ((objMovimentoTransito.baglivrevol == null ? 0.0M : objMovimentoTransito.baglivrevol.Value) + (objMovimentoTransito.bagexcessovol == null ? 0.0M : objMovimentoTransito.bagexcessovol.Value)).ToString();
            this.lblPesoBagagemTotalBordo.Text = (objMovimentoTransito.baglivre + objMovimentoTransito.bagexcesso).ToString();
            this.lblVolumeCargaPagaTotalBordo.Text = (objMovimentoTransito.cargapagavol == null ? 0.0M : objMovimentoTransito.cargapagavol.Value).ToString();
            this.lblPesoCargaPagaTotalBordo.Text = objMovimentoTransito.cargapaga.ToString();
            this.lblVolumeCargaGratisTotalBordo.Text = (objMovimentoTransito.cargagratisvol == null ? 0.0M : objMovimentoTransito.cargagratisvol.Value).ToString();
            this.lblPesoCargaGratisTotalBordo.Text = objMovimentoTransito.cargagratis.ToString();
            // Label.Text is written out as raw HTML, so every free-text field is encoded. The
            // hand-built strings below depend on that raw output for their &nbsp; and span markup.
            this.lblObservacao.Text = Server.HtmlEncode(objMovimentoTransito.observacaomvt);
            this.lblCodigoIataOrigem.Text = Server.HtmlEncode(objMovimentoTransito.sig_aeroportoOrigem.codiata);
            this.lblCodigoIataDestino.Text = Server.HtmlEncode(objMovimentoTransito.sig_aeroportoDestino.codiata);
            // When the leg has no aircraft link the prefix prints blank instead of dereferencing
            // null.
            this.lblPrefixoAeronave.Text = (objMovimentoTransito.sig_aeronave != null) ? Server.HtmlEncode(objMovimentoTransito.sig_aeronave.prefixo) : string.Empty;
            // Fuel is a value, not free text, so it is printed without encoding, and null prints
            // empty.
            this.lblFuel.Text = objMovimentoTransito.combustivel == null ? string.Empty : objMovimentoTransito.combustivel.ToString();
            this.lblAtdEspeciais.Text = Server.HtmlEncode(objMovimentoTransito.atendespec);
            this.lblMalotes.Text = Server.HtmlEncode(objMovimentoTransito.malote);
            this.lblAgente.Text = Server.HtmlEncode(objMovimentoTransito.agente);
            this.lblSupervisor.Text = Server.HtmlEncode(objMovimentoTransito.supervisor);

            // Only the IATA code is encoded. The &nbsp; separators and the dd/MM/yyyy operation
            // date go straight into the label, which renders them as markup.
            this.lblLocalData.Text = Server.HtmlEncode(objMovimentoTransito.sig_aeroportoOrigem.codiata) + "&nbsp;-&nbsp;" + objMovimentoTransito.sig_diariovoo.dtoper.ToString("dd/MM/yyyy");

            // Offset for this flight day. A missing record, or text that double.TryParse rejects,
            // leaves 0, and then times print unshifted.
            sig_fusovalor fusoValor = objMovimentoTransitoBL.SelectFusoValorBySeqVooDia(this.SeqVooDia);
            double fusoValorDouble = 0.0;
            if (fusoValor != null)
                double.TryParse(fusoValor.fuso.ToString(), out fusoValorDouble);

            // Stored times are shifted by the negated offset: with fuso -3 a landing stored at
            // 15:00 prints 18:00, and with fuso 2 it prints 13:00. A null time prints empty.
            this.lblPouso.Text = objMovimentoTransito.pouso == null ? string.Empty : objMovimentoTransito.pouso.Value.AddHours(-fusoValorDouble).ToString("dd/MM/yyyy HH:mm");
            this.lblDecolagem.Text = objMovimentoTransito.decolagem == null ? string.Empty : objMovimentoTransito.decolagem.Value.AddHours(-fusoValorDouble).ToString("dd/MM/yyyy HH:mm");

            #region [ Composição da Tripulação ]
            System.Collections.Generic.List<TripulanteDTO> lstTripulantesVooTrecho = this.objMovimentoTransitoBL.SelectTripulantesVooTrecho(this.SeqVooDia, this.SeqTrecho);

            int qtdTotalTrp = 0;
            StringBuilder hmtlTrp = new StringBuilder();
            StringBuilder hmtlExtJmpObsTrp = new StringBuilder();

            // Splits the crew into two HTML lists. Function codes EXT, JMP and OBS, compared after
            // ToUpper, go to the second list and are not counted. Everyone else goes to the main
            // list and is counted toward POB, including members with no function code.
            foreach (TripulanteDTO trp in lstTripulantesVooTrecho)
            {
                // A null or empty function code fails the first test, so such members fall to the
                // counted branch.
                if (!string.IsNullOrEmpty(trp.CodFuncaoBordo) && (trp.CodFuncaoBordo.ToUpper().Equals("EXT") || trp.CodFuncaoBordo.ToUpper().Equals("JMP") || trp.CodFuncaoBordo.ToUpper().Equals("OBS")))
                {
                    // The spacer is added only when the builder already holds an entry, so it
                    // appears between entries and never before the first.
                    if (hmtlExtJmpObsTrp.Length > 0)
                        hmtlExtJmpObsTrp.Append(" &nbsp;&nbsp;&nbsp; ");

                    // Each entry is an outer lblStyle3 span holding the role code, with an inner
                    // lblStyle4 span for function, name and optional code. The two closing tags at
                    // the end keep the spans nested.
                    hmtlExtJmpObsTrp.Append("<span class='lblStyle3'>");
                    hmtlExtJmpObsTrp.Append(Server.HtmlEncode(trp.CodCargo)).Append(": <span class='lblStyle4'>");
                    // The function is always printed here, since this branch is reached only with
                    // a non-empty code.
                    hmtlExtJmpObsTrp.Append("(").Append(Server.HtmlEncode(trp.CodFuncaoBordo)).Append(")");
                    hmtlExtJmpObsTrp.Append(Server.HtmlEncode(trp.NomeGuerra));
                    if (!string.IsNullOrEmpty(trp.CodDac))
                    {
                        hmtlExtJmpObsTrp.Append("&nbsp;-&nbsp;");
                        hmtlExtJmpObsTrp.Append(Server.HtmlEncode(trp.CodDac));
                    }
                    hmtlExtJmpObsTrp.Append("</span>");
                    hmtlExtJmpObsTrp.Append("</span>");
                }
                else
                {
                    // Counts only main-list members; the counter feeds POB below.
                    qtdTotalTrp++;

                    if (hmtlTrp.Length > 0)
                        hmtlTrp.Append(" &nbsp;&nbsp;&nbsp; ");

                    hmtlTrp.Append("<span class='lblStyle3'>");
                    hmtlTrp.Append(Server.HtmlEncode(trp.CodCargo)).Append(": <span class='lblStyle4'>");
                    // In the counted list the parenthesised function appears only when a code is
                    // present.
                    if (!string.IsNullOrEmpty(trp.CodFuncaoBordo))
                        hmtlTrp.Append("(").Append(Server.HtmlEncode(trp.CodFuncaoBordo)).Append(")");
                    hmtlTrp.Append(Server.HtmlEncode(trp.NomeGuerra));
                    // The optional code is joined with a non-breaking " - " so it stays on the
                    // same line as the name.
                    if (!string.IsNullOrEmpty(trp.CodDac))
                    {
                        hmtlTrp.Append("&nbsp;-&nbsp;");
                        hmtlTrp.Append(Server.HtmlEncode(trp.CodDac));
                    }
                    hmtlTrp.Append("</span>");
                    hmtlTrp.Append("</span>");
                }
            }

            // Only counted crew join POB: 123 passengers with four counted crew and one OBS member
            // give 127.
            resPOB += qtdTotalTrp;

            this.lblPob.Text = resPOB.ToString();

            // A lone &nbsp; keeps the crew cell from collapsing when nobody is listed.
            hmtlTrp.Append(hmtlTrp.Length == 0 ? "&nbsp;" : "");
            this.lblTripulantes.Text = hmtlTrp.ToString();

            // The extra-crew list gets the same &nbsp; placeholder when empty.
            hmtlExtJmpObsTrp.Append(hmtlExtJmpObsTrp.Length == 0 ? "&nbsp;" : "");
            this.lblTripulantesExtJmpObs.Text = hmtlExtJmpObsTrp.ToString();
            #endregion [ Composição da Tripulação ]

            #region [ Etapas Combinadas ]
            // The dtEtapasCombinadas rows carry paired Tran and Local columns, and the
            // dtEtapasCombinadasTran rows carry one set of columns; both tables feed the totals
            // below.
            MovimentoTransitoDsDTO dtResult = objMovimentoTransitoBL.SelectEtapasCombinadasTran(this.SeqVooDia, this.SeqTrecho);

            // Transit totals come only from the Tran columns of dtEtapasCombinadas, starting at 0
            // so an empty table prints zeros.
            decimal paxAdtTotalTransito = 0.0M,
                    paxChdTotalTransito = 0.0M,
                    paxInfTotalTransito = 0.0M,
                    paxDhcTotalTransito = 0.0M,
                    paxPadTotalTransito = 0.0M,
                    volumeBagagemTotalTransito = 0.0M,
                    pesoBagagemTotalTransito = 0.0M,
                    volumeCargaPagaTotalTransito = 0.0M,
                    pesoCargaPagaTotalTransito = 0.0M,
                    volumeCargaGratisTotalTransito = 0.0M,
                    pesoCargaGratisTotalTransito = 0.0M;

            // Local totals collect the Local columns of dtEtapasCombinadas and then every row of
            // dtEtapasCombinadasTran.
            decimal paxAdtTotalLocal = 0.0M,
                    paxChdTotalLocal = 0.0M,
                    paxInfTotalLocal = 0.0M,
                    paxDhcTotalLocal = 0.0M,
                    paxPadTotalLocal = 0.0M,
                    volumeBagagemTotalLocal = 0.0M,
                    pesoBagagemTotalLocal = 0.0M,
                    volumeCargaPagaTotalLocal = 0.0M,
                    pesoCargaPagaTotalLocal = 0.0M,
                    volumeCargaGratisTotalLocal = 0.0M,
                    pesoCargaGratisTotalLocal = 0.0M;

            foreach (MovimentoTransitoDsDTO.dtEtapasCombinadasRow row in dtResult.dtEtapasCombinadas)
            {
                paxAdtTotalTransito += row.PaxAdtTran;
                paxChdTotalTransito += row.PaxChdTran;
                paxInfTotalTransito += row.PaxInfTran;
                paxDhcTotalTransito += row.PaxDhcTran;
                paxPadTotalTransito += row.PaxPadTran;
                volumeBagagemTotalTransito += row.VolumeBagagemTran;
                pesoBagagemTotalTransito += row.PesoBagagemTran;
                volumeCargaPagaTotalTransito += row.VolumeCargaPagaTran;
                pesoCargaPagaTotalTransito += row.PesoCargaPagaTran;
                volumeCargaGratisTotalTransito += row.VolumeCargaGratisTran;
                pesoCargaGratisTotalTransito += row.PesoCargaGratisTran;

                paxAdtTotalLocal += row.PaxAdtLocal;
                paxChdTotalLocal += row.PaxChdLocal;
                paxInfTotalLocal += row.PaxInfLocal;
                paxDhcTotalLocal += row.PaxDhcLocal;
                paxPadTotalLocal += row.PaxPadLocal;
                volumeBagagemTotalLocal += row.VolumeBagagemLocal;
                pesoBagagemTotalLocal += row.PesoBagagemLocal;
                volumeCargaPagaTotalLocal += row.VolumeCargaPagaLocal;
                pesoCargaPagaTotalLocal += row.PesoCargaPagaLocal;
                volumeCargaGratisTotalLocal += row.VolumeCargaGratisLocal;
                pesoCargaGratisTotalLocal += row.PesoCargaGratisLocal;
            }

            // Rows of this table are added to the Local totals, not the transit ones, and no DHC
            // field is read from them, so local DHC comes only from the first loop. For example,
            // 10 local adults in combined rows plus child rows of 5 and 7 give 22.
            foreach (MovimentoTransitoDsDTO.dtEtapasCombinadasTranRow row in dtResult.dtEtapasCombinadasTran)
            {
                paxAdtTotalLocal += row.PaxAdt;
                paxChdTotalLocal += row.PaxChd;
                paxInfTotalLocal += row.PaxInf;
                paxPadTotalLocal += row.PaxPad;
                volumeBagagemTotalLocal += row.VolumeBagagem;
                pesoBagagemTotalLocal += row.PesoBagagem;
                volumeCargaPagaTotalLocal += row.VolumeCargaPaga;
                pesoCargaPagaTotalLocal += row.PesoCargaPaga;
                volumeCargaGratisTotalLocal += row.VolumeCargaGratis;
                pesoCargaGratisTotalLocal += row.PesoCargaGratis;
            }

            // The overall volume and weight add baggage, paid cargo and free cargo, local plus
            // transit; passengers and the onboard figures are not included. Example: baggage 30 +
            // 20, paid cargo 100 + 0 and free cargo 5 + 5 give 160.
            decimal volumeTotalGeral = volumeBagagemTotalLocal + volumeBagagemTotalTransito + volumeCargaPagaTotalLocal + volumeCargaPagaTotalTransito + volumeCargaGratisTotalLocal + volumeCargaGratisTotalTransito;
            decimal pesoTotalGeral = pesoBagagemTotalLocal + pesoBagagemTotalTransito + pesoCargaPagaTotalLocal + pesoCargaPagaTotalTransito + pesoCargaGratisTotalLocal + pesoCargaGratisTotalTransito;
            this.lblVolumeTotalGeral.Text = volumeTotalGeral.ToString();
            this.lblPesoTotalGeral.Text = pesoTotalGeral.ToString();

            // The transit and local label groups show the accumulators unchanged, in the same
            // category order as the onboard labels.
            this.lblPaxAdtTotalTransito.Text = paxAdtTotalTransito.ToString();
            this.lblPaxChdTotalTransito.Text = paxChdTotalTransito.ToString();
            this.lblPaxInfTotalTransito.Text = paxInfTotalTransito.ToString();
            this.lblPaxDhcTotalTransito.Text = paxDhcTotalTransito.ToString();
            this.lblPaxPadTotalTransito.Text = paxPadTotalTransito.ToString();
            this.lblVolumeBagagemTotalTransito.Text = volumeBagagemTotalTransito.ToString();
            this.lblPesoBagagemTotalTransito.Text = pesoBagagemTotalTransito.ToString();
            this.lblVolumeCargaPagaTotalTransito.Text = volumeCargaPagaTotalTransito.ToString();
            this.lblPesoCargaPagaTotalTransito.Text = pesoCargaPagaTotalTransito.ToString();
            this.lblVolumeCargaGratisTotalTransito.Text = volumeCargaGratisTotalTransito.ToString();
            this.lblPesoCargaGratisTotalTransito.Text = pesoCargaGratisTotalTransito.ToString();

            this.lblPaxAdtTotalLocal.Text = paxAdtTotalLocal.ToString();
            this.lblPaxChdTotalLocal.Text = paxChdTotalLocal.ToString();
            this.lblPaxInfTotalLocal.Text = paxInfTotalLocal.ToString();
            this.lblPaxDhcTotalLocal.Text = paxDhcTotalLocal.ToString();
            this.lblPaxPadTotalLocal.Text = paxPadTotalLocal.ToString();
            this.lblVolumeBagagemTotalLocal.Text = volumeBagagemTotalLocal.ToString();
            this.lblPesoBagagemTotalLocal.Text = pesoBagagemTotalLocal.ToString();
            this.lblVolumeCargaPagaTotalLocal.Text = volumeCargaPagaTotalLocal.ToString();
            this.lblPesoCargaPagaTotalLocal.Text = pesoCargaPagaTotalLocal.ToString();
            this.lblVolumeCargaGratisTotalLocal.Text = volumeCargaGratisTotalLocal.ToString();
            this.lblPesoCargaGratisTotalLocal.Text = pesoCargaGratisTotalLocal.ToString();
            #endregion [ Transito / Local ]

            // Bound after the totals are set. Each item raises repCombinada_ItemDataBound, which
            // needs the items to be rows of the parent table of the
            // dtEtapasCombinadas_dtEtapasCombinadasTran relation.
            this.repCombinada.DataSource = dtResult;
            this.repCombinada.DataBind();
        }

        /// <summary>
        /// Repeats the steps of the view without sectors against the *Setores controls and the
        /// sector dataset. It then builds one passenger entry per section and sizes the header and
        /// footer cells to the section count.
        /// </summary>
        private void CarregarDadosMovimentoTransitoComSetores()
        {
            // Same preconditions as the other loader: the leg, its flight-day link and both
            // airport links must be present.
            sig_diariotrecho objMovimentoTransito = objMovimentoTransitoBL.SelectDiarioTrecho(this.SeqVooDia, this.SeqTrecho);

            this.lblNumeroVooSetores.Text = objMovimentoTransito.sig_diariovoo.nrvoo.ToString();

            // Same derivation: adults are paid pax minus children, with nulls read as 0.
            decimal paxTotalBordo = (objMovimentoTransito.paxpago == null ? 0.0M : objMovimentoTransito.paxpago.Value);
            decimal paxChdTotalBordo = (objMovimentoTransito.paxchd == null ? 0.0M : objMovimentoTransito.paxchd.Value);
            decimal paxAdtTotalBordo = paxTotalBordo - paxChdTotalBordo;
            decimal paxInfTotalBordo = (objMovimentoTransito.paxinf == null ? 0.0M : objMovimentoTransito.paxinf.Value);
            decimal paxDhcTotalBordo = (objMovimentoTransito.paxdhc == null ? 0.0M : objMovimentoTransito.paxdhc.Value);
            decimal paxPadTotalBordo = (objMovimentoTransito.paxpad == null ? 0.0M : objMovimentoTransito.paxpad.Value);
            decimal resPOB = paxAdtTotalBordo + paxChdTotalBordo + paxInfTotalBordo + paxDhcTotalBordo + paxPadTotalBordo;

            this.lblPaxAdtTotalBordoSetores.Text = paxAdtTotalBordo.ToString();
            this.lblPaxChdTotalBordoSetores.Text = paxChdTotalBordo.ToString();
            this.lblPaxInfTotalBordoSetores.Text = paxInfTotalBordo.ToString();
            this.lblPaxDhcTotalBordoSetores.Text = paxDhcTotalBordo.ToString();
            this.lblPaxPadTotalBordoSetores.Text = paxPadTotalBordo.ToString();
            this.lblVolumeBagagemTotalBordoSetores.Text = ((objMovimentoTransito.baglivrevol == null ? 0.0M : objMovimentoTransito.baglivrevol.Value) + (objMovimentoTransito.bagexcessovol == null ? 0.0M : objMovimentoTransito.bagexcessovol.Value)).ToString();
            this.lblPesoBagagemTotalBordoSetores.Text = (objMovimentoTransito.baglivre + objMovimentoTransito.bagexcesso).ToString();
            this.lblVolumeCargaPagaTotalBordoSetores.Text = (objMovimentoTransito.cargapagavol == null ? 0.0M : objMovimentoTransito.cargapagavol.Value).ToString();
            this.lblPesoCargaPagaTotalBordoSetores.Text = objMovimentoTransito.cargapaga.ToString();
            this.lblVolumeCargaGratisTotalBordoSetores.Text = (objMovimentoTransito.cargagratisvol == null ? 0.0M : objMovimentoTransito.cargagratisvol.Value).ToString();
            this.lblPesoCargaGratisTotalBordoSetores.Text = objMovimentoTransito.cargagratis.ToString();
            this.lblObservacaoSetores.Text = Server.HtmlEncode(objMovimentoTransito.observacaomvt);
            this.lblCodigoIataOrigemSetores.Text = Server.HtmlEncode(objMovimentoTransito.sig_aeroportoOrigem.codiata);
            this.lblCodigoIataDestinoSetores.Text = Server.HtmlEncode(objMovimentoTransito.sig_aeroportoDestino.codiata);
            this.lblPrefixoAeronaveSetores.Text = (objMovimentoTransito.sig_aeronave != null) ? Server.HtmlEncode(objMovimentoTransito.sig_aeronave.prefixo) : string.Empty;
            this.lblFuelSetores.Text = objMovimentoTransito.combustivel == null ? string.Empty : objMovimentoTransito.combustivel.ToString();
            this.lblAtdEspeciaisSetores.Text = Server.HtmlEncode(objMovimentoTransito.atendespec);
            this.lblMalotesSetores.Text = Server.HtmlEncode(objMovimentoTransito.malote);
            this.lblAgenteSetores.Text = Server.HtmlEncode(objMovimentoTransito.agente);
            this.lblSupervisorSetores.Text = Server.HtmlEncode(objMovimentoTransito.supervisor);

            this.lblLocalDataSetores.Text = Server.HtmlEncode(objMovimentoTransito.sig_aeroportoOrigem.codiata) + "&nbsp;-&nbsp;" + objMovimentoTransito.sig_diariovoo.dtoper.ToString("dd/MM/yyyy");

            // Same offset handling: the value is 0 when there is no record or the text does not
            // parse.
            sig_fusovalor fusoValor = objMovimentoTransitoBL.SelectFusoValorBySeqVooDia(this.SeqVooDia);
            double fusoValorDouble = 0.0;
            if (fusoValor != null)
                double.TryParse(fusoValor.fuso.ToString(), out fusoValorDouble);

            this.lblPousoSetores.Text = objMovimentoTransito.pouso == null ? string.Empty : objMovimentoTransito.pouso.Value.AddHours(-fusoValorDouble).ToString("dd/MM/yyyy HH:mm");
            this.lblDecolagemSetores.Text = objMovimentoTransito.decolagem == null ? string.Empty : objMovimentoTransito.decolagem.Value.AddHours(-fusoValorDouble).ToString("dd/MM/yyyy HH:mm");

            #region [ Composição da Tripulação ]
            List<TripulanteDTO> lstTripulantesVooTrecho = this.objMovimentoTransitoBL.SelectTripulantesVooTrecho(this.SeqVooDia, this.SeqTrecho);

            int qtdTotalTrp = 0;
            StringBuilder hmtlTrp = new StringBuilder();
            StringBuilder hmtlExtJmpObsTrp = new StringBuilder();

            // Same crew split: EXT, JMP and OBS go to the uncounted list, all others to the
            // counted one.
            foreach (TripulanteDTO trp in lstTripulantesVooTrecho)
            {
                if (!string.IsNullOrEmpty(trp.CodFuncaoBordo) && (trp.CodFuncaoBordo.ToUpper().Equals("EXT") || trp.CodFuncaoBordo.ToUpper().Equals("JMP") || trp.CodFuncaoBordo.ToUpper().Equals("OBS")))
                {
                    if (hmtlExtJmpObsTrp.Length > 0)
                        hmtlExtJmpObsTrp.Append(" &nbsp;&nbsp;&nbsp; ");

                    hmtlExtJmpObsTrp.Append("<span class='lblStyle3'>");
                    hmtlExtJmpObsTrp.Append(Server.HtmlEncode(trp.CodCargo)).Append(": <span class='lblStyle4'>");
                    hmtlExtJmpObsTrp.Append("(").Append(Server.HtmlEncode(trp.CodFuncaoBordo)).Append(")");
                    hmtlExtJmpObsTrp.Append(Server.HtmlEncode(trp.NomeGuerra));
                    if (!string.IsNullOrEmpty(trp.CodDac))
                    {
                        hmtlExtJmpObsTrp.Append("&nbsp;-&nbsp;");
                        hmtlExtJmpObsTrp.Append(Server.HtmlEncode(trp.CodDac));
                    }
                    hmtlExtJmpObsTrp.Append("</span>");
                    hmtlExtJmpObsTrp.Append("</span>");
                }
                else
                {
                    qtdTotalTrp++;

                    if (hmtlTrp.Length > 0)
                        hmtlTrp.Append(" &nbsp;&nbsp;&nbsp; ");

                    hmtlTrp.Append("<span class='lblStyle3'>");
                    hmtlTrp.Append(Server.HtmlEncode(trp.CodCargo)).Append(": <span class='lblStyle4'>");
                    if (!string.IsNullOrEmpty(trp.CodFuncaoBordo))
                        hmtlTrp.Append("(").Append(Server.HtmlEncode(trp.CodFuncaoBordo)).Append(")");
                    hmtlTrp.Append(Server.HtmlEncode(trp.NomeGuerra));
                    if (!string.IsNullOrEmpty(trp.CodDac))
                    {
                        hmtlTrp.Append("&nbsp;-&nbsp;");
                        hmtlTrp.Append(Server.HtmlEncode(trp.CodDac));
                    }
                    hmtlTrp.Append("</span>");
                    hmtlTrp.Append("</span>");
                }
            }

            // Counted crew is added to the passenger total, as in the other view.
            resPOB += qtdTotalTrp;

            this.lblPobSetores.Text = resPOB.ToString();

            hmtlTrp.Append(hmtlTrp.Length == 0 ? "&nbsp;" : "");
            this.lblTripulantesSetores.Text = hmtlTrp.ToString();

            hmtlExtJmpObsTrp.Append(hmtlExtJmpObsTrp.Length == 0 ? "&nbsp;" : "");
            this.lblTripulantesSetoresExtJmpObs.Text = hmtlExtJmpObsTrp.ToString();
            #endregion [ Composição da Tripulação ]

            #region [ Etapas Combinadas ]
            // Besides the tables used above, this dataset has dtEtapasCombinadasSetores rows with
            // Secao and Setor fields, used for the section totals further down.
            MovimentoTransitoSetoresDsDTO dtResult = objMovimentoTransitoBL.SelectEtapasCombinadasSetores(this.SeqVooDia, this.SeqTrecho);

            decimal paxAdtTotalTransito = 0.0M,
                    paxChdTotalTransito = 0.0M,
                    paxInfTotalTransito = 0.0M,
                    paxDhcTotalTransito = 0.0M,
                    paxPadTotalTransito = 0.0M,
                    volumeBagagemTotalTransito = 0.0M,
                    pesoBagagemTotalTransito = 0.0M,
                    volumeCargaPagaTotalTransito = 0.0M,
                    pesoCargaPagaTotalTransito = 0.0M,
                    volumeCargaGratisTotalTransito = 0.0M,
                    pesoCargaGratisTotalTransito = 0.0M;

            decimal paxAdtTotalLocal = 0.0M,
                    paxChdTotalLocal = 0.0M,
                    paxInfTotalLocal = 0.0M,
                    paxDhcTotalLocal = 0.0M,
                    paxPadTotalLocal = 0.0M,
                    volumeBagagemTotalLocal = 0.0M,
                    pesoBagagemTotalLocal = 0.0M,
                    volumeCargaPagaTotalLocal = 0.0M,
                    pesoCargaPagaTotalLocal = 0.0M,
                    volumeCargaGratisTotalLocal = 0.0M,
                    pesoCargaGratisTotalLocal = 0.0M;

            // Same accumulation as in the view without sectors: the Tran columns give transit
            // totals and the Local columns start the local totals.
            foreach (MovimentoTransitoSetoresDsDTO.dtEtapasCombinadasRow row in dtResult.dtEtapasCombinadas)
            {
                paxAdtTotalTransito += row.PaxAdtTran;
                paxChdTotalTransito += row.PaxChdTran;
                paxInfTotalTransito += row.PaxInfTran;
                paxDhcTotalTransito += row.PaxDhcTran;
                paxPadTotalTransito += row.PaxPadTran;
                volumeBagagemTotalTransito += row.VolumeBagagemTran;
                pesoBagagemTotalTransito += row.PesoBagagemTran;
                volumeCargaPagaTotalTransito += row.VolumeCargaPagaTran;
                pesoCargaPagaTotalTransito += row.PesoCargaPagaTran;
                volumeCargaGratisTotalTransito += row.VolumeCargaGratisTran;
                pesoCargaGratisTotalTransito += row.PesoCargaGratisTran;

                paxAdtTotalLocal += row.PaxAdtLocal;
                paxChdTotalLocal += row.PaxChdLocal;
                paxInfTotalLocal += row.PaxInfLocal;
                paxDhcTotalLocal += row.PaxDhcLocal;
                paxPadTotalLocal += row.PaxPadLocal;
                volumeBagagemTotalLocal += row.VolumeBagagemLocal;
                pesoBagagemTotalLocal += row.PesoBagagemLocal;
                volumeCargaPagaTotalLocal += row.VolumeCargaPagaLocal;
                pesoCargaPagaTotalLocal += row.PesoCargaPagaLocal;
                volumeCargaGratisTotalLocal += row.VolumeCargaGratisLocal;
                pesoCargaGratisTotalLocal += row.PesoCargaGratisLocal;
            }

            // As in the other loader, transit child rows add to the Local totals and contribute no
            // DHC.
            foreach (MovimentoTransitoSetoresDsDTO.dtEtapasCombinadasTranRow row in dtResult.dtEtapasCombinadasTran)
            {
                paxAdtTotalLocal += row.PaxAdt;
                paxChdTotalLocal += row.PaxChd;
                paxInfTotalLocal += row.PaxInf;
                paxPadTotalLocal += row.PaxPad;
                volumeBagagemTotalLocal += row.VolumeBagagem;
                pesoBagagemTotalLocal += row.PesoBagagem;
                volumeCargaPagaTotalLocal += row.VolumeCargaPaga;
                pesoCargaPagaTotalLocal += row.PesoCargaPaga;
                volumeCargaGratisTotalLocal += row.VolumeCargaGratis;
                pesoCargaGratisTotalLocal += row.PesoCargaGratis;
            }

            // The overall volume and weight again cover baggage, paid cargo and free cargo only.
            decimal volumeTotalGeral = volumeBagagemTotalLocal + volumeBagagemTotalTransito + volumeCargaPagaTotalLocal + volumeCargaPagaTotalTransito + volumeCargaGratisTotalLocal + volumeCargaGratisTotalTransito;
            decimal pesoTotalGeral = pesoBagagemTotalLocal + pesoBagagemTotalTransito + pesoCargaPagaTotalLocal + pesoCargaPagaTotalTransito + pesoCargaGratisTotalLocal + pesoCargaGratisTotalTransito;
            this.lblVolumeTotalGeralSetores.Text = volumeTotalGeral.ToString();
            this.lblPesoTotalGeralSetores.Text = pesoTotalGeral.ToString();

            this.lblPaxAdtTotalTransitoSetores.Text = paxAdtTotalTransito.ToString();
            this.lblPaxChdTotalTransitoSetores.Text = paxChdTotalTransito.ToString();
            this.lblPaxInfTotalTransitoSetores.Text = paxInfTotalTransito.ToString();
            this.lblPaxDhcTotalTransitoSetores.Text = paxDhcTotalTransito.ToString();
            this.lblPaxPadTotalTransitoSetores.Text = paxPadTotalTransito.ToString();
            this.lblVolumeBagagemTotalTransitoSetores.Text = volumeBagagemTotalTransito.ToString();
            this.lblPesoBagagemTotalTransitoSetores.Text = pesoBagagemTotalTransito.ToString();
            this.lblVolumeCargaPagaTotalTransitoSetores.Text = volumeCargaPagaTotalTransito.ToString();
            this.lblPesoCargaPagaTotalTransitoSetores.Text = pesoCargaPagaTotalTransito.ToString();
            this.lblVolumeCargaGratisTotalTransitoSetores.Text = volumeCargaGratisTotalTransito.ToString();
            this.lblPesoCargaGratisTotalTransitoSetores.Text = pesoCargaGratisTotalTransito.ToString();

            this.lblPaxAdtTotalLocalSetores.Text = paxAdtTotalLocal.ToString();
            this.lblPaxChdTotalLocalSetores.Text = paxChdTotalLocal.ToString();
            this.lblPaxInfTotalLocalSetores.Text = paxInfTotalLocal.ToString();
            this.lblPaxDhcTotalLocalSetores.Text = paxDhcTotalLocal.ToString();
            this.lblPaxPadTotalLocalSetores.Text = paxPadTotalLocal.ToString();
            this.lblVolumeBagagemTotalLocalSetores.Text = volumeBagagemTotalLocal.ToString();
            this.lblPesoBagagemTotalLocalSetores.Text = pesoBagagemTotalLocal.ToString();
            this.lblVolumeCargaPagaTotalLocalSetores.Text = volumeCargaPagaTotalLocal.ToString();
            this.lblPesoCargaPagaTotalLocalSetores.Text = pesoCargaPagaTotalLocal.ToString();
            this.lblVolumeCargaGratisTotalLocalSetores.Text = volumeCargaGratisTotalLocal.ToString();
            this.lblPesoCargaGratisTotalLocalSetores.Text = pesoCargaGratisTotalLocal.ToString();
            #endregion [ Transito / Local ]

            // Each item raises repCombinadaSetores_ItemDataBound, which binds three nested
            // repeaters; through repCombinadaTranSetores the data reaches a third level.
            this.repCombinadaSetores.DataSource = dtResult;
            this.repCombinadaSetores.DataBind();

            #region [ ExibirSetores ]
            // Number of passenger sections on this leg. Zero yields no section entries and leaves
            // only the base colspans.
            int qtdSecaoPax = objMovimentoTransitoBL.SelectQtdSecaoPax(this.SeqVooDia, this.SeqTrecho);

            // Each section adds five columns, matching the five pax categories in each DTO. With 3
            // sections the PAX header spans 5 + 15 = 20 and the footer 13 + 15 = 28. These
            // literals must stay in step with the repeater templates bound below.
            this.litHeaderPaxSetores.Text = "<td colspan='" + (5 + (qtdSecaoPax * 5)).ToString() + "'>PAX</td>";
            this.litFooterTabelaSetores.Text = "<th colspan='" + (13 + (qtdSecaoPax * 5)).ToString() + "'></th>";

            List<MovimentoTransitoSetoresDTO> vMovimentoTransitoSetoresDTO = new List<MovimentoTransitoSetoresDTO>();
            // Sections are numbered 1 to qtdSecaoPax, and one entry is added per number in order,
            // even when a section has no rows.
            for (int i = 1; i <= qtdSecaoPax; i++)
            {
                // Section i's rows are grouped by (Secao, Setor). Local totals add the CnxOut
                // counts except for DHC, transit totals use the Tran columns, and Bordo adds both.
                // SingleOrDefault allows at most one Setor per section, and two distinct values
                // throw InvalidOperationException. The query runs inside this iteration, which
                // matters because the lambdas capture the loop variable i.
                MovimentoTransitoSetoresDTO objMovimentoTransitoSetoresDTO = dtResult.dtEtapasCombinadasSetores.Where(setor => setor.Secao == i).GroupBy(setor => new { setor.Secao, setor.Setor }).Select(grp => new MovimentoTransitoSetoresDTO()
                {
                    Setor = grp.Key.Setor,
                    PaxAdtLocalTotal = grp.Sum(o => o.PaxAdtLocal + o.PaxAdtLocalCnxOut),
                    PaxChdLocalTotal = grp.Sum(o => o.PaxChdLocal + o.PaxChdLocalCnxOut),
                    PaxInfLocalTotal = grp.Sum(o => o.PaxInfLocal + o.PaxInfLocalCnxOut),
                    PaxDhcLocalTotal = grp.Sum(o => o.PaxDhcLocal),
                    PaxPadLocalTotal = grp.Sum(o => o.PaxPadLocal + o.PaxPadLocalCnxOut),
                    PaxAdtTranTotal = grp.Sum(o => o.PaxAdtTran),
                    PaxChdTranTotal = grp.Sum(o => o.PaxChdTran),
                    PaxInfTranTotal = grp.Sum(o => o.PaxInfTran),
                    PaxDhcTranTotal = grp.Sum(o => o.PaxDhcTran),
                    PaxPadTranTotal = grp.Sum(o => o.PaxPadTran),

                    PaxAdtBordoTotal = grp.Sum(o => o.PaxAdtLocal + o.PaxAdtLocalCnxOut + o.PaxAdtTran),
                    PaxChdBordoTotal = grp.Sum(o => o.PaxChdLocal + o.PaxChdLocalCnxOut + o.PaxChdTran),
                    PaxInfBordoTotal = grp.Sum(o => o.PaxInfLocal + o.PaxInfLocalCnxOut + o.PaxInfTran),
                    PaxDhcBordoTotal = grp.Sum(o => o.PaxDhcLocal + o.PaxDhcTran),
                    PaxPadBordoTotal = grp.Sum(o => o.PaxPadLocal + o.PaxPadLocalCnxOut + o.PaxPadTran),
                }).SingleOrDefault();
                // A section with no rows still gets an entry, named by letter from 64 + i: section
                // 1 is "A" and section 3 is "C". Its totals keep the DTO's default values.
                if (objMovimentoTransitoSetoresDTO == null)
                    objMovimentoTransitoSetoresDTO = new MovimentoTransitoSetoresDTO() { Setor = Convert.ToChar(64 + i).ToString() };
                vMovimentoTransitoSetoresDTO.Add(objMovimentoTransitoSetoresDTO);
            }

            // All five repeaters below share one list, so each renders the same sections in the
            // same order and count, matching the colspans set above.
            this.repHeaderSetores.DataSource = vMovimentoTransitoSetoresDTO;
            this.repHeaderSetores.DataBind();

            this.repHeaderDetalheSetores.DataSource = vMovimentoTransitoSetoresDTO;
            this.repHeaderDetalheSetores.DataBind();

            this.repPaxLocalSetoresTotal.DataSource = vMovimentoTransitoSetoresDTO;
            this.repPaxLocalSetoresTotal.DataBind();

            this.repPaxTransitoSetoresTotal.DataSource = vMovimentoTransitoSetoresDTO;
            this.repPaxTransitoSetoresTotal.DataBind();

            this.repPaxBordoSetoresTotal.DataSource = vMovimentoTransitoSetoresDTO;
            this.repPaxBordoSetoresTotal.DataBind();
            #endregion [ ExibirSetores ]
        }
        #endregion [ Methods ]
    }
}
