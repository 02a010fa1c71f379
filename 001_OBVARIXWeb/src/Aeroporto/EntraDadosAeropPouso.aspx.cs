/*
 * Records a flight leg's landing times for an airport user. On first load it takes the flight-day
 * and leg keys out of Session, fills the header labels, the justification list and the landing and
 * engine-cut boxes, and keeps the stored take-off times in ViewState. On save, btnGravar_Click
 * builds a PousoDTO, runs required-field, parse and time-order checks, stopping at the first stage
 * that adds errors, then saves, reloads and, when the aircraft flag asks for it, sends the landing
 * e-mail. A hidden field written by the emitted client script tells the server whether the
 * take-off block was corrected.
 */
using Newtonsoft.Json.Linq;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
namespace OBVARIX.Web.Aeroporto
{
    public partial class EntraDadosAeropPouso : System.Web.UI.Page
    {
        /// <summary>
        /// One business-layer object per page instance; every data read, the save and the e-mail
        /// call go through it.
        /// </summary>
        private EntraDadosAeropPousoBL objEntraDadosAeropPousoBL = new EntraDadosAeropPousoBL();

        /// <summary>
        /// On first read the key moves from Session into ViewState and is removed from Session, so
        /// later postbacks of this page still see it. If Session held nothing, ViewState stays null
        /// and the property returns 0, since Convert.ToInt32 maps null to 0.
        /// </summary>
        private int SeqVooDia { get { if (ViewState["SeqVooDia"] == null) { ViewState["SeqVooDia"] = Session["seqvoodia"]; Session.Remove("seqvoodia"); } return Convert.ToInt32(ViewState["SeqVooDia"]); } }
        /// <summary>
        /// Same one-time Session-to-ViewState hand-over as SeqVooDia, for the leg key.
        /// </summary>
        private int SeqTrecho { get { if (ViewState["SeqTrecho"] == null) { ViewState["SeqTrecho"] = Session["seqtrecho"]; Session.Remove("seqtrecho"); } return Convert.ToInt32(ViewState["SeqTrecho"]); } }
        /// <summary>
        /// Unlike the two keys above, the user and airport ids are read from Session on every
        /// access and never copied into ViewState.
        /// </summary>
        private int SeqUsuarioAerop { get { return Convert.ToInt32(Session["member"]); } }
        private int SeqAeroporto { get { return Convert.ToInt32(Session["seqaeroporto"]); } }
        /// <summary>
        /// Set on first load by CarregarDadosAeronave and kept in ViewState so the save postback
        /// knows whether to send the e-mail; an unset entry reads as false.
        /// </summary>
        private bool EmailMensagemPouso { get { return ViewState["EmailMensagemPouso"] != null && Convert.ToBoolean(ViewState["EmailMensagemPouso"]); } set { ViewState["EmailMensagemPouso"] = value; } }
        /// <summary>
        /// Take-off times as last loaded from storage, kept across postbacks; btnGravar_Click sends
        /// them back when the take-off block is not being corrected. A null entry means no stored
        /// value.
        /// </summary>
        private DateTime? PartidaMotor { get { if (ViewState["PartidaMotor"] != null) { return Convert.ToDateTime(ViewState["PartidaMotor"]); } else { return null; } } set { ViewState["PartidaMotor"] = value; } }
        private DateTime? Decolagem { get { if (ViewState["Decolagem"] != null) { return Convert.ToDateTime(ViewState["Decolagem"]); } else { return null; } } set { ViewState["Decolagem"] = value; } }

        #region [EVENTOS]

        #region > Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // The loaders run only on the first request; on postbacks the control values and
            // attributes come back through ViewState.
            if (!IsPostBack)
            {
                CarregarTituloPagina();

                // This is the first access to SeqVooDia and SeqTrecho, so it is the point where
                // they move out of Session.
                CarregarDadosAeronave();

                // Must run before CarregarDadosVooTrechoPouso, which sets
                // ddlJustificativa.SelectedValue and so needs the bound items in place.
                CarregarDdlJustificativa();

                CarregarDadosVooTrechoPouso();

                AdicionarAtributos();
            }

            // Registered client script blocks are not kept between requests, so the functions are
            // emitted on every load, postbacks included; the save button's onClick added by
            // AdicionarAtributos calls VerificaCampos from this script.
            InserirFuncoesJavaScript();
        }

        #endregion

        #region > Gravar

        /// <summary>
        /// Saves in stages, each ending with an alert and a return if it added errors: required
        /// boxes, date parsing, time order and spacing, then fuel. Only when every stage passes is
        /// the DTO saved.
        /// </summary>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            List<String> listaErros = new List<String>();

