/*
 * Builds a transit movement report for one flight leg, picked by the seqvoodia and seqtrecho
 * query-string values, and on the first request shows one of two views, with or without
 * per-section (setor) detail, depending on exibirsetores. Each loader reads the leg, the time-zone
 * offset, the crew list and a typed dataset of combined stages from MovimentoTransitoBL. It fills
 * labels with on-board, transit and local totals, then binds a top-level repeater to that dataset.
 * The ItemDataBound handlers fill nested repeaters from child views of each row, using named
 * dataset relations. The sectioned loader also builds one summary object per section and binds
 * that list to several header and footer repeaters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using OBVARIX.BL;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Funcionarios
{
    public partial class RelatorioTransito : BasePage
    {
        #region Fields

        /// <summary>
        /// One business-layer instance per page request, shared by both loaders for every query
        /// they make.
        /// </summary>
        private MovimentoTransitoBL objMovimentoTransitoBL = new MovimentoTransitoBL();

        #endregion

        #region Properties

        /// <summary>
        /// Read from the query string once and then kept in ViewState, so postbacks keep the same
        /// flight day even if the URL changes. An absent parameter leaves a null value, which
        /// Convert.ToInt32 turns into 0. A non-numeric value throws FormatException.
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
        /// Same caching pattern as SeqVooDia, for the leg key. It yields 0 when the parameter is
        /// absent and throws on non-numeric text.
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
        /// Convert.ToBoolean parses strings such as "true" or "False" without regard to case and
        /// returns false for null. Other text, including "1", throws FormatException. This value
        /// decides which view and loader Page_Load uses.
        /// </summary>
        private bool ExibirSetores
        {
            get
            {
                if (ViewState["ExibirSetores"] == null)
                {
                    ViewState["ExibirSetores"] = Request.QueryString["exibirsetores"];
                }
                return Convert.ToBoolean(ViewState["ExibirSetores"]);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Views and data are loaded only on the first request. On postbacks the labels and
        /// repeaters are rebuilt from their own ViewState, not requeried.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The two branches set different views of the same MultiView, and each loader
                // writes only to the controls of its own view (the Setores-suffixed labels belong
                // to the sectioned one).
                if (ExibirSetores)
                {
                    // Exibir relatório de movimento por Trecho com as seções do setores detalhadas.
                    mvwMovimentoTransito.SetActiveView(vwRelatorioComSetores);
                    CarregarDadosMovimentoTransitoComSetores();
                }
                else
                {
                    // Exibir relatório de movimento por Trecho sem as seções do setores detalhadas.
                    mvwMovimentoTransito.SetActiveView(vwRelatorioSemSetores);
                    CarregarDadosMovimentoTransitoSemSetores();
                }
            }
        }

        /// <summary>
        /// Evento Clique do botão Voltar
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Server.Transfer hands the request to the bridge page on the server without a client
            // redirect. The target listing page is passed as a query parameter.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemtransito.asp");
        }

        /// <summary>
        /// Data bind do repeater da etapa combinada local
        /// </summary>
        protected void repCombinada_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no DataItem, so the cast gives null and
            // they are skipped. Only data rows from the bound DataSet arrive as DataRowView.
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null)
            {
                // Buscar o repeater que relaciona as informações de transito da etapa local
                Repeater repCombinadaTran = e.Item.FindControl("repCombinadaTran") as Repeater;
                if (repCombinadaTran != null)
                {
                    // CreateChildView follows the named DataRelation and returns only the rows of
                    // the child table linked to this row. The relation name must match one defined
                    // in the dataset, or the call throws.
                    repCombinadaTran.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasTran");
                    repCombinadaTran.DataBind();
                }
            }
        }

        /// <summary>
        /// Data bind do repeater da etapa de transito
        /// </summary>
        protected void repCombinadaTranSetores_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Binds the third nesting level in the sectioned view: each transit row's own section
            // rows, reached through the Tran-to-TranSetores relation.
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null)
            {
                // Buscar o repeater que relaciona as informações de transito da etapa local
                Repeater repCombinadaTran = e.Item.FindControl("repCombTranPaxSetores") as Repeater;
                if (repCombinadaTran != null)
                {
                    // Child rows come from the dtEtapasCombinadasTranSetores table linked to this
                    // transit row.
                    repCombinadaTran.DataSource = drv.CreateChildView("dtEtapasCombinadasTran_dtEtapasCombinadasTranSetores");
                    repCombinadaTran.DataBind();
                }
            }
        }

        /// <summary>
        /// Data bind do repeater da etapa combinada local
        /// </summary>
        protected void repCombinadaSetores_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // A single row of dtEtapasCombinadas feeds three nested repeaters. Two of them take
            // the same section relation, and the third takes the transit relation.
            DataRowView drv = e.Item.DataItem as DataRowView;
            if (drv != null) {
                // Buscar o repeater que relaciona as informações de passageiros em trânsito de um setor
                Repeater repPaxTran = e.Item.FindControl("repPaxTranSetores") as Repeater;
                if (repPaxTran != null) {
                    // The transit and local section repeaters receive the same child rows. Which
                    // figures each one shows depends on its own template.
                    repPaxTran.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasSetores");
                    repPaxTran.DataBind();
                }

                // Buscar o repeater que relaciona as informações de passageiros Local de um setor.
                Repeater repPaxLocal = e.Item.FindControl("repPaxLocalSetores") as Repeater;
                if (repPaxLocal != null) {
                    repPaxLocal.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasSetores");
                    repPaxLocal.DataBind();
                }

                // Buscar o repeater que relaciona as informações de transito da etapa local
                Repeater repCombinadaTran = e.Item.FindControl("repCombinadaTranSetores") as Repeater;
                if (repCombinadaTran != null) {
                    // The transit relation has the same name as in the non-sectioned view, so both
                    // datasets must define it identically.
                    repCombinadaTran.DataSource = drv.CreateChildView("dtEtapasCombinadas_dtEtapasCombinadasTran");
                    repCombinadaTran.DataBind();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Carregar os dados do relatório de Movimento de Transito apenas dos Trechos nas etapas.
        /// </summary>
        private void CarregarDadosMovimentoTransitoSemSetores()
        {
            // All header figures come from this single leg entity and its navigation properties
            // (flight, origin and destination airports, aircraft).
            sig_diariotrecho trecho = objMovimentoTransitoBL.SelectDiarioTrecho(SeqVooDia, SeqTrecho);

            // Voo
            lblNumeroVoo.Text = trecho.sig_diariovoo.nrvoo.ToString();

            // Passageiros Local                       
            decimal paxAdtLocal = (trecho.paxpago ?? 0) - (trecho.paxchd ?? 0);
            // Adults are derived as paid passengers minus children, with missing values taken as
            // 0. For example, paxpago 120 and paxchd 10 give 110 adults.
            decimal paxChdLocal = (trecho.paxchd ?? 0);
            decimal paxInfLocal = (trecho.paxinf ?? 0);
            decimal paxDhcLocal = (trecho.paxdhc ?? 0);
            decimal paxPadLocal = (trecho.paxpad ?? 0);
            // Sum of the five passenger categories. Crew counted below is added later to give the
            // people-on-board figure.
            decimal paxBordo = paxAdtLocal + paxChdLocal + paxInfLocal + paxDhcLocal + paxPadLocal;

            lblPaxAdtTotalBordo.Text = paxAdtLocal.ToString();
            lblPaxChdTotalBordo.Text = paxChdLocal.ToString();
            lblPaxInfTotalBordo.Text = paxInfLocal.ToString();
            lblPaxDhcTotalBordo.Text = paxDhcLocal.ToString();
            lblPaxPadTotalBordo.Text = paxPadLocal.ToString();


            // Carga Livre (Bagagem)
            lblVolumeBagagemTotalBordo.Text = ((trecho.baglivrevol ?? 0) + (trecho.bagexcessovol ?? 0)).ToString();
            lblPesoBagagemTotalBordo.Text = (trecho.baglivre + trecho.bagexcesso).ToString();

            // Carga Paga
            lblVolumeCargaPagaTotalBordo.Text = (trecho.cargapagavol ?? 0).ToString();
            lblPesoCargaPagaTotalBordo.Text = (trecho.cargapaga).ToString();

            // Carga Grátis
            lblVolumeCargaGratisTotalBordo.Text = (trecho.cargagratisvol ?? 0).ToString();
            lblPesoCargaGratisTotalBordo.Text = (trecho.cargagratis).ToString();

            // Trecho
            lblObservacao.Text = HttpUtility.HtmlEncode(trecho.observacaomvt);
            lblCodigoIataOrigem.Text = HttpUtility.HtmlEncode(trecho.sig_aeroportoOrigem.codiata);
            lblCodigoIataDestino.Text = HttpUtility.HtmlEncode(trecho.sig_aeroportoDestino.codiata);
            // The aircraft may be missing, in which case the prefix label is left blank instead of
            // dereferencing null.
            lblPrefixoAeronave.Text = trecho.sig_aeronave != null ? HttpUtility.HtmlEncode(trecho.sig_aeronave.prefixo) : string.Empty;
            lblFuel.Text = trecho.combustivel == null ? string.Empty : trecho.combustivel.Value.ToString();
            lblAtdEspeciais.Text = HttpUtility.HtmlEncode(trecho.atendespec);
            lblMalotes.Text = HttpUtility.HtmlEncode(trecho.malote);
            lblAgente.Text = HttpUtility.HtmlEncode(trecho.agente);
            lblSupervisor.Text = HttpUtility.HtmlEncode(trecho.supervisor);
            // Only the IATA code is encoded. The &nbsp; separator is meant to be emitted as
            // markup.
            lblLocalData.Text = HttpUtility.HtmlEncode(trecho.sig_aeroportoOrigem.codiata) + "&nbsp;-&nbsp;" + trecho.sig_diariovoo.dtoper.ToString("dd/MM/yyyy");

            // Retorna o Fuso do Aeroporto de Origem do Trecho
            sig_fusovalor objFusoValor = objMovimentoTransitoBL.SelectFusoValorBySeqVooDia(SeqVooDia);

            // The offset stays 0 when no record exists or its text does not parse as a double, so
            // times are then shown exactly as stored.
            double fusoHorario = 0;
            if (objFusoValor != null)
            {
                double.TryParse(objFusoValor.fuso.ToString(), out fusoHorario);
            }

            // The offset is subtracted, so a fuso of -3 turns a stored 12:00 into 15:00 on screen.
            // Missing times show as blank.
            lblPouso.Text = trecho.pouso == null ? string.Empty : trecho.pouso.Value.AddHours(-fusoHorario).ToString("dd/MM/yyyy HH:mm");
            lblDecolagem.Text = trecho.decolagem == null ? string.Empty : trecho.decolagem.Value.AddHours(-fusoHorario).ToString("dd/MM/yyyy HH:mm");

            #region Tripulantes

            // Crew members split into two HTML lists. Those whose on-board function is EXT, JMP or
            // OBS (compared case-insensitively) go to a separate list and are not counted toward
            // people on board. Everyone else is counted.
            List<TripulanteDTO> lstTripulantes = objMovimentoTransitoBL.SelectTripulantesVooTrecho(SeqVooDia, SeqTrecho);
            int pob = 0;
            StringBuilder sbTripulantes = new StringBuilder();
            StringBuilder sbExtJmpObs = new StringBuilder();
            foreach (TripulanteDTO trip in lstTripulantes)
            {
                // The null or empty check comes first, so ToUpper is never called on a null
                // function code. Members with no function code fall into the counted list.
                if (!string.IsNullOrEmpty(trip.CodFuncaoBordo) && (trip.CodFuncaoBordo.ToUpper().Equals("EXT") || trip.CodFuncaoBordo.ToUpper().Equals("JMP") || trip.CodFuncaoBordo.ToUpper().Equals("OBS")))
                {
                    // The spacer is added only between entries, never before the first one.
                    if (sbExtJmpObs.Length > 0)
                    {
                        sbExtJmpObs.Append(" &nbsp;&nbsp;&nbsp; ");
                    }

                    // The markup is built as literal HTML, and every data value inside it is
                    // HTML-encoded. That keeps names from breaking the nested span structure or
                    // injecting tags.
                    sbExtJmpObs.Append("<span class='lblStyle3'>");
                    sbExtJmpObs.Append(HttpUtility.HtmlEncode(trip.CodCargo)).Append(": <span class='lblStyle4'>");
                    sbExtJmpObs.Append("(").Append(HttpUtility.HtmlEncode(trip.CodFuncaoBordo)).Append(")");
                    sbExtJmpObs.Append(HttpUtility.HtmlEncode(trip.NomeGuerra));
                    if (!string.IsNullOrEmpty(trip.CodDac))
                    {
                        sbExtJmpObs.Append("&nbsp;-&nbsp;");
                        sbExtJmpObs.Append(HttpUtility.HtmlEncode(trip.CodDac));
                    }
                    sbExtJmpObs.Append("</span>");
                    sbExtJmpObs.Append("</span>");
                }
                else
                {
                    // Counts only crew who are not EXT, JMP or OBS. For example, 4 regular crew
                    // plus 1 JMP gives pob 4.
                    pob++;

                    if (sbTripulantes.Length > 0)
                    {
                        sbTripulantes.Append(" &nbsp;&nbsp;&nbsp; ");
                    }

                    // Same layout as the special list, except the function code in parentheses
                    // appears only when present.
                    sbTripulantes.Append("<span class='lblStyle3'>");
                    sbTripulantes.Append(HttpUtility.HtmlEncode(trip.CodCargo)).Append(": <span class='lblStyle4'>");
                    if (!string.IsNullOrEmpty(trip.CodFuncaoBordo))
                    {
                        sbTripulantes.Append("(").Append(HttpUtility.HtmlEncode(trip.CodFuncaoBordo)).Append(")");
                    }
                    sbTripulantes.Append(HttpUtility.HtmlEncode(trip.NomeGuerra));
                    if (!string.IsNullOrEmpty(trip.CodDac))
                    {
                        sbTripulantes.Append("&nbsp;-&nbsp;");
                        sbTripulantes.Append(HttpUtility.HtmlEncode(trip.CodDac));
                    }
                    sbTripulantes.Append("</span>");
                    sbTripulantes.Append("</span>");
                }
            }

            // People on board is passengers plus counted crew. For example, 110+10+2+0+1
            // passengers plus 4 crew gives 127.
            paxBordo += pob;
            lblPob.Text = paxBordo.ToString();

            // A non-breaking space keeps the label from rendering empty and collapsing its table
            // cell when there is no crew.
            if (sbTripulantes.Length == 0)
            {
                sbTripulantes.Append("&nbsp;");
            }

            lblTripulantes.Text = sbTripulantes.ToString();

            if (sbExtJmpObs.Length == 0)
            {
                sbExtJmpObs.Append("&nbsp;");
            }

            lblTripulantesExtJmpObs.Text = sbExtJmpObs.ToString();

            #endregion

            #region Etapas Combinadas (Setores)

            // Selecionar as etapas Combinadas
            MovimentoTransitoDsDTO objMovTransito = objMovimentoTransitoBL.SelectEtapasCombinadasTran(SeqVooDia, SeqTrecho);

            #region Totalizar PAX em trânsito do Trecho

            // Two families of accumulators start at zero. The Tran totals come only from the
            // combined-stage rows, while the Local subtotals collect from both the combined-stage
            // and partner tables. With no rows at all, every total shown is 0.
            decimal paxAdtTran = 0;
            decimal paxChdTran = 0;
            decimal paxInfTran = 0;
            decimal paxDhcTran = 0;
            decimal paxPadTran = 0;
            decimal VolumeBagagemTran = 0;
            decimal PesoBagagemTran = 0;
            decimal VolumeCargaPagaTran = 0;
            decimal PesoCargaPagaTran = 0;
            decimal VolumeCargaGratisTran = 0;
            decimal PesoCargaGratisTran = 0;

            decimal paxAdtLocalSubTotal = 0;
            decimal paxChdLocalSubTotal = 0;
            decimal paxInfLocalSubTotal = 0;
            decimal paxDhcLocalSubTotal = 0;
            decimal paxPadLocalSubTotal = 0;
            decimal VolumeBagagemLocalSubTotal = 0;
            decimal PesoBagagemLocalSubTotal = 0;
            decimal VolumeCargaPagaLocalSubTotal = 0;
            decimal PesoCargaPagaLocalSubTotal = 0;
            decimal VolumeCargaGratisLocalSubTotal = 0;
            decimal PesoCargaGratisLocalSubTotal = 0;

            #region Etapas Combinadas

            // Each combined-stage row carries both its transit and local figures, so one pass
            // feeds both families.
            foreach (MovimentoTransitoDsDTO.dtEtapasCombinadasRow cmb in objMovTransito.dtEtapasCombinadas.Rows)
            {
                paxAdtTran += cmb.PaxAdtTran;
                paxChdTran += cmb.PaxChdTran;
                paxInfTran += cmb.PaxInfTran;
                paxDhcTran += cmb.PaxDhcTran;
                paxPadTran += cmb.PaxPadTran;
                VolumeBagagemTran += cmb.VolumeBagagemTran;
                PesoBagagemTran += cmb.PesoBagagemTran;
                VolumeCargaPagaTran += cmb.VolumeCargaPagaTran;
                PesoCargaPagaTran += cmb.PesoCargaPagaTran;
                VolumeCargaGratisTran += cmb.VolumeCargaGratisTran;
                PesoCargaGratisTran += cmb.PesoCargaGratisTran;

                paxAdtLocalSubTotal += cmb.PaxAdtLocal;
                paxChdLocalSubTotal += cmb.PaxChdLocal;

                paxInfLocalSubTotal += cmb.PaxInfLocal;
                paxDhcLocalSubTotal += cmb.PaxDhcLocal;
                paxPadLocalSubTotal += cmb.PaxPadLocal;
                VolumeBagagemLocalSubTotal += cmb.VolumeBagagemLocal;

                PesoBagagemLocalSubTotal += cmb.PesoBagagemLocal;
                VolumeCargaPagaLocalSubTotal += cmb.VolumeCargaPagaLocal;
                PesoCargaPagaLocalSubTotal += cmb.PesoCargaPagaLocal;
                VolumeCargaGratisLocalSubTotal += cmb.VolumeCargaGratisLocal;
                PesoCargaGratisLocalSubTotal += cmb.PesoCargaGratisLocal;
            }

            #endregion

            #region Etapas Combinadas em Parceria

            // Partner rows add only to the local subtotals. They carry no Dhc column here, so the
            // Dhc local subtotal comes only from the loop above.
            foreach (MovimentoTransitoDsDTO.dtEtapasCombinadasTranRow cmb in objMovTransito.dtEtapasCombinadasTran.Rows)
            {
                paxAdtLocalSubTotal += cmb.PaxAdt;
                paxChdLocalSubTotal += cmb.PaxChd;
                paxInfLocalSubTotal += cmb.PaxInf;
                paxPadLocalSubTotal += cmb.PaxPad;
                VolumeBagagemLocalSubTotal += cmb.VolumeBagagem;
                PesoBagagemLocalSubTotal += cmb.PesoBagagem;
                VolumeCargaPagaLocalSubTotal += cmb.VolumeCargaPaga;
                PesoCargaPagaLocalSubTotal += cmb.PesoCargaPaga;
                VolumeCargaGratisLocalSubTotal += cmb.VolumeCargaGratis;
                PesoCargaGratisLocalSubTotal += cmb.PesoCargaGratis;
            }

            #endregion

            #endregion

            #region Set as variáveis de cálculo e exibição dos dados de movimento.

            // Volume
            decimal VolumeTotalGeral = VolumeCargaGratisLocalSubTotal + VolumeBagagemTran + VolumeCargaPagaTran + VolumeCargaPagaLocalSubTotal + VolumeCargaGratisTran + VolumeBagagemLocalSubTotal;
            // The grand volume adds transit and local baggage, paid cargo and free cargo. The
            // on-board figures read from the leg entity are not part of it. For example, transit
            // 5+3+0 and local 10+2+1 give 21.
            lblVolumeTotalGeral.Text = VolumeTotalGeral.ToString();

            // Peso
            decimal PesoTotalGeral = PesoCargaGratisLocalSubTotal + PesoBagagemTran + PesoCargaPagaTran + PesoCargaPagaLocalSubTotal + PesoCargaGratisTran + PesoBagagemLocalSubTotal;
            // The weight total is built from the same six components as the volume total.
            lblPesoTotalGeral.Text = PesoTotalGeral.ToString();

            #region Local

            #region Total da Sessão de Transito

            #region PAX

            // These labels show only the transit accumulators, which come from the combined-stage
            // table.
            lblPaxAdtTotalTransito.Text = paxAdtTran.ToString();
            lblPaxChdTotalTransito.Text = paxChdTran.ToString();
            lblPaxInfTotalTransito.Text = paxInfTran.ToString();
            lblPaxDhcTotalTransito.Text = paxDhcTran.ToString();
            lblPaxPadTotalTransito.Text = paxPadTran.ToString();

            #endregion

            #region Bagagem

            lblVolumeBagagemTotalTransito.Text = VolumeBagagemTran.ToString();
            lblPesoBagagemTotalTransito.Text = PesoBagagemTran.ToString();

            #endregion

            #region Carga Paga

            lblVolumeCargaPagaTotalTransito.Text = VolumeCargaPagaTran.ToString();
            lblPesoCargaPagaTotalTransito.Text = PesoCargaPagaTran.ToString();

            #endregion

            #region Carga Grátis

            lblVolumeCargaGratisTotalTransito.Text = VolumeCargaGratisTran.ToString();
            lblPesoCargaGratisTotalTransito.Text = PesoCargaGratisTran.ToString();

            #endregion

            #endregion

            #region Bordo

            #region PAX

            // The local labels include the partner-stage contributions added in the second loop.
            lblPaxAdtTotalLocal.Text = paxAdtLocalSubTotal.ToString();
            lblPaxChdTotalLocal.Text = paxChdLocalSubTotal.ToString();
            lblPaxInfTotalLocal.Text = paxInfLocalSubTotal.ToString();
            lblPaxDhcTotalLocal.Text = paxDhcLocalSubTotal.ToString();
            lblPaxPadTotalLocal.Text = paxPadLocalSubTotal.ToString();

            #endregion

            #region Carga Livre (Bagagem)

            lblVolumeBagagemTotalLocal.Text = VolumeBagagemLocalSubTotal.ToString();
            lblPesoBagagemTotalLocal.Text = PesoBagagemLocalSubTotal.ToString();

            #endregion

            #region Carga Paga

            lblVolumeCargaPagaTotalLocal.Text = VolumeCargaPagaLocalSubTotal.ToString();
            lblPesoCargaPagaTotalLocal.Text = PesoCargaPagaLocalSubTotal.ToString();

            #endregion

            #region Carga Grátis

            lblVolumeCargaGratisTotalLocal.Text = VolumeCargaGratisLocalSubTotal.ToString();
            lblPesoCargaGratisTotalLocal.Text = PesoCargaGratisLocalSubTotal.ToString();

            #endregion

            #endregion

            #endregion

            #endregion

            // The whole dataset is the source, and each bound row reaches
            // repCombinada_ItemDataBound as a DataRowView, which then binds its nested transit
            // repeater.
            repCombinada.DataSource = objMovTransito;
            repCombinada.DataBind();

            #endregion
        }

        /// <summary>
        /// Carregar os dados do relatório de Movimento de Transito dos Trechos e Setores.
        /// </summary>
        private void CarregarDadosMovimentoTransitoComSetores()
        {
            // Mirrors the non-sectioned loader field by field but writes to the Setores-suffixed
            // controls. It then adds the per-section summary built at the end.
            sig_diariotrecho trecho = objMovimentoTransitoBL.SelectDiarioTrecho(SeqVooDia, SeqTrecho);

            // Voo
            lblNumeroVooSetores.Text = trecho.sig_diariovoo.nrvoo.ToString();

            // Passageiros Local                       
            decimal paxAdtLocal = (trecho.paxpago ?? 0) - (trecho.paxchd ?? 0);
            decimal paxChdLocal = (trecho.paxchd ?? 0);
            decimal paxInfLocal = (trecho.paxinf ?? 0);
            decimal paxDhcLocal = (trecho.paxdhc ?? 0);
            decimal paxPadLocal = (trecho.paxpad ?? 0);
            // Same derivation as in the other view: adults are paxpago minus paxchd, and the five
            // categories are summed before crew is added.
            decimal paxBordo = paxAdtLocal + paxChdLocal + paxInfLocal + paxDhcLocal + paxPadLocal;
            
            lblPaxAdtTotalBordoSetores.Text = paxAdtLocal.ToString();
            lblPaxChdTotalBordoSetores.Text = paxChdLocal.ToString();
            lblPaxInfTotalBordoSetores.Text = paxInfLocal.ToString();
            lblPaxDhcTotalBordoSetores.Text = paxDhcLocal.ToString();
            lblPaxPadTotalBordoSetores.Text = paxPadLocal.ToString();

            // Carga Livre (Bagagem)
            lblVolumeBagagemTotalBordoSetores.Text = ((trecho.baglivrevol ?? 0) + (trecho.bagexcessovol ?? 0)).ToString();
            lblPesoBagagemTotalBordoSetores.Text = (trecho.baglivre + trecho.bagexcesso).ToString();

            // Carga Paga
            lblVolumeCargaPagaTotalBordoSetores.Text = (trecho.cargapagavol ?? 0).ToString();
            lblPesoCargaPagaTotalBordoSetores.Text = (trecho.cargapaga).ToString();

            // Carga Grátis
            lblVolumeCargaGratisTotalBordoSetores.Text = (trecho.cargagratisvol ?? 0).ToString();
            lblPesoCargaGratisTotalBordoSetores.Text = (trecho.cargagratis).ToString();

            // Trecho
            lblObservacaoSetores.Text = HttpUtility.HtmlEncode(trecho.observacaomvt);
            lblCodigoIataOrigemSetores.Text = HttpUtility.HtmlEncode(trecho.sig_aeroportoOrigem.codiata);
            lblCodigoIataDestinoSetores.Text = HttpUtility.HtmlEncode(trecho.sig_aeroportoDestino.codiata);
            lblPrefixoAeronaveSetores.Text = trecho.sig_aeronave != null ? HttpUtility.HtmlEncode(trecho.sig_aeronave.prefixo) : string.Empty;
            lblFuelSetores.Text = trecho.combustivel == null ? string.Empty : trecho.combustivel.Value.ToString();
            lblAtdEspeciaisSetores.Text = HttpUtility.HtmlEncode(trecho.atendespec);
            lblMalotesSetores.Text = HttpUtility.HtmlEncode(trecho.malote);
            lblAgenteSetores.Text = HttpUtility.HtmlEncode(trecho.agente);
            lblSupervisorSetores.Text = HttpUtility.HtmlEncode(trecho.supervisor);
            lblLocalDataSetores.Text = HttpUtility.HtmlEncode(trecho.sig_aeroportoOrigem.codiata) + "&nbsp;-&nbsp;" + trecho.sig_diariovoo.dtoper.ToString("dd/MM/yyyy");
          
            // Retorna o Fuso do Aeroporto de Origem do Trecho
            sig_fusovalor objFusoValor = objMovimentoTransitoBL.SelectFusoValorBySeqVooDia(SeqVooDia);

            // Defaults to no shift when no offset record exists or its text is not a number.
            double fusoHorario = 0;
            if (objFusoValor != null)
            {
                double.TryParse(objFusoValor.fuso.ToString(), out fusoHorario);
            }
            
            lblPousoSetores.Text = trecho.pouso == null ? string.Empty : trecho.pouso.Value.AddHours(-fusoHorario).ToString("dd/MM/yyyy HH:mm");
            lblDecolagemSetores.Text = trecho.decolagem == null ? string.Empty : trecho.decolagem.Value.AddHours(-fusoHorario).ToString("dd/MM/yyyy HH:mm");

            #region Tripulantes

            // The crew split and counting rules are the same as in the non-sectioned loader. EXT,
            // JMP and OBS are listed apart and not counted.
            List<TripulanteDTO> lstTripulantes = objMovimentoTransitoBL.SelectTripulantesVooTrecho(SeqVooDia, SeqTrecho);
            int pob = 0;
            StringBuilder sbTripulantes = new StringBuilder();
            StringBuilder sbExtJmpObs = new StringBuilder();
            foreach (TripulanteDTO trip in lstTripulantes)
            {
                if (!string.IsNullOrEmpty(trip.CodFuncaoBordo) && (trip.CodFuncaoBordo.ToUpper().Equals("EXT") || trip.CodFuncaoBordo.ToUpper().Equals("JMP") || trip.CodFuncaoBordo.ToUpper().Equals("OBS")))
                {
                    if (sbExtJmpObs.Length > 0)
                    {
                        sbExtJmpObs.Append(" &nbsp;&nbsp;&nbsp; ");
                    }

                    sbExtJmpObs.Append("<span class='lblStyle3'>");
                    sbExtJmpObs.Append(HttpUtility.HtmlEncode(trip.CodCargo)).Append(": <span class='lblStyle4'>");
                    sbExtJmpObs.Append("(").Append(HttpUtility.HtmlEncode(trip.CodFuncaoBordo)).Append(")");
                    sbExtJmpObs.Append(HttpUtility.HtmlEncode(trip.NomeGuerra));
                    if (!string.IsNullOrEmpty(trip.CodDac))
                    {
                        sbExtJmpObs.Append("&nbsp;-&nbsp;");
                        sbExtJmpObs.Append(HttpUtility.HtmlEncode(trip.CodDac));
                    }
                    sbExtJmpObs.Append("</span>");
                    sbExtJmpObs.Append("</span>");
                }
                else
                {
                    // Only crew in the main list count toward the on-board total.
                    pob++;

                    if (sbTripulantes.Length > 0)
                    {
                        sbTripulantes.Append(" &nbsp;&nbsp;&nbsp; ");
                    }

                    sbTripulantes.Append("<span class='lblStyle3'>");
                    sbTripulantes.Append(HttpUtility.HtmlEncode(trip.CodCargo)).Append(": <span class='lblStyle4'>");
                    if (!string.IsNullOrEmpty(trip.CodFuncaoBordo))
                    {
                        sbTripulantes.Append("(").Append(HttpUtility.HtmlEncode(trip.CodFuncaoBordo)).Append(")");
                    }
                    sbTripulantes.Append(HttpUtility.HtmlEncode(trip.NomeGuerra));

                    if (!string.IsNullOrEmpty(trip.CodDac))
                    {
                        sbTripulantes.Append("&nbsp;-&nbsp;");
                        sbTripulantes.Append(HttpUtility.HtmlEncode(trip.CodDac));
                    }
                    sbTripulantes.Append("</span>");
                    sbTripulantes.Append("</span>");
                }
            }

            // People on board again equals passengers plus counted crew, shown in the sectioned
            // view's label.
            paxBordo += pob;
            lblPobSetores.Text = paxBordo.ToString();

            if (sbTripulantes.Length == 0)
            {
                sbTripulantes.Append("&nbsp;");
            }

            lblTripulantesSetores.Text = sbTripulantes.ToString();

            if (sbExtJmpObs.Length == 0)
            {
                sbExtJmpObs.Append("&nbsp;");
            }

            lblTripulantesSetoresExtJmpObs.Text = sbExtJmpObs.ToString();

            #endregion

            #region Etapas Combinadas (Setores)

            // Selecionar as etapas Combinadas
            MovimentoTransitoSetoresDsDTO objMovTransito = objMovimentoTransitoBL.SelectEtapasCombinadasSetores(SeqVooDia, SeqTrecho);

            #region Totalizar PAX em trânsito do Trecho

            // The accumulators have the same meaning as in the other loader. Transit totals come
            // from combined stages only, and local subtotals come from both tables.
            decimal paxAdtTran = 0;
            decimal paxChdTran = 0;
            decimal paxInfTran = 0;
            decimal paxDhcTran = 0;
            decimal paxPadTran = 0;
            decimal VolumeBagagemTran = 0;
            decimal PesoBagagemTran = 0;
            decimal VolumeCargaPagaTran = 0;
            decimal PesoCargaPagaTran = 0;
            decimal VolumeCargaGratisTran = 0;
            decimal PesoCargaGratisTran = 0;

            decimal paxAdtLocalSubTotal = 0;
            decimal paxChdLocalSubTotal = 0;
            decimal paxInfLocalSubTotal = 0;
            decimal paxDhcLocalSubTotal = 0;
            decimal paxPadLocalSubTotal = 0;
            decimal VolumeBagagemLocalSubTotal = 0;
            decimal PesoBagagemLocalSubTotal = 0;
            decimal VolumeCargaPagaLocalSubTotal = 0;
            decimal PesoCargaPagaLocalSubTotal = 0;
            decimal VolumeCargaGratisLocalSubTotal = 0;
            decimal PesoCargaGratisLocalSubTotal = 0;

            #region Etapas Combinadas

            foreach (MovimentoTransitoSetoresDsDTO.dtEtapasCombinadasRow cmb in objMovTransito.dtEtapasCombinadas.Rows)
            {
                paxAdtTran += cmb.PaxAdtTran;
                paxChdTran += cmb.PaxChdTran;
                paxInfTran += cmb.PaxInfTran;
                paxDhcTran += cmb.PaxDhcTran;
                paxPadTran += cmb.PaxPadTran;
                VolumeBagagemTran += cmb.VolumeBagagemTran;
                PesoBagagemTran += cmb.PesoBagagemTran;
                VolumeCargaPagaTran += cmb.VolumeCargaPagaTran;
                PesoCargaPagaTran += cmb.PesoCargaPagaTran;
                VolumeCargaGratisTran += cmb.VolumeCargaGratisTran;
                PesoCargaGratisTran += cmb.PesoCargaGratisTran;

                paxAdtLocalSubTotal += cmb.PaxAdtLocal;
                paxChdLocalSubTotal += cmb.PaxChdLocal;
                paxInfLocalSubTotal += cmb.PaxInfLocal;
                paxDhcLocalSubTotal += cmb.PaxDhcLocal;
                paxPadLocalSubTotal += cmb.PaxPadLocal;
                VolumeBagagemLocalSubTotal += cmb.VolumeBagagemLocal;
                PesoBagagemLocalSubTotal += cmb.PesoBagagemLocal;
                VolumeCargaPagaLocalSubTotal += cmb.VolumeCargaPagaLocal;
                PesoCargaPagaLocalSubTotal += cmb.PesoCargaPagaLocal;
                VolumeCargaGratisLocalSubTotal += cmb.VolumeCargaGratisLocal;
                PesoCargaGratisLocalSubTotal += cmb.PesoCargaGratisLocal;
            }

            #endregion

            #region Etapas Combinadas em Parceria

            // Partner rows feed only the local subtotals, with no Dhc term, as in the other view.
            foreach (MovimentoTransitoSetoresDsDTO.dtEtapasCombinadasTranRow cmb in objMovTransito.dtEtapasCombinadasTran.Rows)
            {
                paxAdtLocalSubTotal += cmb.PaxAdt;
                paxChdLocalSubTotal += cmb.PaxChd;
                paxInfLocalSubTotal += cmb.PaxInf;
                paxPadLocalSubTotal += cmb.PaxPad;
                VolumeBagagemLocalSubTotal += cmb.VolumeBagagem;
                PesoBagagemLocalSubTotal += cmb.PesoBagagem;
                VolumeCargaPagaLocalSubTotal += cmb.VolumeCargaPaga;
                PesoCargaPagaLocalSubTotal += cmb.PesoCargaPaga;
                VolumeCargaGratisLocalSubTotal += cmb.VolumeCargaGratis;
                PesoCargaGratisLocalSubTotal += cmb.PesoCargaGratis;
            }

            #endregion

            #endregion

            #region Set as variáveis de cálculo e exibição dos dados de movimento.

            // Volume
            decimal VolumeTotalGeral = VolumeBagagemTran + VolumeCargaPagaTran + VolumeCargaPagaLocalSubTotal + VolumeCargaGratisTran + VolumeCargaGratisLocalSubTotal + VolumeBagagemLocalSubTotal;
            // The components are those of the non-sectioned total in a different order, so the two
            // views give the same grand total for the same data.
            lblVolumeTotalGeralSetores.Text = VolumeTotalGeral.ToString();

            // Peso
            decimal PesoTotalGeral = PesoBagagemTran + PesoCargaPagaTran + PesoCargaPagaLocalSubTotal + PesoCargaGratisTran + PesoCargaGratisLocalSubTotal + PesoBagagemLocalSubTotal;
            lblPesoTotalGeralSetores.Text = PesoTotalGeral.ToString();

            #region Local

            #region Total da Sessão de Transito - PAX

            // The transit totals shown here come only from the combined-stage rows summed above.
            lblPaxAdtTotalTransitoSetores.Text = paxAdtTran.ToString();
            lblPaxChdTotalTransitoSetores.Text = paxChdTran.ToString();
            lblPaxInfTotalTransitoSetores.Text = paxInfTran.ToString();
            lblPaxDhcTotalTransitoSetores.Text = paxDhcTran.ToString();
            lblPaxPadTotalTransitoSetores.Text = paxPadTran.ToString();

            #endregion

            #region Total da Sessão de Transito - Bagagem

            lblVolumeBagagemTotalTransitoSetores.Text = VolumeBagagemTran.ToString();
            lblPesoBagagemTotalTransitoSetores.Text = PesoBagagemTran.ToString();

            #endregion

            #region Total da Sessão de Transito - Carga Paga

            lblVolumeCargaPagaTotalTransitoSetores.Text = VolumeCargaPagaTran.ToString();
            lblPesoCargaPagaTotalTransitoSetores.Text = PesoCargaPagaTran.ToString();

            #endregion

            #region Total da Sessão de Transito - Carga Grátis

            lblVolumeCargaGratisTotalTransitoSetores.Text = VolumeCargaGratisTran.ToString();
            lblPesoCargaGratisTotalTransitoSetores.Text = PesoCargaGratisTran.ToString();

            #endregion

            #endregion

            #region Bordo

            #region PAX

            // Local totals, including partner contributions.
            lblPaxAdtTotalLocalSetores.Text = paxAdtLocalSubTotal.ToString();
            lblPaxChdTotalLocalSetores.Text = paxChdLocalSubTotal.ToString();
            lblPaxInfTotalLocalSetores.Text = paxInfLocalSubTotal.ToString();
            lblPaxDhcTotalLocalSetores.Text = paxDhcLocalSubTotal.ToString();
            lblPaxPadTotalLocalSetores.Text = paxPadLocalSubTotal.ToString();

            #endregion

            #region Carga Livre (Bagagem)

            lblVolumeBagagemTotalLocalSetores.Text = VolumeBagagemLocalSubTotal.ToString();
            lblPesoBagagemTotalLocalSetores.Text = PesoBagagemLocalSubTotal.ToString();

            #endregion

            #region Carga Paga

            lblVolumeCargaPagaTotalLocalSetores.Text = VolumeCargaPagaLocalSubTotal.ToString();
            lblPesoCargaPagaTotalLocalSetores.Text = PesoCargaPagaLocalSubTotal.ToString();

            #endregion

            #region Carga Grátis

            lblVolumeCargaGratisTotalLocalSetores.Text = VolumeCargaGratisLocalSubTotal.ToString();
            lblPesoCargaGratisTotalLocalSetores.Text = PesoCargaGratisLocalSubTotal.ToString();

            #endregion

            #endregion

            #endregion

            // Bound rows reach repCombinadaSetores_ItemDataBound, which binds the section and
            // transit child repeaters through the dataset relations.
            repCombinadaSetores.DataSource = objMovTransito;
            repCombinadaSetores.DataBind();

            #endregion

            #region Carregar os dados de Passageiros por Seção de cada setor

            // The section count drives both the column spans and the length of the summary list.
            // Each section adds five passenger columns. With 2 sections, the header spans 5+2*5=15
            // columns and the footer spans 13+2*5=23.
            int qtdSecaoPax = objMovimentoTransitoBL.SelectQtdSecaoPax(SeqVooDia, SeqTrecho);
            litHeaderPaxSetores.Text = "<td colspan='" + (5 + (qtdSecaoPax * 5)) + "'>PAX</td>";
            litFooterTabelaSetores.Text = "<th colspan='" + (13 + (qtdSecaoPax * 5)) + "'></th>";

            /* Lista das informações de passageiros utilizada apenas para repeater das seções de passageiros
             * nos cabeçalhos e rodapés da tabela de Setores do Trecho passada na Query String pelo parâmetro seqvoodia e seqtrecho.
            */
            List<MovimentoTransitoSetoresDTO> lstMovTransitoSetoresDTO = new List<MovimentoTransitoSetoresDTO>();

            // Sections are numbered from 1, and each index produces exactly one list entry, so the
            // list has qtdSecaoPax items in section order.
            for (int i = 1; i <= qtdSecaoPax; i++)
            {
                #region Repeater para cada setor

                // Rows of section i are grouped by section and setor. SingleOrDefault returns null
                // when the section has no rows and throws InvalidOperationException if one section
                // holds rows with more than one setor value.
                MovimentoTransitoSetoresDTO objMovTransitoSetoresDTO =
                    #region Pesquisar informações de passageiros por setor
                    (from mov in objMovTransito.dtEtapasCombinadasSetores
                     where mov.Secao == i
                     group mov by new { Secao = mov.Secao, Setor = mov.Setor } into grp
                     select new MovimentoTransitoSetoresDTO
                     {
                         // Local totals add connection-out counts to the plain local ones, except
                         // Dhc, which has no connection-out column. The on-board totals add
                         // transit on top. For example, 10 local, 2 connection-out and 3 transit
                         // adults give 15 on board.
                         Setor = grp.Key.Setor,
                         // Passageiros presentes a bordo do trecho que possuem origem e destino local.
                         PaxAdtLocalTotal = grp.Sum(o => o.PaxAdtLocal + o.PaxAdtLocalCnxOut),
                         PaxChdLocalTotal = grp.Sum(o => o.PaxChdLocal + o.PaxChdLocalCnxOut),
                         PaxInfLocalTotal = grp.Sum(o => o.PaxInfLocal + o.PaxInfLocalCnxOut),
                         PaxDhcLocalTotal = grp.Sum(o => o.PaxDhcLocal),
                         PaxPadLocalTotal = grp.Sum(o => o.PaxPadLocal + o.PaxPadLocalCnxOut),
                         // Passageiros em trânsito.
                         PaxAdtTranTotal = grp.Sum(o => o.PaxAdtTran),
                         PaxChdTranTotal = grp.Sum(o => o.PaxChdTran),
                         PaxInfTranTotal = grp.Sum(o => o.PaxInfTran),
                         PaxDhcTranTotal = grp.Sum(o => o.PaxDhcTran),
                         PaxPadTranTotal = grp.Sum(o => o.PaxPadTran),
                         // Totais de passageiros presentes no trecho. (Locais + parceria)
                         PaxAdtBordoTotal = grp.Sum(o => o.PaxAdtLocal + o.PaxAdtLocalCnxOut + o.PaxAdtTran),
                         PaxChdBordoTotal = grp.Sum(o => o.PaxChdLocal + o.PaxChdLocalCnxOut + o.PaxChdTran),
                         PaxInfBordoTotal = grp.Sum(o => o.PaxInfLocal + o.PaxInfLocalCnxOut + o.PaxInfTran),
                         PaxDhcBordoTotal = grp.Sum(o => o.PaxDhcLocal + o.PaxDhcTran),
                         PaxPadBordoTotal = grp.Sum(o => o.PaxPadLocal + o.PaxPadLocalCnxOut + o.PaxPadTran),
                     }).SingleOrDefault();
                    #endregion

                // Se não achar, então inicializa com o valor padrão e preenche o setor para não dar um erro de javascript no aspx.
                if (objMovTransitoSetoresDTO == null)
                {
                    // A fresh DTO keeps its default totals. The setor letter is derived from the
                    // index as the character at code 64+i, so section 1 becomes A and section 2
                    // becomes B.
                    objMovTransitoSetoresDTO = new MovimentoTransitoSetoresDTO();
                    objMovTransitoSetoresDTO.Setor = Convert.ToChar(64 + i).ToString();
                }

                // Entries are added in ascending section order, so every repeater bound below lays
                // its columns out in the same sequence.
                lstMovTransitoSetoresDTO.Add(objMovTransitoSetoresDTO);

                #endregion
            }

            // Seções do PAX do Cabeçalho da tabela do transito por seção.
            repHeaderSetores.DataSource = lstMovTransitoSetoresDTO;
            // The same list backs five repeaters: two headers and three footers for local, transit
            // and on-board totals. Each one renders one block per section.
            repHeaderSetores.DataBind();

            // Seções do PAX do Cabeçalho do detalhe do transito por seção.
            repHeaderDetalheSetores.DataSource = lstMovTransitoSetoresDTO;
            repHeaderDetalheSetores.DataBind();

            // Seções do PAX Local do Rodapé da tabela do transito por seção.
            repPaxLocalSetoresTotal.DataSource = lstMovTransitoSetoresDTO;
            repPaxLocalSetoresTotal.DataBind();

            // Seções do PAX Transito do Rodapé da tabela do transito por seção.
            repPaxTransitoSetoresTotal.DataSource = lstMovTransitoSetoresDTO;
            // The footer totals come from the per-section sums computed above, not from the label
            // accumulators.
            repPaxTransitoSetoresTotal.DataBind();

            // Seções do PAX em Bordo do Rodapé da tabela do transito por seção.
            repPaxBordoSetoresTotal.DataSource = lstMovTransitoSetoresDTO;
            // This is the last binding. The on-board footer shows local plus connection-out plus
            // transit per section.
            repPaxBordoSetoresTotal.DataBind();

            #endregion
        }

        #endregion
    }
}
