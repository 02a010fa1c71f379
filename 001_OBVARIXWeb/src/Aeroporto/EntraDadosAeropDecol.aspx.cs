/*
 * Shows and records the door-closing, engine-start and takeoff times of one flight leg for the
 * logged-in airport user. The flight and leg ids arrive in Session; on their first read they are
 * moved into ViewState and removed from Session, so postbacks depend on ViewState. Every request
 * first asks the business layer to refresh passenger figures. The first request then loads the
 * title, aircraft capacities, the justification list and the leg's stored times, in an order that
 * later steps rely on. Saving runs three rounds of validation that each stop with a JavaScript
 * alert, writes through the business layer, reloads the screen and, when the aircraft's fleet flag
 * asks for it, sends a takeoff e-mail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Text;

namespace OBVARIX.Web.Aeroporto
{
    public partial class EntraDadosAeropDecol : System.Web.UI.Page
    {
        /// <summary>
        /// One business-layer instance per page object, shared by every loader, the passenger
        /// refresh, the save and the e-mail call.
        /// </summary>
        private EntraDadosAeropDecolBL objEntraDadosAeropDecolBL = new EntraDadosAeropDecolBL();

        /// <summary>
        /// Sequencia do voo dia
        /// </summary>
        private int SeqVooDia
        {
            get
            {
                // On the first read the Session value is copied into ViewState and the Session key
                // removed, so later reads and postbacks get the id from ViewState only. If the key
                // was never in Session, Convert.ToInt32(null) makes the id 0.
                if (this.ViewState["SeqVooDia"] == null)
                {
                    this.ViewState["SeqVooDia"] = Session["seqvoodia"];
                    Session.Remove("seqvoodia");
                }
                return Convert.ToInt32(this.ViewState["SeqVooDia"]);
            }
        }

        /// <summary>
        /// Sequencia do trecho
        /// </summary>
        private int SeqTrecho
        {
            get
            {
                // Same Session-to-ViewState move as SeqVooDia; a missing key gives 0.
                if (this.ViewState["SeqTrecho"] == null)
                {
                    this.ViewState["SeqTrecho"] = Session["seqtrecho"];
                    Session.Remove("seqtrecho");
                }
                return Convert.ToInt32(this.ViewState["SeqTrecho"]);
            }
        }

        /// <summary>
        /// Sequencia do usuario do aeroporto
        /// </summary>
        private int SeqUsuarioAerop
        {
            get
            {
                // Read straight from Session on every access, with no ViewState copy; a missing
                // entry converts to 0.
                return Convert.ToInt32(Session["member"]);
            }
        }

        /// <summary>
        /// Sequencia do aeporto
        /// </summary>
        private int SeqAeroporto
        {
            get
            {
                // Read from Session on each access; a missing entry becomes 0, which is then
                // passed to SelectAeroporto.
                return Convert.ToInt32(Session["seqaeroporto"]);
            }
        }

        /// <summary>
        /// Tipo de Transporte
        /// </summary>
        private string TipoTransporte
        {
            get
            {
                // Returns an empty string instead of null when nothing is stored, so btnCombinada
                // can call ToUpper on it and falls into its non-cargo branch.
                if (this.ViewState["TipoTransporte"] != null)
                {
                    return this.ViewState["TipoTransporte"].ToString();
                }
                return string.Empty;
            }
            set { this.ViewState["TipoTransporte"] = value; }
        }

        /// <summary>
        /// Capacidade em passageiros
        /// </summary>
        private decimal CapacPax
        {
            get
            {
                if (this.ViewState["CapacPax"] != null)
                {
                    // The stored decimal comes back through Convert.ToInt32 as a whole number; -1
                    // marks "not loaded", which happens when the aircraft lookup found nothing.
                    return Convert.ToInt32(this.ViewState["CapacPax"]);
                }
                return -1;
            }
            set { this.ViewState["CapacPax"] = value; }
        }

        /// <summary>
        /// Capacidade em carga
        /// </summary>
        private decimal CapacCga
        {
            get
            {
                if (this.ViewState["CapacCga"] != null)
                {
                    // Stays -1 when the aircraft has no cargo capacity, because
                    // CarregarDadosAeronave only stores a value when capac_cga has one.
                    return Convert.ToInt32(this.ViewState["CapacCga"]);
                }
                return -1;
            }
            set { this.ViewState["CapacCga"] = value; }
        }

        /// <summary>
        /// Flag para identificar se o sistema deve enviar e-mail com mensagem de decolagem
        /// </summary>
        private bool EmailMensagemDecolagem
        {
            get
            {
                // False unless a true value was stored explicitly, so a page with no aircraft data
                // never sends the e-mail.
                return this.ViewState["EmailMensagemDecolagem"] != null && Convert.ToBoolean(this.ViewState["EmailMensagemDecolagem"]);
            }
            set { this.ViewState["EmailMensagemDecolagem"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, before the first-load block, so this is
            // the call that first reads SeqVooDia and SeqTrecho and moves them out of Session.
            AtualizarPassageiros();
            if (!this.IsPostBack)
            {
                CarregarTituloPagina();
                // Order matters: capacities must be in ViewState before
                // CarregarDadosVooTrechoDecolagem calls VerificarCapacidadesAeronave, and the list
                // must be bound before that method sets its selected value.
                CarregarDadosAeronave();
                CarregarDdlJustificativa();
                CarregarDadosVooTrechoDecolagem();
                AdicionarAtributos();
            }
        }


        #region Metodos de sub-rotina
        /// <summary>
        /// Carrega títlo da página com o aeroporto logado
        /// </summary>
        private void CarregarTituloPagina()
        {
            // The label text is raw HTML that shows the airport's codiata next to the heading.
            sig_aeroporto objSigAeroporto = objEntraDadosAeropDecolBL.SelectAeroporto(this.SeqAeroporto);
            lblTituloPagina.Text = "<font size='4'><b>Decolagem</b></font> <font size='3'><b>(" + objSigAeroporto.codiata + ")</b></font>" + "<br />" +
                                    "<font size='2'><b>[Horário UTC]</b></font>";
        }

        /// <summary>
        /// Carrega os dados da aeronave
        /// </summary>
        private void CarregarDadosAeronave()
        {
            // When no aircraft is found nothing is stored, so TipoTransporte stays empty, both
            // capacities stay -1 and no e-mail is sent.
            sig_aeronave objSigAeronave = this.objEntraDadosAeropDecolBL.SelectAeronave(this.SeqVooDia, this.SeqTrecho);
            if (objSigAeronave != null)
            {
                TipoTransporte = objSigAeronave.tipotransporte;
                CapacPax = objSigAeronave.capac_pax;
                if (objSigAeronave.capac_cga.HasValue)
                    CapacCga = objSigAeronave.capac_cga.Value;
                // The e-mail flag is on only when the fleet's flgmvt has a value whose text,
                // uppercased, equals "S"; a lowercase "s" also counts.
                EmailMensagemDecolagem = objSigAeronave.sig_frota.flgmvt.HasValue && objSigAeronave.sig_frota.flgmvt.Value.ToString().ToUpper().Equals("S");
            }
        }

        /// <summary>
        /// Carrega as Justificativas
        /// </summary>
        private void CarregarDdlJustificativa()
        {
            List<JustificativaInternaDTO> lJustificativas = this.objEntraDadosAeropDecolBL.SelectJustificativaInterna();
            ddlJustificativa.DataTextField = "Id_Descricao_JustifInterna";
            ddlJustificativa.DataValueField = "IdJustifInterna";
            ddlJustificativa.DataSource = lJustificativas;
            ddlJustificativa.DataBind();
            // The blank entry is inserted after DataBind so it sits at index 0 and stands for "no
            // justification"; btnGravar relies on this by copying a value only when SelectedIndex
            // is above 0.
            ddlJustificativa.Items.Insert(0, string.Empty);
        }

        /// <summary>
        /// Carrega dados do voo trecho para decolagem
        /// </summary>
        private void CarregarDadosVooTrechoDecolagem()
        {
            // Called on first load and again after each save, so the form always shows the stored
            // state.
            DecolagemDTO objDecolagemDTO = objEntraDadosAeropDecolBL.ObterDadosDecolagem(this.SeqVooDia, this.SeqTrecho);
            lblNrVoo.Text = objDecolagemDTO.NumeroVoo.ToString();
            lblPrefixoAeronave.Text = objDecolagemDTO.PrefixoAeronave;
            lblOrigem.Text = objDecolagemDTO.AeropOrigem;
            lblDestino.Text = objDecolagemDTO.AeropDestino;
            if (objDecolagemDTO.PartidaPrevista.HasValue)
                lblPartPrev.Text = objDecolagemDTO.PartidaPrevista.Value.ToString("dd/MM/yyyy HH:mm");
            else
                lblPartPrev.Text = string.Empty;
            if (objDecolagemDTO.PartidaEstimada.HasValue)
                lblPartEst.Text = objDecolagemDTO.PartidaEstimada.Value.ToString("dd/MM/yyyy HH:mm");
            else
                lblPartEst.Text = string.Empty;
            // Missing paid and pad passenger counts become 0 so they can be summed for the
            // capacity check; the DHC count is only displayed and does not enter that sum.
            decimal paxPago = objDecolagemDTO.PaxPago.HasValue ? objDecolagemDTO.PaxPago.Value : 0;
            lblPaxPago.Text = paxPago.ToString();
            decimal paxPad = objDecolagemDTO.PaxPad.HasValue ? objDecolagemDTO.PaxPad.Value : 0;
            lblPaxPad.Text = paxPad.ToString();
            lblPaxDHC.Text = objDecolagemDTO.PaxDhc.HasValue ? objDecolagemDTO.PaxDhc.Value.ToString() : "0";
            // Baggage and cargo are not nullable here and go straight into both the labels and the
            // cargo capacity sum.
            decimal bagLivre = objDecolagemDTO.BagagemLivre;
            lblBagLivre.Text = bagLivre.ToString();
            decimal bagExcesso = objDecolagemDTO.BagagemExcesso;
            lblBagExcesso.Text = bagExcesso.ToString();
            decimal cargaPaga = objDecolagemDTO.CargaPaga;
            lblCargaPaga.Text = cargaPaga.ToString();
            decimal cargaGratis = objDecolagemDTO.CargaGratis;
            lblCargaGratis.Text = cargaGratis.ToString();

            // Each of the three times follows the same rule: a stored value fills all five boxes;
            // otherwise the date comes from the planned departure and hour and minute stay blank,
            // so the user must type them before the required-field check passes. Day, month, hour
            // and minute are padded to two digits (day 5 becomes "05"); the year is not padded.
            if (objDecolagemDTO.FechamentoPorta.HasValue)
            {
                txtDiaFechamPorta.Text = objDecolagemDTO.FechamentoPorta.Value.Day.ToString("00");
                txtMesFechamPorta.Text = objDecolagemDTO.FechamentoPorta.Value.Month.ToString("00");
                txtAnoFechamPorta.Text = objDecolagemDTO.FechamentoPorta.Value.Year.ToString();
                txtHoraFechamPorta.Text = objDecolagemDTO.FechamentoPorta.Value.Hour.ToString("00");
                txtMinutoFechamPorta.Text = objDecolagemDTO.FechamentoPorta.Value.Minute.ToString("00");
            }
            else
            {
                if (objDecolagemDTO.PartidaPrevista.HasValue)
                {
                    txtDiaFechamPorta.Text = objDecolagemDTO.PartidaPrevista.Value.Day.ToString("00");
                    txtMesFechamPorta.Text = objDecolagemDTO.PartidaPrevista.Value.Month.ToString("00");
                    txtAnoFechamPorta.Text = objDecolagemDTO.PartidaPrevista.Value.Year.ToString();
                }
                else
                {
                    txtDiaFechamPorta.Text = string.Empty;
                    txtMesFechamPorta.Text = string.Empty;
                    txtAnoFechamPorta.Text = string.Empty;
                }
                txtHoraFechamPorta.Text = string.Empty;
                txtMinutoFechamPorta.Text = string.Empty;
            }
            if (objDecolagemDTO.PartidaMotor.HasValue)
            {
                txtDiaPartidaMotor.Text = objDecolagemDTO.PartidaMotor.Value.Day.ToString("00");
                txtMesPartidaMotor.Text = objDecolagemDTO.PartidaMotor.Value.Month.ToString("00");
                txtAnoPartidaMotor.Text = objDecolagemDTO.PartidaMotor.Value.Year.ToString();
                txtHoraPartidaMotor.Text = objDecolagemDTO.PartidaMotor.Value.Hour.ToString("00");
                txtMinutoPartidaMotor.Text = objDecolagemDTO.PartidaMotor.Value.Minute.ToString("00");
            }
            else
            {
                if (objDecolagemDTO.PartidaPrevista.HasValue)
                {
                    txtDiaPartidaMotor.Text = objDecolagemDTO.PartidaPrevista.Value.Day.ToString("00");
                    txtMesPartidaMotor.Text = objDecolagemDTO.PartidaPrevista.Value.Month.ToString("00");
                    txtAnoPartidaMotor.Text = objDecolagemDTO.PartidaPrevista.Value.Year.ToString();
                }
                else
                {
                    txtDiaPartidaMotor.Text = string.Empty;
                    txtMesPartidaMotor.Text = string.Empty;
                    txtAnoPartidaMotor.Text = string.Empty;
                }
                txtHoraPartidaMotor.Text = string.Empty;
                txtMinutoPartidaMotor.Text = string.Empty;
            }
            if (objDecolagemDTO.Decolagem.HasValue)
            {
                txtDiaDecolagem.Text = objDecolagemDTO.Decolagem.Value.Day.ToString("00");
                txtMesDecolagem.Text = objDecolagemDTO.Decolagem.Value.Month.ToString("00");
                txtAnoDecolagem.Text = objDecolagemDTO.Decolagem.Value.Year.ToString();
                txtHoraDecolagem.Text = objDecolagemDTO.Decolagem.Value.Hour.ToString("00");
                txtMinutoDecolagem.Text = objDecolagemDTO.Decolagem.Value.Minute.ToString("00");
            }
            else
            {
                if (objDecolagemDTO.PartidaPrevista.HasValue)
                {
                    txtDiaDecolagem.Text = objDecolagemDTO.PartidaPrevista.Value.Day.ToString("00");
                    txtMesDecolagem.Text = objDecolagemDTO.PartidaPrevista.Value.Month.ToString("00");
                    txtAnoDecolagem.Text = objDecolagemDTO.PartidaPrevista.Value.Year.ToString();
                }
                else
                {
                    txtDiaDecolagem.Text = string.Empty;
                    txtMesDecolagem.Text = string.Empty;
                    txtAnoDecolagem.Text = string.Empty;
                }
                txtHoraDecolagem.Text = string.Empty;
                txtMinutoDecolagem.Text = string.Empty;
            }
            // Fuel is optional; an empty box is read back as null on save.
            if (objDecolagemDTO.CombustivelDecolagem.HasValue)
                txtCombustivelPartida.Text = objDecolagemDTO.CombustivelDecolagem.Value.ToString();
            else
                txtCombustivelPartida.Text = "";

            // Needs the list already bound; an empty id matches the blank entry at index 0.
            ddlJustificativa.SelectedValue = objDecolagemDTO.IdJustifInternaTraf;
            txtObservacao.Text = objDecolagemDTO.ObservacaoTraf;
            VerificarCapacidadesAeronave(paxPago, paxPad, bagLivre, bagExcesso, cargaPaga, cargaGratis);
            // Focus goes to the door-closing hour, which is usually the first blank box when the
            // date was pre-filled from the planned departure.
            txtHoraFechamPorta.Focus();
        }

        /// <summary>
        /// Metodo que verifica as capacidades da aeronave, passageiros e carga, e exibe se for excedente
        /// </summary>
        /// <param name="paxPago"></param>
        /// <param name="paxPad"></param>
        /// <param name="bagLivre"></param>
        /// <param name="bagExcesso"></param>
        /// <param name="cargaPaga"></param>
        /// <param name="cargaGratis"></param>
        private void VerificarCapacidadesAeronave(decimal paxPago, decimal paxPad, decimal bagLivre, decimal bagExcesso, decimal cargaPaga, decimal cargaGratis)
        {
            // Labels show the raw capacities, including -1 when none was loaded.
            lblCapacPax.Text = CapacPax.ToString();
            lblCapacCga.Text = CapacCga.ToString();
            // A row is shown only when the total is strictly above capacity. Example: 120 paid
            // plus 5 pad against a capacity of 124 gives 125 > 124, so the passenger row appears;
            // at exactly 124 it stays hidden. With capacity -1, any total of 0 or more shows the
            // row.
            linhaCapacPax.Visible = ((paxPago + paxPad) > CapacPax);
            // Cargo load is free baggage plus excess baggage plus paid cargo plus free cargo,
            // compared with the aircraft's cargo capacity.
            linhaCapacCga.Visible = ((bagLivre + bagExcesso + cargaPaga + cargaGratis) > CapacCga);
        }

        /// <summary>
        /// Metodo que verifica se os campos obrigatórios estão preenchidos corretamente, caso não, add a mensagem na lista de erros
        /// </summary>
        /// <param name="listaErros">Lista de erros</param>
        private void VerificarPreenchimentoCamposObrigatorios(List<string> listaErros)
        {
            // Every box is checked and every blank adds its own message, so the user sees all the
            // missing fields in one alert. Trim makes a box holding only spaces count as empty.
            if (string.IsNullOrEmpty(txtDiaFechamPorta.Text.Trim()))
                listaErros.Add("Preencha o campo dia do fechamento de porta, por favor!");
            if (string.IsNullOrEmpty(txtMesFechamPorta.Text.Trim()))
                listaErros.Add("Preencha o campo mês do fechamento de porta, por favor!");
            if (string.IsNullOrEmpty(txtAnoFechamPorta.Text.Trim()))
                listaErros.Add("Preencha o campo ano do fechamento de porta, por favor!");
            if (string.IsNullOrEmpty(txtHoraFechamPorta.Text.Trim()))
                listaErros.Add("Preencha o campo hora do fechamento de porta, por favor!");
            if (string.IsNullOrEmpty(txtMinutoFechamPorta.Text.Trim()))
                listaErros.Add("Preencha o campo minuto do fechamento de porta, por favor!");
            if (string.IsNullOrEmpty(txtDiaPartidaMotor.Text.Trim()))
                listaErros.Add("Preencha o campo dia da partida motor, por favor!");
            if (string.IsNullOrEmpty(txtMesPartidaMotor.Text.Trim()))
                listaErros.Add("Preencha o campo mês da partida motor, por favor!");
            if (string.IsNullOrEmpty(txtAnoPartidaMotor.Text.Trim()))
                listaErros.Add("Preencha o campo ano da partida motor, por favor!");
            if (string.IsNullOrEmpty(txtHoraPartidaMotor.Text.Trim()))
                listaErros.Add("Preencha o campo hora da partida motor, por favor!");
            if (string.IsNullOrEmpty(txtMinutoPartidaMotor.Text.Trim()))
                listaErros.Add("Preencha o campo minuto da partida motor, por favor!");
            if (string.IsNullOrEmpty(txtDiaDecolagem.Text.Trim()))
                listaErros.Add("Preencha o campo dia da decolagem, por favor!");
            if (string.IsNullOrEmpty(txtMesDecolagem.Text.Trim()))
                listaErros.Add("Preencha o campo mês da decolagem, por favor!");
            if (string.IsNullOrEmpty(txtAnoDecolagem.Text.Trim()))
                listaErros.Add("Preencha o campo ano da decolagem, por favor!");
            if (string.IsNullOrEmpty(txtHoraDecolagem.Text.Trim()))
                listaErros.Add("Preencha o campo hora da decolagem, por favor!");
            if (string.IsNullOrEmpty(txtMinutoDecolagem.Text.Trim()))
                listaErros.Add("Preencha o campo minuto da decolagem, por favor!");
        }

        /// <summary>
        /// Método que verifica se os campos preenchidos estão corretamente
        /// </summary>
        /// <param name="listaErros">Lista de erros</param>
        /// <param name="objDecolagemDTO">DTO com os dados preenchidos pelo usuário na tela</param>
        private void VerificarCamposPreenchidosCorretamente(List<string> listaErros, DecolagemDTO objDecolagemDTO)
        {
            // Precondition: all three times must be set, because every check reads .Value.
            // btnGravar calls this only after every date parsed. Messages build up, so one save
            // can report several ordering problems.
            StringBuilder sbDataLog;
            //Verificar se a data do fechamento de porta é menor ou igual a da partida motor
            if (objDecolagemDTO.FechamentoPorta.Value > objDecolagemDTO.PartidaMotor.Value)
            {
                sbDataLog = new StringBuilder();
                sbDataLog.Append("A data do fechamento de porta ( ").Append(objDecolagemDTO.FechamentoPorta.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" ) deve ser menor ou igual à data da partida motor ( ").Append(objDecolagemDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" )!");
                listaErros.Add(sbDataLog.ToString());
            }
            //Verificar se a data da partida motor é menor que a data da decolagem
            if (objDecolagemDTO.PartidaMotor.Value >= objDecolagemDTO.Decolagem.Value)
            {
                sbDataLog = new StringBuilder();
                sbDataLog.Append("A data da partida motor ( ").Append(objDecolagemDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" ) deve ser menor do que a data da decolagem ( ").Append(objDecolagemDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" )!");
                listaErros.Add(sbDataLog.ToString());
            }
            //Verificar se a diferença entre a data do fechamento de porta e data da partida motor não é maior que 1 hora
            if ((objDecolagemDTO.PartidaMotor.Value - objDecolagemDTO.FechamentoPorta.Value).TotalMinutes > 60)
            {
                sbDataLog = new StringBuilder();
                sbDataLog.Append("A diferença entre a data do fechamento de porta ( ").Append(objDecolagemDTO.FechamentoPorta.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" ) e a data da partida motor ( ").Append(objDecolagemDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" ) não pode ser maior do que 1 hora!");
                listaErros.Add(sbDataLog.ToString());
            }
            //Verificar se a diferença entre a data da partida motor e data da decolagem não é maior que 1 hora
            if ((objDecolagemDTO.Decolagem.Value - objDecolagemDTO.PartidaMotor.Value).TotalMinutes > 60)
            {
                sbDataLog = new StringBuilder();
                sbDataLog.Append("A diferença entre a data da partida motor ( ").Append(objDecolagemDTO.PartidaMotor.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" ) e a data da decolagem ( ").Append(objDecolagemDTO.Decolagem.Value.ToString("dd/MM/yyyy HH:mm"));
                sbDataLog.Append(" ) não pode ser maior do que 1 hora!");
                listaErros.Add(sbDataLog.ToString());
            }
        }

        /// <summary>
        /// Delegates to the business layer with the current ids. Because Page_Load calls it first
        /// on every request, it is the point where the ids leave Session.
        /// </summary>
        private void AtualizarPassageiros()
        {
            this.objEntraDadosAeropDecolBL.AtualizarPassageiros(SeqVooDia, SeqTrecho);
        }

        /// <summary>
        /// Adicionar o Eventos aos componentes da página. Para ganho de perfomance, adicionado por código.
        /// </summary>
        private void AdicionarAtributos()
        {
            //Atributos do Texto Dia do Fechamento Porta
            txtDiaFechamPorta.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            // The same four client handlers are attached to each of the fifteen date and time
            // boxes. They are added only on the first request; WebControl attributes are kept in
            // view state, so they are still present after postbacks.
            txtDiaFechamPorta.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtDiaFechamPorta.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtDiaFechamPorta.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Dia do Fechamento Porta

            //Atributos do Texto Mês do Fechamento Porta
            txtMesFechamPorta.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtMesFechamPorta.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtMesFechamPorta.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtMesFechamPorta.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Mês do Fechamento Porta

            //Atributos do Texto Ano do Fechamento Porta
            txtAnoFechamPorta.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtAnoFechamPorta.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtAnoFechamPorta.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtAnoFechamPorta.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Ano do Fechamento Porta

            //Atributos do Texto Hora do Fechamento Porta
            txtHoraFechamPorta.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtHoraFechamPorta.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtHoraFechamPorta.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtHoraFechamPorta.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Hora do Fechamento Porta

            //Atributos do Texto Minuto do Fechamento Porta
            txtMinutoFechamPorta.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtMinutoFechamPorta.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtMinutoFechamPorta.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtMinutoFechamPorta.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Minuto do Fechamento Porta

            //Atributos do Texto Dia da Partida Motor
            txtDiaPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtDiaPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtDiaPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtDiaPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Dia da Partida Motor

            //Atributos do Texto Mês da Partida Motor
            txtMesPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtMesPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtMesPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtMesPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Mês da Partida Motor

            //Atributos do Texto Ano da Partida Motor
            txtAnoPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtAnoPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtAnoPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtAnoPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Ano da Partida Motor

            //Atributos do Texto Hora da Partida Motor
            txtHoraPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtHoraPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtHoraPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtHoraPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Hora da Partida Motor

            //Atributos do Texto Minuto da Partida Motor
            txtMinutoPartidaMotor.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtMinutoPartidaMotor.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtMinutoPartidaMotor.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtMinutoPartidaMotor.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Minuto da Partida Motor

            //Atributos do Texto Dia da Decolagem
            txtDiaDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtDiaDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtDiaDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtDiaDecolagem.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Dia da Decolagem

            //Atributos do Texto Mês da Decolagem
            txtMesDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtMesDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtMesDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtMesDecolagem.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Mês da Decolagem

            //Atributos do Texto Ano da Decolagem
            txtAnoDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtAnoDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtAnoDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtAnoDecolagem.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Ano da Decolagem

            //Atributos do Texto Hora da Decolagem
            txtHoraDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtHoraDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtHoraDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtHoraDecolagem.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Hora da Decolagem

            //Atributos do Texto Minuto da Decolagem
            txtMinutoDecolagem.Attributes.Add("onKeyPress", "return SoNumeros(window.event.keyCode, this);");
            txtMinutoDecolagem.Attributes.Add("onKeyDown", "ChecarTAB();");
            txtMinutoDecolagem.Attributes.Add("onKeyUp", "SimulaTab(this);");
            txtMinutoDecolagem.Attributes.Add("onFocus", "PararTAB(this);");
            //Fim dos Atributos do Texto Minuto da Decolagem
        }

        /// <summary>
        /// Mostra uma mensagem em javascript (alert)
        /// </summary>
        /// <param name="mensagem">Texto da mensagem</param>
        private void MostrarMensagem(string mensagem)
        {
            // Single quotes are escaped so that a message containing one does not end the
            // JavaScript string early; for example, d'agua becomes d\'agua.
            StringBuilder sbMensagem = new StringBuilder();
            sbMensagem.Append("alert('");
            sbMensagem.Append(mensagem.Replace("'", "\\\'"));
            sbMensagem.Append("');");
            // The key "Mensagem" allows one such script per request; the final true makes ASP.NET
            // wrap it in script tags.
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sbMensagem.ToString(), true);
        }

        private void MostrarMensagemErro(List<string> erros)
        {
            // All errors go into one alert. A literal backslash-n is put between them, which
            // JavaScript turns into a line break. Two errors A and B produce alert('A\nB');.
            StringBuilder sbErroUpdate = new StringBuilder();
            sbErroUpdate.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                    sbErroUpdate.Append(@"\n");
                sbErroUpdate.Append(erros[i].Replace("'", @"\'"));
            }
            sbErroUpdate.Append("');");
            // Uses a different key from MostrarMensagem, so both kinds of alert could be
            // registered in the same request.
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sbErroUpdate.ToString(), true);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento click do botão Combinada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCombinada_Click(object sender, EventArgs e)
        {
            // Only the transport type "CGA" in any letter case takes the cargo path; an empty
            // type, when no aircraft was found, goes to the other page.
            if (this.TipoTransporte.ToUpper().Equals("CGA"))//Se for um voo com aeronave do tipo CARGUEIRO
            {
                // The target page and its query are URL-encoded (%3f is ?, %3d is =, %26 is &), so
                // they stay inside the single paginaDestino value. With flight 10 and leg 2 it
                // decodes to combinadaaeroportocarga.asp?seqvoodia=10&seqtrecho=2. Server.Transfer
                // runs the bridge page on the server without a new browser request.
                Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=combinadaaeroportocarga.asp%3fseqvoodia%3d" + this.SeqVooDia.ToString() + "%26seqtrecho%3d" + this.SeqTrecho.ToString());
            }
            else
            {
                // Here the browser is sent to a new request with the ids in a plain query string,
                // since the Session copies were removed on first read.
                Response.Redirect("CombinadaAeropSec.aspx?seqvoodia=" + this.SeqVooDia.ToString() + "&seqtrecho=" + this.SeqTrecho.ToString());
            }
        }

        /// <summary>
        /// Ação do botão Gravar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            // The same list collects the errors of each validation round and later of the e-mail
            // send. Each round returns early, so the list is empty whenever a new round starts.
            List<string> listaErros = new List<string>();
            VerificarPreenchimentoCamposObrigatorios(listaErros);
            // Blank fields stop the save before any parsing is tried.
            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }

            // The ids come from ViewState and the user from Session, so they reflect the values
            // captured when the page was first opened.
            DecolagemDTO objDecolagemDTO = new DecolagemDTO();
            objDecolagemDTO.SeqVooDia = this.SeqVooDia;
            objDecolagemDTO.SeqTrecho = this.SeqTrecho;
            objDecolagemDTO.SeqUsuarioAerop = this.SeqUsuarioAerop;
            try
            {
                // Convert.ToInt32 throws on text that is not a number, and the DateTime
                // constructor throws on impossible values such as day 31 with month 04 or hour 25.
                // Either exception becomes one message for this time. Each time has its own try
                // block, so all three can be reported together.
                int dia = Convert.ToInt32(this.txtDiaFechamPorta.Text);
                int mes = Convert.ToInt32(this.txtMesFechamPorta.Text);
                int ano = Convert.ToInt32(this.txtAnoFechamPorta.Text);
                int hora = Convert.ToInt32(this.txtHoraFechamPorta.Text);
                int minuto = Convert.ToInt32(this.txtMinutoFechamPorta.Text);
                objDecolagemDTO.FechamentoPorta = new DateTime(ano, mes, dia, hora, minuto, 0);
            }
            catch (Exception)
            {
                listaErros.Add("Preencha o campo fechamento de porta com uma data válida, por favor!");
            }
            try
            {
                int dia = Convert.ToInt32(this.txtDiaPartidaMotor.Text);
                int mes = Convert.ToInt32(this.txtMesPartidaMotor.Text);
                int ano = Convert.ToInt32(this.txtAnoPartidaMotor.Text);
                int hora = Convert.ToInt32(this.txtHoraPartidaMotor.Text);
                int minuto = Convert.ToInt32(this.txtMinutoPartidaMotor.Text);
                objDecolagemDTO.PartidaMotor = new DateTime(ano, mes, dia, hora, minuto, 0);
            }
            catch (Exception)
            {
                listaErros.Add("Preencha o campo partida motor com uma data válida, por favor!");
            }
            try
            {
                int dia = Convert.ToInt32(this.txtDiaDecolagem.Text);
                int mes = Convert.ToInt32(this.txtMesDecolagem.Text);
                int ano = Convert.ToInt32(this.txtAnoDecolagem.Text);
                int hora = Convert.ToInt32(this.txtHoraDecolagem.Text);
                int minuto = Convert.ToInt32(this.txtMinutoDecolagem.Text);
                objDecolagemDTO.Decolagem = new DateTime(ano, mes, dia, hora, minuto, 0);
            }
            catch (Exception)
            {
                listaErros.Add("Preencha o campo decolagem com uma data válida, por favor!");
            }
            // Only a truly empty box counts as "no fuel": spaces are not trimmed here, so a box
            // holding spaces fails the conversion and is reported as invalid.
            try
            {
                if (string.IsNullOrEmpty(txtCombustivelPartida.Text))
                {
                    objDecolagemDTO.CombustivelDecolagem = null;
                }
                else
                {
                    objDecolagemDTO.CombustivelDecolagem = Convert.ToInt32(this.txtCombustivelPartida.Text);
                }
            }
            catch
            {
                listaErros.Add("Preencha o campo combustível de decolagem com um valor válido, por favor!");
            }
            // Index 0 is the blank entry added in CarregarDdlJustificativa, so only a real choice
            // is copied into the DTO.
            if (ddlJustificativa.SelectedIndex > 0)
                objDecolagemDTO.IdJustifInternaTraf = ddlJustificativa.SelectedValue;
            // The observation is stored trimmed, and only when something remains after trimming.
            if (txtObservacao.Text.Trim().Length > 0)
                objDecolagemDTO.ObservacaoTraf = txtObservacao.Text.Trim();

            // Parse errors must stop the save here, because the ordering checks below read .Value
            // on all three times.
            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }

            VerificarCamposPreenchidosCorretamente(listaErros, objDecolagemDTO);
            if (listaErros.Count > 0)
            {
                MostrarMensagemErro(listaErros);
                return;
            }


            // After the write, the form is reloaded from the store, so the fields, labels and
            // capacity rows show what was saved.
            objEntraDadosAeropDecolBL.GravarDadosDecolagem(objDecolagemDTO);
            CarregarDadosVooTrechoDecolagem();
            // The e-mail goes out only after a successful save. A failure there does not undo the
            // save; it is reported with a leading line that says the data was saved.
            if (EmailMensagemDecolagem)
            {
                // The business layer reports e-mail problems by adding them to listaErros, which
                // is empty at this point because of the earlier returns.
                objEntraDadosAeropDecolBL.EnviarEmailMensagemDecolagem(listaErros, this.SeqVooDia, this.SeqTrecho);
                if (listaErros.Count > 0)
                {
                    // Inserted at index 0 so this line comes first in the alert, before the e-mail
                    // errors.
                    listaErros.Insert(0, "Os dados da decolagem foram gravados mas ocorreu um erro no envio do e-mail de mensagem de decolagem.");
                    MostrarMensagemErro(listaErros);
                }
                else
                {
                    MostrarMensagem("Operação realizada com sucesso![+e-mail]");
                }
            }
            else
            {
                MostrarMensagem("Operação realizada com sucesso!");
            }
        }

        /// <summary>
        /// Redireciona para a tela (Voos do Dia - Horários dos Voos)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Goes back to the flight-times list through the same bridge page, with no ids passed.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemhorariovoos.asp");
        }
        #endregion
    }
}