            VerificarPreenchimentoCamposObrigatorios(listaErros);
            // Required-field errors return before any parsing, so the parse steps below never see
            // empty boxes.
            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }

            PousoDTO objPousoDTO = new PousoDTO();

            objPousoDTO.SeqVooDia = SeqVooDia;
            objPousoDTO.SeqTrecho = SeqTrecho;
            objPousoDTO.SeqUsuarioAerop = SeqUsuarioAerop;

            // The hidden field holds "true" or "false" as written by the client functions
            // CarregaPagina and CorrecaoDecolagem; true means the user opened the take-off block
            // and typed new engine-start and take-off times.
            if (Convert.ToBoolean(hidCorrigirDecolagem.Value))
            {
                // Each parse has its own catch so all bad dates are reported together. Non-numeric
                // text makes Convert.ToInt32 throw, and an impossible date such as day 31 in month
                // 4 makes the DateTime constructor throw. Seconds are always zero.
                try { objPousoDTO.PartidaMotor = new DateTime(Convert.ToInt32(txtAnoPartidaMotor.Text), Convert.ToInt32(txtMesPartidaMotor.Text), Convert.ToInt32(txtDiaPartidaMotor.Text), Convert.ToInt32(txtHoraPartidaMotor.Text), Convert.ToInt32(txtMinutoPartidaMotor.Text), 0); }
                catch (Exception) { listaErros.Add("Preencha o campo partida motor com uma data válida, por favor!"); }

                try { objPousoDTO.Decolagem = new DateTime(Convert.ToInt32(txtAnoDecolagem.Text), Convert.ToInt32(txtMesDecolagem.Text), Convert.ToInt32(txtDiaDecolagem.Text), Convert.ToInt32(txtHoraDecolagem.Text), Convert.ToInt32(txtMinutoDecolagem.Text), 0); }
                catch (Exception) { listaErros.Add("Preencha o campo decolagem com uma data válida, por favor!"); }
            }
            else
            {
                // Without correction the stored times go back unchanged;
                // VerificarPreenchimentoCamposObrigatorios has already stopped the save when
                // Decolagem is null.
                objPousoDTO.PartidaMotor = PartidaMotor;

                objPousoDTO.Decolagem = Decolagem;
            }

            try { objPousoDTO.Pouso = new DateTime(Convert.ToInt32(txtAnoPouso.Text), Convert.ToInt32(txtMesPouso.Text), Convert.ToInt32(txtDiaPouso.Text), Convert.ToInt32(txtHoraPouso.Text), Convert.ToInt32(txtMinutoPouso.Text), 0); }
            catch (Exception) { listaErros.Add("Preencha o campo pouso com uma data válida, por favor!"); }

            try { objPousoDTO.CorteMotor = new DateTime(Convert.ToInt32(txtAnoCorteMotor.Text), Convert.ToInt32(txtMesCorteMotor.Text), Convert.ToInt32(txtDiaCorteMotor.Text), Convert.ToInt32(txtHoraCorteMotor.Text), Convert.ToInt32(txtMinutoCorteMotor.Text), 0); }
            catch (Exception) { listaErros.Add("Preencha o campo corte motor com uma data válida, por favor!"); }

            // This return guarantees Pouso, CorteMotor and, in correction mode, PartidaMotor and
            // Decolagem hold values before VerificarCamposPreenchidosCorretamente reads their
            // .Value.
            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }

            VerificarCamposPreenchidosCorretamente(listaErros, objPousoDTO);
            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }

            try
            {
                // An empty fuel box stores null; any other text must parse as an int or an error
                // is added and the save stops at the check below. The text is not trimmed, so a
                // box of spaces is not empty here and fails the parse.
                if (string.IsNullOrEmpty(txtCombustivelPouso.Text))
                {
                    objPousoDTO.CombustivelPouso = null;
                }
                else
                {
                    objPousoDTO.CombustivelPouso = Convert.ToInt32(txtCombustivelPouso.Text);
                }
            }
            catch
            {
                listaErros.Add("Preencha o campo combustível de decolagem com um valor válido, por favor!");
            }
            // As on the take-off page, the blank item at index 0 and an empty box leave these unset.
            if (ddlJustificativa.SelectedIndex > 0)
                objPousoDTO.IdJustifInternaTraf = ddlJustificativa.SelectedValue;
            // Leading and trailing spaces are dropped from the stored observation.
            if (txtObservacao.Text.Trim().Length > 0)
                objPousoDTO.ObservacaoTraf = txtObservacao.Text.Trim();

            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }

            // Reached only after every check passed, so listaErros is empty here, which the e-mail
            // step below relies on.
            objEntraDadosAeropPousoBL.GravarDadosPouso(objPousoDTO);

            // Reloading after the save refreshes the labels and the PartidaMotor and Decolagem
            // ViewState copies, so a corrected take-off becomes the stored baseline for the next
            // save.
            CarregarDadosVooTrechoPouso();

            if (EmailMensagemPouso)
            {
                // listaErros is empty on entry, so anything in it afterwards was added by the
                // e-mail call; the landing data stay saved either way.
                objEntraDadosAeropPousoBL.EnviarEmailMensagemPouso(listaErros, SeqVooDia, SeqTrecho);

                if (listaErros.Count > 0)
                {
                    // The leading line tells the user the save went through even though the alert
                    // lists errors.
                    listaErros.Insert(0, "Os dados do pouso foram gravados mas ocorreu um erro no envio do e-mail de mensagem de pouso.");
                    MostrarMensagemErro(listaErros);
                    return;
                }
                else
                {
                    // The "[+e-mail]" suffix shows that the landing e-mail was sent as well.
                    MostrarMensagem("Operação realizada com sucesso![+e-mail]");
                    return;
                }
            }

            MostrarMensagem("Operação realizada com sucesso!");
        }

        #endregion

        #region > Voltar

        /// <summary>
        /// Server.Transfer runs the ASPX2ASP page in the same request with paginaDestino naming the
        /// listing page; the browser URL does not change.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemhorariovoos.asp");
        }

        #endregion

        #endregion

        #region [METODOS]

        /// <summary>
        /// Builds heading HTML with the airport's codiata in parentheses and a line stating the
        /// times are UTC; the label renders that markup as is.
        /// </summary>
        private void CarregarTituloPagina()
        {
            //// Montando o Título da Página ////
            sig_aeroporto objAeroporto = objEntraDadosAeropPousoBL.SelectAeroporto(SeqAeroporto);

            lblTituloPagina.Text = "<font size='4'><b>Pouso</b></font> <font size='3'><b>(" + objAeroporto.codiata + ")</b></font>" + "<br /><font size='2'><b>[Horário UTC]</b></font>";
        }

        private void CarregarDadosAeronave()
        {
            // The e-mail flag is true only when sig_frota.flgmvt has a value whose upper-cased
            // text is "S", so a lower-case 's' counts too. With no aircraft returned the flag
            // keeps its default, false.
            sig_aeronave objAeronave = objEntraDadosAeropPousoBL.SelectAeronave(SeqVooDia, SeqTrecho);

            if (objAeronave != null)
            {
                EmailMensagemPouso = objAeronave.sig_frota.flgmvt.HasValue && objAeronave.sig_frota.flgmvt.Value.ToString().ToUpper().Equals("S");
            }
        }

        private void CarregarDdlJustificativa()
        {
            List<JustificativaInternaDTO> listaJustificativaInterna = objEntraDadosAeropPousoBL.SelectJustificativaInterna();

            // The shown text comes from Id_Descricao_JustifInterna and the posted value from
            // IdJustifInterna, which btnGravar_Click stores as IdJustifInternaTraf.
            ddlJustificativa.DataTextField = "Id_Descricao_JustifInterna";
            ddlJustificativa.DataValueField = "IdJustifInterna";
            ddlJustificativa.DataSource = listaJustificativaInterna;
            ddlJustificativa.DataBind();
            // The blank entry is inserted after DataBind, so it sits at index 0 and bound items
            // start at index 1; btnGravar_Click treats index 0 as no justification.
            ddlJustificativa.Items.Insert(0, String.Empty);
        }

        private void CarregarDadosVooTrechoPouso()
        {
            // Fills the read-only labels and the editable landing boxes from the stored leg and
            // refreshes the PartidaMotor and Decolagem ViewState copies; it runs on first load and
            // again after each save.
            PousoDTO objPousoDTO = objEntraDadosAeropPousoBL.ObterDadosPouso(SeqVooDia, SeqTrecho);

            lblNrVoo.Text = objPousoDTO.NumeroVoo.ToString();

            lblPrefixoAeronave.Text = objPousoDTO.PrefixoAeronave;

            lblOrigem.Text = objPousoDTO.AeropOrigem;

            if (objPousoDTO.PartidaMotor != null)
            {
                // This 16-character "dd/MM/yyyy HH:mm" text is read back by position in
                // PreencherCamposDecolagem, so changing the format here changes what the
                // correction pre-fill produces.
                lblPartidaMotor.Text = objPousoDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm");

                PartidaMotor = objPousoDTO.PartidaMotor;
            }
            else
            {
                lblPartidaMotor.Text = String.Empty;

                PartidaMotor = null;
            }

            if (objPousoDTO.Decolagem != null)
            {
                lblDecolagem.Text = objPousoDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm");

                Decolagem = objPousoDTO.Decolagem;
            }
            else
            {
                lblDecolagem.Text = String.Empty;

                Decolagem = null;
            }

            if (objPousoDTO.ChegadaPrevista != null)
            {
                lblChegPrev.Text = objPousoDTO.ChegadaPrevista.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else
            {
                lblChegPrev.Text = String.Empty;
            }

            if (objPousoDTO.ChegadaEstimada != null)
            {
                lblChegEst.Text = objPousoDTO.ChegadaEstimada.Value.ToString("dd/MM/yyyy HH:mm");
            }
            else
            {
                lblChegEst.Text = String.Empty;
            }

            if (objPousoDTO.Pouso != null)
            {
                txtDiaPouso.Text = objPousoDTO.Pouso.Value.Day.ToString("00");

                txtMesPouso.Text = objPousoDTO.Pouso.Value.Month.ToString("00");

                txtAnoPouso.Text = objPousoDTO.Pouso.Value.Year.ToString();

                txtHoraPouso.Text = objPousoDTO.Pouso.Value.Hour.ToString("00");

                txtMinutoPouso.Text = objPousoDTO.Pouso.Value.Minute.ToString("00");
            }
            else
            {
                // With no stored landing, only the date parts come from the scheduled arrival and
                // hour and minute stay blank, so the user must type the time; with no scheduled
                // arrival all five boxes are blank.
                if (objPousoDTO.ChegadaPrevista != null)
                {
                    txtDiaPouso.Text = objPousoDTO.ChegadaPrevista.Value.Day.ToString("00");

                    txtMesPouso.Text = objPousoDTO.ChegadaPrevista.Value.Month.ToString("00");

                    txtAnoPouso.Text = objPousoDTO.ChegadaPrevista.Value.Year.ToString();
                }
                else
                {
                    txtDiaPouso.Text = String.Empty;

                    txtMesPouso.Text = String.Empty;

                    txtAnoPouso.Text = String.Empty;
                }

                txtHoraPouso.Text = String.Empty;

                txtMinutoPouso.Text = String.Empty;
            }

            if (objPousoDTO.CorteMotor != null)
            {
                txtDiaCorteMotor.Text = objPousoDTO.CorteMotor.Value.Day.ToString("00");

                txtMesCorteMotor.Text = objPousoDTO.CorteMotor.Value.Month.ToString("00");

                txtAnoCorteMotor.Text = objPousoDTO.CorteMotor.Value.Year.ToString();

                txtHoraCorteMotor.Text = objPousoDTO.CorteMotor.Value.Hour.ToString("00");

                txtMinutoCorteMotor.Text = objPousoDTO.CorteMotor.Value.Minute.ToString("00");
            }
            else
            {
                // Same fallback as for the landing boxes, again taking only the date from the
                // scheduled arrival.
                if (objPousoDTO.ChegadaPrevista != null)
                {
                    txtDiaCorteMotor.Text = objPousoDTO.ChegadaPrevista.Value.Day.ToString("00");

                    txtMesCorteMotor.Text = objPousoDTO.ChegadaPrevista.Value.Month.ToString("00");

                    txtAnoCorteMotor.Text = objPousoDTO.ChegadaPrevista.Value.Year.ToString();
                }
                else
                {
                    txtDiaCorteMotor.Text = String.Empty;

                    txtMesCorteMotor.Text = String.Empty;

                    txtAnoCorteMotor.Text = String.Empty;
                }

                txtHoraCorteMotor.Text = String.Empty;

                txtMinutoCorteMotor.Text = String.Empty;
            }

            // A null fuel value shows an empty box, which btnGravar_Click turns back into null on
            // save.
            if (objPousoDTO.CombustivelPouso.HasValue)
            {
                txtCombustivelPouso.Text = objPousoDTO.CombustivelPouso.Value.ToString();
            }
            else
            {
                txtCombustivelPouso.Text = "";
            }

            // Relies on the items bound by CarregarDdlJustificativa; the observation box is filled
            // straight from the stored text.
            ddlJustificativa.SelectedValue = objPousoDTO.IdJustifInternaTraf;
            txtObservacao.Text = objPousoDTO.ObservacaoTraf;

            // Focus goes to the landing hour, the first box left blank when no landing is stored.
            txtHoraPouso.Focus();
        }

        /// <summary>
        /// Adds one message per empty box instead of stopping at the first, so the user sees every
        /// gap at once; text of only spaces counts as empty because of Trim. In correction mode the
        /// ten engine-start and take-off boxes are required, otherwise a stored take-off must
        /// exist.
        /// </summary>
        private void VerificarPreenchimentoCamposObrigatorios(List<String> listaErros)
        {
            if (Convert.ToBoolean(hidCorrigirDecolagem.Value))
            {
                if (String.IsNullOrEmpty(txtDiaPartidaMotor.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo dia da partida motor, por favor!");
                }

                if (String.IsNullOrEmpty(txtMesPartidaMotor.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo mês da partida motor, por favor!");
                }

                if (String.IsNullOrEmpty(txtAnoPartidaMotor.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo ano da partida motor, por favor!");
                }

                if (String.IsNullOrEmpty(txtHoraPartidaMotor.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo hora da partida motor, por favor!");
                }

                if (String.IsNullOrEmpty(txtMinutoPartidaMotor.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo minuto da partida motor, por favor!");
                }

                if (String.IsNullOrEmpty(txtDiaDecolagem.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo dia da decolagem, por favor!");
                }

                if (String.IsNullOrEmpty(txtMesDecolagem.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo mês da decolagem, por favor!");
                }

                if (String.IsNullOrEmpty(txtAnoDecolagem.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo ano da decolagem, por favor!");
                }

                if (String.IsNullOrEmpty(txtHoraDecolagem.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo hora da decolagem, por favor!");
                }

                if (String.IsNullOrEmpty(txtMinutoDecolagem.Text.Trim()))
                {
                    listaErros.Add("Preencha o campo minuto da decolagem, por favor!");
                }
            }
            else
            {
                // This is what lets later code read Decolagem.Value without correction: with no
                // stored take-off the save stops at this stage.
                if (Decolagem == null)
                {
                    listaErros.Add("A data da decolagem ainda não foi informada!");
                }
            }

            if (String.IsNullOrEmpty(txtDiaPouso.Text.Trim()))
            {
                listaErros.Add("Preencha o campo dia do pouso, por favor!");
            }

            if (String.IsNullOrEmpty(txtMesPouso.Text.Trim()))
            {
                listaErros.Add("Preencha o campo mês do pouso, por favor!");
            }

            if (String.IsNullOrEmpty(txtAnoPouso.Text.Trim()))
            {
                listaErros.Add("Preencha o campo ano do pouso, por favor!");
            }

            if (String.IsNullOrEmpty(txtHoraPouso.Text.Trim()))
            {
                listaErros.Add("Preencha o campo hora do pouso, por favor!");
            }

            if (String.IsNullOrEmpty(txtMinutoPouso.Text.Trim()))
            {
                listaErros.Add("Preencha o campo minuto do pouso, por favor!");
            }

            if (String.IsNullOrEmpty(txtDiaCorteMotor.Text.Trim()))
            {
                listaErros.Add("Preencha o campo dia do corte motor, por favor!");
            }

            if (String.IsNullOrEmpty(txtMesCorteMotor.Text.Trim()))
            {
                listaErros.Add("Preencha o campo mês do corte motor, por favor!");
            }

            if (String.IsNullOrEmpty(txtAnoCorteMotor.Text.Trim()))
            {
                listaErros.Add("Preencha o campo ano do corte motor, por favor!");
            }

            if (String.IsNullOrEmpty(txtHoraCorteMotor.Text.Trim()))
            {
                listaErros.Add("Preencha o campo hora do corte motor, por favor!");
            }

            if (String.IsNullOrEmpty(txtMinutoCorteMotor.Text.Trim()))
            {
                listaErros.Add("Preencha o campo minuto do corte motor, por favor!");
            }
        }

        /// <summary>
        /// Each broken rule adds its own message, so several can be reported together. Rules:
        /// engine start strictly before take-off, take-off not after landing (equal times pass),
        /// landing strictly before engine cut, and gaps of at most 60, 1200 and 60 minutes between
        /// those steps in turn.
        /// </summary>
        private void VerificarCamposPreenchidosCorretamente(List<String> listaErros, PousoDTO objPousoDTO)
        {
            if (Convert.ToBoolean(hidCorrigirDecolagem.Value))
            {
                // PartidaMotor is read only in correction mode, where parsing has given it a
                // value; the stored copy may be null since only Decolagem is required without
                // correction.
                if (objPousoDTO.PartidaMotor.Value >= objPousoDTO.Decolagem.Value)
                {
                    var stb = new StringBuilder();

                    stb.Append("A data da partida motor ( ");
                    stb.Append(objPousoDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                    stb.Append(" ) deve ser menor do que a data da decolagem ( ");
                    stb.Append(objPousoDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm"));
                    stb.Append(" )!");

                    listaErros.Add(stb.ToString());
                }
            }

            // Example: take-off 10:00 and landing 09:59 the same day adds this error; a landing at
            // exactly 10:00 does not.
            if (objPousoDTO.Decolagem.Value > objPousoDTO.Pouso.Value)
            {
                var stb = new StringBuilder();

                stb.Append("A data do pouso ( ");
                stb.Append(objPousoDTO.Pouso.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" ) deve ser maior do que a data da decolagem ( ");
                stb.Append(objPousoDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" )!");

                listaErros.Add(stb.ToString());
            }

            // Equal landing and cut times fail here, so with whole-minute inputs the cut must be
            // at least one minute after the landing.
            if (objPousoDTO.Pouso.Value >= objPousoDTO.CorteMotor.Value)
            {
                var stb = new StringBuilder();

                stb.Append("A data do corte do motor ( ");
                stb.Append(objPousoDTO.CorteMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" )  deve ser maior do que a data do pouso ( ");
                stb.Append(objPousoDTO.Pouso.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" )!");

                listaErros.Add(stb.ToString());
            }

            if (Convert.ToBoolean(hidCorrigirDecolagem.Value)) //True = Correção de Decolagem
            {
                // Example: engine start 09:00 and take-off 10:00 is 60 minutes and passes;
                // take-off 10:01 is 61 minutes and fails. A start after take-off is already caught
                // by the first check.
                if ((objPousoDTO.Decolagem.Value - objPousoDTO.PartidaMotor.Value).TotalMinutes > 60)
                {
                    var stb = new StringBuilder();

                    stb.Append("A diferença entre a data da partida motor ( ");
                    stb.Append(objPousoDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                    stb.Append(" ) e a data da decolagem ( ");
                    
                    stb.Append(objPousoDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm"));
                    stb.Append(" ) não pode ser maior do que 1 hora!");

                    listaErros.Add(stb.ToString());
                }
            }

            // 1200 minutes is 20 hours. Example: take-off 10:00 and landing 06:30 the next day is
            // 1230 minutes and fails.
            if ((objPousoDTO.Pouso.Value - objPousoDTO.Decolagem.Value).TotalMinutes > 1200)
            {
                var stb = new StringBuilder();

                stb.Append("A diferença entre a data da decolagem ( ");
                stb.Append(objPousoDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" ) e a data do pouso ( ");
                stb.Append(objPousoDTO.Pouso.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" ) não pode ser maior do que 20 horas!");

                listaErros.Add(stb.ToString());
            }

            // Example: landing 14:10 and cut 15:11 is 61 minutes and fails; cut 15:10 passes.
            if ((objPousoDTO.CorteMotor.Value - objPousoDTO.Pouso.Value).TotalMinutes > 60)
            {
                var stb = new StringBuilder();

                stb.Append("A diferença entre a data do pouso ( ");
                stb.Append(objPousoDTO.Pouso.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" ) e a data do corte do motor ( ");
                stb.Append(objPousoDTO.CorteMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                stb.Append(" ) não pode ser maior do que 1 hora!");

                listaErros.Add(stb.ToString());
            }
        }

        /// <summary>
        /// Called only on first load; Attributes are kept in ViewState, so the handlers survive
        /// postbacks. The save button's onClick returns VerificaCampos(), and a false result stops
        /// the form from posting.
        /// </summary>
        private void AdicionarAtributos()
        {
            btnGravar.Attributes.Add("onClick", "return VerificaCampos();");
            {
                // Date and time boxes get SoNumeros on key press, whose return value can block the
                // key, plus ChecarTAB, SimulaTab and PararTAB on key down, key up and focus; the
                // braces only group the boxes by section.
                txtDiaPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtDiaPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtDiaPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtDiaPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtMesPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMesPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMesPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMesPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtAnoPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtAnoPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtAnoPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtAnoPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtHoraPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtHoraPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtHoraPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtHoraPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtMinutoPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMinutoPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMinutoPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMinutoPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtDiaDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtDiaDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtDiaDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtDiaDecolagem.Attributes.Add("onFocus", "PararTAB(this);");

                txtMesDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMesDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMesDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMesDecolagem.Attributes.Add("onFocus", "PararTAB(this);");

                txtAnoDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtAnoDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtAnoDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtAnoDecolagem.Attributes.Add("onFocus", "PararTAB(this);");

                txtHoraDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtHoraDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtHoraDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtHoraDecolagem.Attributes.Add("onFocus", "PararTAB(this);");

                txtMinutoDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            }
            {
                txtDiaPouso.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtDiaPouso.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtDiaPouso.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtDiaPouso.Attributes.Add("onFocus", "PararTAB(this);");

                txtMesPouso.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMesPouso.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMesPouso.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMesPouso.Attributes.Add("onFocus", "PararTAB(this);");

                txtAnoPouso.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtAnoPouso.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtAnoPouso.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtAnoPouso.Attributes.Add("onFocus", "PararTAB(this);");

                txtHoraPouso.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtHoraPouso.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtHoraPouso.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtHoraPouso.Attributes.Add("onFocus", "PararTAB(this);");

                txtMinutoPouso.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMinutoPouso.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMinutoPouso.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMinutoPouso.Attributes.Add("onFocus", "PararTAB(this);");
            }
            {
                txtDiaCorteMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtDiaCorteMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtDiaCorteMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtDiaCorteMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtMesCorteMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMesCorteMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMesCorteMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMesCorteMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtAnoCorteMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtAnoCorteMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtAnoCorteMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtAnoCorteMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtHoraCorteMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtHoraCorteMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtHoraCorteMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtHoraCorteMotor.Attributes.Add("onFocus", "PararTAB(this);");

                txtMinutoCorteMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
                txtMinutoCorteMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
                txtMinutoCorteMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
                txtMinutoCorteMotor.Attributes.Add("onFocus", "PararTAB(this);");
            }
        }

        /// <summary>
        /// Emits five JavaScript functions as one block under the key "FuncoesJS" with script tags
        /// added. Server controls are addressed through ClientID because their rendered ids differ
        /// from the server names, while divDecolagemLabel, imgBtnCorrecaoDecolagem and
        /// btnCorrecaoDecolagem are written as literal ids and must match the rendered page
        /// exactly.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            //// Inserindo a função CarregaPagina ////
            //// Inserindo a função VerificaCampos ////
            //// Inserindo a função CorrecaoDecolagem ////
            //// Inserindo a função LimparCamposDecolagem ////
            //// Inserindo a função PreencherCamposDecolagem ////

            StringBuilder sb = new StringBuilder();

            sb.Append("function CarregaPagina() {" + Environment.NewLine);
            {
                sb.Append("\tdocument.getElementById('").Append(txtHoraPouso.ClientID).Append("').focus();" + Environment.NewLine);

                // Derives the correction flag from what is visible: the engine-start label div
                // shown as block means no correction, so the field gets false. The JavaScript
                // boolean becomes the text "true" or "false", which Convert.ToBoolean reads on the
                // server.
                sb.Append("\tdocument.getElementById('").Append(hidCorrigirDecolagem.ClientID).Append("').value = !(document.getElementById('").Append(divPartidaMotorLabel.ClientID).Append("').style.display == 'block');" + Environment.NewLine);
            }
            sb.Append("}" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("function VerificaCampos() {" + Environment.NewLine);
            {
                // Client twin of VerificarPreenchimentoCamposObrigatorios, but it stops at the
                // first empty box, focuses it and returns false. Values are not trimmed, so a box
                // of spaces passes here and is caught on the server. The take-off part runs only
                // while its text div is displayed as block.
                sb.Append("\tif (document.getElementById('").Append(divPartidaMotorText.ClientID).Append("').style.display == 'block') {" + Environment.NewLine);
                {
                    sb.Append("\t\tif (document.getElementById('").Append(txtDiaPartidaMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo dia da partida motor, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtDiaPartidaMotor.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtMesPartidaMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo mês da partida motor, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtMesPartidaMotor.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtAnoPartidaMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo ano da partida motor, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtAnoPartidaMotor.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtHoraPartidaMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo hora da partida motor, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtHoraPartidaMotor.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtMinutoPartidaMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo minuto da partida motor, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtMinutoPartidaMotor.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtDiaDecolagem.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo dia da decolagem, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtDiaDecolagem.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtMesDecolagem.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo mês da decolagem, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtMesDecolagem.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtAnoDecolagem.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo ano da decolagem, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtAnoDecolagem.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtHoraDecolagem.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo hora da decolagem, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtHoraDecolagem.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                    sb.Append("\t\telse if (document.getElementById('").Append(txtMinutoDecolagem.ClientID).Append("').value == '') {" + Environment.NewLine);
                    {
                        sb.Append("\t\t\talert('Preencha o campo minuto da decolagem, por favor!');" + Environment.NewLine);
                        sb.Append("\t\t\tdocument.getElementById('").Append(txtMinutoDecolagem.ClientID).Append("').focus();" + Environment.NewLine);
                        sb.Append("\t\t\treturn false;" + Environment.NewLine);
                    }
                    sb.Append("\t\t}" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append(Environment.NewLine);

                // The landing and engine-cut boxes are checked in every mode, in screen order.
                sb.Append("\tif (document.getElementById('").Append(txtDiaPouso.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo dia do pouso, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtDiaPouso.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtMesPouso.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo mês do pouso, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMesPouso.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtAnoPouso.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo ano do pouso, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtAnoPouso.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtHoraPouso.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo hora do pouso, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtHoraPouso.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtMinutoPouso.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo minuto do pouso, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMinutoPouso.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);

                sb.Append("\telse if (document.getElementById('").Append(txtDiaCorteMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo dia do corte motor, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtDiaCorteMotor.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtMesCorteMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo mês do corte motor, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMesCorteMotor.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtAnoCorteMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo ano do corte motor, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtAnoCorteMotor.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtHoraCorteMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo hora do corte motor, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtHoraCorteMotor.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse if (document.getElementById('").Append(txtMinutoCorteMotor.ClientID).Append("').value == '') {" + Environment.NewLine);
                {
                    sb.Append("\t\talert('Preencha o campo minuto do corte motor, por favor!');" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMinutoCorteMotor.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append("\t\treturn false;" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append(Environment.NewLine);

                // Returning true lets the click continue to the postback.
                sb.Append("\treturn true;" + Environment.NewLine);
            }
            sb.Append("}" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            // Toggles the stored take-off between label view and editable boxes. Entering
            // correction clears the ten boxes, pre-fills them from the labels, focuses the
            // engine-start day and sets the hidden field to 'true'; leaving it clears them,
            // focuses the landing hour and sets 'false'. The icon, alt and titles switch to match.
            sb.Append("function CorrecaoDecolagem() {" + Environment.NewLine);
            {
                sb.Append("\tif (document.getElementById('").Append(divPartidaMotorLabel.ClientID).Append("').style.display == 'block') {" + Environment.NewLine);
                {
                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tdocument.getElementById('").Append(divPartidaMotorLabel.ClientID).Append("').style.display = 'none';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('divDecolagemLabel').style.display = 'none';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(divPartidaMotorText.ClientID).Append("').style.display = 'block';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(divDecolagemText.ClientID).Append("').style.display = 'block';" + Environment.NewLine);

                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tdocument.getElementById('imgBtnCorrecaoDecolagem').src='../ASP/imagens/cancel.png';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('imgBtnCorrecaoDecolagem').alt='Cancelar Correção de Decolagem';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('imgBtnCorrecaoDecolagem').title='Cancelar Correção de Decolagem';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('btnCorrecaoDecolagem').title='Cancelar Correção de Decolagem';" + Environment.NewLine);

                    sb.Append(Environment.NewLine);
                    sb.Append("\t\tLimparCamposDecolagem();" + Environment.NewLine);
                    sb.Append("\t\tPreencherCamposDecolagem();" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtDiaPartidaMotor.ClientID).Append("').focus();" + Environment.NewLine);
                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tdocument.getElementById('").Append(hidCorrigirDecolagem.ClientID).Append("').value = 'true';" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append("\telse {" + Environment.NewLine);
                {
                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tdocument.getElementById('").Append(divPartidaMotorLabel.ClientID).Append("').style.display = 'block';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('divDecolagemLabel').style.display = 'block';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(divPartidaMotorText.ClientID).Append("').style.display = 'none';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(divDecolagemText.ClientID).Append("').style.display = 'none';" + Environment.NewLine);

                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tdocument.getElementById('imgBtnCorrecaoDecolagem').src='../ASP/imagens/tick.png';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('imgBtnCorrecaoDecolagem').alt='Correção de Decolagem';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('imgBtnCorrecaoDecolagem').title='Correção de Decolagem';" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('btnCorrecaoDecolagem').title='Correção de Decolagem';" + Environment.NewLine);

                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tLimparCamposDecolagem();" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtHoraPouso.ClientID).Append("').focus();" + Environment.NewLine);

                    sb.Append(Environment.NewLine);

                    sb.Append("\t\tdocument.getElementById('").Append(hidCorrigirDecolagem.ClientID).Append("').value = 'false';" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                // Returning false cancels the trigger's default action, so toggling does not post
                // the form.
                sb.Append("\treturn false;" + Environment.NewLine);
            }
            sb.Append("}" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            // Empties the ten engine-start and take-off boxes; both directions of the toggle call
            // it so typed values never carry over.
            sb.Append("function LimparCamposDecolagem() {" + Environment.NewLine);
            {
                sb.Append("\tdocument.getElementById('").Append(txtDiaPartidaMotor.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtMesPartidaMotor.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtAnoPartidaMotor.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtHoraPartidaMotor.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtMinutoPartidaMotor.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtDiaDecolagem.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtMesDecolagem.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtAnoDecolagem.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtHoraDecolagem.ClientID).Append("').value = '';" + Environment.NewLine);
                sb.Append("\tdocument.getElementById('").Append(txtMinutoDecolagem.ClientID).Append("').value = '';" + Environment.NewLine);
            }
            sb.Append("}" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("function PreencherCamposDecolagem() {" + Environment.NewLine);
            {
                // Reads back the label text written by CarregarDadosVooTrechoPouso; a length over
                // 15 means the full 16-character text, while an empty label (no stored time) skips
                // the fill and leaves the boxes empty.
                sb.Append("\tvar dataHoraPartidaMotor = new String(document.getElementById('").Append(lblPartidaMotor.ClientID).Append("').innerHTML);" + Environment.NewLine);
                sb.Append("\tif (dataHoraPartidaMotor.length > 15) {" + Environment.NewLine);
                {
                    // Offsets follow "dd/MM/yyyy HH:mm": day at 0, month at 3, year at 6 for four
                    // characters, hour at 11, minute at 14.
                    sb.Append("\t\tdocument.getElementById('").Append(txtDiaPartidaMotor.ClientID).Append("').value = dataHoraPartidaMotor.substr(0, 2);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMesPartidaMotor.ClientID).Append("').value = dataHoraPartidaMotor.substr(3, 2);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtAnoPartidaMotor.ClientID).Append("').value = dataHoraPartidaMotor.substr(6, 4);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtHoraPartidaMotor.ClientID).Append("').value = dataHoraPartidaMotor.substr(11, 2);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMinutoPartidaMotor.ClientID).Append("').value = dataHoraPartidaMotor.substr(14, 2);" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
                sb.Append(Environment.NewLine);
                sb.Append("\tvar dataHoraDecolagem = new String(document.getElementById('").Append(lblDecolagem.ClientID).Append("').innerHTML);" + Environment.NewLine);
                sb.Append("\tif (dataHoraDecolagem.length > 15) {" + Environment.NewLine);
                {
                    sb.Append("\t\tdocument.getElementById('").Append(txtDiaDecolagem.ClientID).Append("').value = dataHoraDecolagem.substr(0, 2);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMesDecolagem.ClientID).Append("').value = dataHoraDecolagem.substr(3, 2);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtAnoDecolagem.ClientID).Append("').value = dataHoraDecolagem.substr(6, 4);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtHoraDecolagem.ClientID).Append("').value = dataHoraDecolagem.substr(11, 2);" + Environment.NewLine);
                    sb.Append("\t\tdocument.getElementById('").Append(txtMinutoDecolagem.ClientID).Append("').value = dataHoraDecolagem.substr(14, 2);" + Environment.NewLine);
                }
                sb.Append("\t}" + Environment.NewLine);
            }
            sb.Append("}" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS", sb.ToString(), true);
        }

        /// <summary>
        /// Shows the message as a browser alert once the page loads. Single quotes are escaped so
        /// the text cannot end the JavaScript string early; for example d'água becomes d\'água.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder sb = new StringBuilder();
            {
                sb.Append("alert('");
                sb.Append(mensagem.Replace("'", "\\'"));
                sb.Append("');");
            }
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sb.ToString(), true);
        }

        /// <summary>
        /// Joins all errors into one alert, one per line: the two characters backslash and n become
        /// a line break inside the JavaScript string. Quotes are escaped as in MostrarMensagem, and
        /// the key "ErroUpdate" differs from the success message's key.
        /// </summary>
        private void MostrarMensagemErro(List<String> erros)
        {
            StringBuilder sb = new StringBuilder();
            {
                sb.Append("alert('");
                for (int i = 0; i < erros.Count; i++)
                {
                    if (i > 0)
                        sb.Append("\\n");

                    sb.Append(erros[i].Replace("'", "\\'"));
                }
                sb.Append("');");
            }
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sb.ToString(), true);
        }

        #endregion
    }
}
