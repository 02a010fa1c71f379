/*
 * Records departure data for one flight leg: per-section passenger data shown in tabs, plus load
 * figures for up to six aircraft holds. The flight and leg ids come from the query string and are
 * cached in ViewState. The section count and the hold flags come from the business layer.
 * Page_Init builds one user control per passenger section on every request, so posted values and
 * events have controls to return to. On the first request Page_Load sets the title, shows only the
 * holds the aircraft has and loads stored values; btnGravar_Click collects sections and holds,
 * checks that something was entered, saves, then reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using System.Text;
using OBVARIX.Web.Controles;

namespace OBVARIX.Web.Aeroporto
{
    public partial class DadosAeropDecolSec : OBVARIX.Web.Base.BasePage
    {
        /// <summary>
        /// Business-layer object behind every read and write on this page; a new one is created
        /// with each page instance.
        /// </summary>
        private DadosAeropDecolSecBL objDadosAeropDecolSecBL = new DadosAeropDecolSecBL();

        #region "Properties"

        /// <summary>
        /// Read from the "seqvoodia" query-string key on first access, then kept in ViewState for
        /// later postbacks. A missing key yields 0 through Convert.ToInt32(null); a non-numeric
        /// value throws FormatException.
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
        /// Same caching pattern as SeqVooDia, using the "seqtrecho" query-string key.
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
        /// Page_Init reads this before ViewState is restored from the postback, so at that point
        /// the count comes from the business layer again on each request.
        /// </summary>
        private int QtdSecaoPax
        {
            get
            {
                if (ViewState["QtdSecaoPax"] == null)
                {
                    ViewState["QtdSecaoPax"] = objDadosAeropDecolSecBL.SelectQtdSecaoPax(SeqVooDia, SeqTrecho);
                }
                return Convert.ToInt32(ViewState["QtdSecaoPax"]);
            }
        }

        /// <summary>
        /// Counts the holds whose flag is "S" in any letter case, so the result is always 0 to 6.
        /// For example, flags S, s, N, null, S, N give 3. The setter lets VerificarExibicaoPoroes
        /// store its own count under the same key.
        /// </summary>
        private int QtdPoroes
        {
            get
            {
                if (ViewState["QtdPoroes"] == null)
                {
                    OBVARIX.DataLinqLayer.sig_aeronave objAeronave = objDadosAeropDecolSecBL.SelectAeronave(SeqVooDia, SeqTrecho);

                    // A hold counts only when its flag has a value and that value upper-cases to
                    // "S"; null or any other value leaves it out.
                    bool blnExibirPorao1 = objAeronave.flgporao1.HasValue && objAeronave.flgporao1.Value.ToString().ToUpper().Equals("S"),
                        blnExibirPorao2 = objAeronave.flgporao2.HasValue && objAeronave.flgporao2.Value.ToString().ToUpper().Equals("S"),
                        blnExibirPorao3 = objAeronave.flgporao3.HasValue && objAeronave.flgporao3.Value.ToString().ToUpper().Equals("S"),
                        blnExibirPorao4 = objAeronave.flgporao4.HasValue && objAeronave.flgporao4.Value.ToString().ToUpper().Equals("S"),
                        blnExibirPorao5 = objAeronave.flgporao5.HasValue && objAeronave.flgporao5.Value.ToString().ToUpper().Equals("S"),
                        blnExibirPorao6 = objAeronave.flgporao6.HasValue && objAeronave.flgporao6.Value.ToString().ToUpper().Equals("S");

                    int qtdPoroes = 0;
                    qtdPoroes += (blnExibirPorao1 ? 1 : 0);
                    qtdPoroes += (blnExibirPorao2 ? 1 : 0);
                    qtdPoroes += (blnExibirPorao3 ? 1 : 0);
                    qtdPoroes += (blnExibirPorao4 ? 1 : 0);
                    qtdPoroes += (blnExibirPorao5 ? 1 : 0);
                    qtdPoroes += (blnExibirPorao6 ? 1 : 0);

                    ViewState["QtdPoroes"] = qtdPoroes;
                }
                return Convert.ToInt32(ViewState["QtdPoroes"]);
            }
            set
            {
                ViewState["QtdPoroes"] = value;
            }
        }

        /// <summary>
        /// Holds -1 until CarregarDadosEtapa stores the leg's origin airport. The save code copies
        /// it into records only when it is greater than 0.
        /// </summary>
        private decimal SeqAeropOrig
        {
            get
            {
                if (ViewState["SeqAeropOrig"] == null)
                {
                    return -1;
                }
                return Convert.ToDecimal(ViewState["SeqAeropOrig"]);
            }
            set
            {
                ViewState["SeqAeropOrig"] = value;
            }
        }

        #endregion

        /// <summary>
        /// Only the first request loads data; on postbacks the controls keep the values the user
        /// posted. Hold visibility is set before CarregarDadosEtapa fills the boxes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CarregarTituloPagina();

                VerificarExibicaoPoroes();

                CarregarDadosEtapa();
            }
        }

        /// <summary>
        /// Section controls are added dynamically, so they must be rebuilt with the same IDs on
        /// every request, including postbacks. Otherwise the later FindControl lookups and the
        /// posted values would have nothing to bind to.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            SecaoPaxDadosAeropDecol secaoPaxDadosAeropDecol = (SecaoPaxDadosAeropDecol)LoadControl("~/Controles/SecaoPaxDadosAeropDecol.ascx");
            secaoPaxDadosAeropDecol.ID = "secaoPaxDadosAeropDecol";

            // Section 1 goes into the tab declared in markup; with a count of 0 or 1 the loop
            // below does not run and this is the only section.
            secaoPaxDadosAeropDecol.NumSecao = 1;
            tpSecaoPax1.Controls.Add(secaoPaxDadosAeropDecol);

            for (int numSecao = 2; numSecao <= this.QtdSecaoPax; numSecao++)
            {
                AjaxControlToolkit.TabPanel tpSecaoPax = new AjaxControlToolkit.TabPanel();
                // The header letter comes from the section number: 64 + 2 gives 'B', so section 2
                // shows "Setor B" and section 3 "Setor C".
                tpSecaoPax.HeaderText = "Setor " + Convert.ToChar(64 + numSecao).ToString();
                // The "tpSecaoPax" + number pattern must match the lookups in btnGravar_Click,
                // CarregarDadosEtapa and LimparSecoesPax.
                tpSecaoPax.ID = "tpSecaoPax" + numSecao;

                secaoPaxDadosAeropDecol = (SecaoPaxDadosAeropDecol)LoadControl("~/Controles/SecaoPaxDadosAeropDecol.ascx");
                // Every section control gets the same ID and is found through its own tab panel's
                // FindControl.
                secaoPaxDadosAeropDecol.ID = "secaoPaxDadosAeropDecol";
                secaoPaxDadosAeropDecol.NumSecao = numSecao;
                tpSecaoPax.Controls.Add(secaoPaxDadosAeropDecol);
                tcPax.Tabs.Add(tpSecaoPax);
            }
        }

        /// <summary>
        /// Messages from all sections and from the empty-form check are collected first and shown
        /// together. Nothing is saved if any message exists.
        /// </summary>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            List<string> mensagens = new List<string>();

            List<sig_diariotrechodispatchsecao> listDispatchSecoes = new List<sig_diariotrechodispatchsecao>();

            sig_diariotrechodispatchsecao item = null;
            for (int numSecao = 1; numSecao <= QtdSecaoPax; numSecao++)
            {
                TabPanel tpSecaoPax = (TabPanel)tcPax.FindControl("tpSecaoPax" + numSecao);
                SecaoPaxDadosAeropDecol secaoPaxDadosAeropDecol = (SecaoPaxDadosAeropDecol)tpSecaoPax.FindControl("secaoPaxDadosAeropDecol");

                // The section control appends its own validation messages to the shared list; a
                // null result means the section is left out of the save.
                item = secaoPaxDadosAeropDecol.GetDadosSecao(ref mensagens);

                if (item != null)
                {
                    // Section number, flight and leg are stamped here, not inside the user
                    // control.
                    item.secao = numSecao;
                    item.seqvoodia = SeqVooDia;
                    item.seqtrecho = SeqTrecho;

                    if (this.SeqAeropOrig > 0)
                    {
                        item.seqaeroporig = this.SeqAeropOrig;
                    }

                    listDispatchSecoes.Add(item);
                }
            }

            // A hold record is always built. Every hold starts at 0, so hidden, blank or
            // unparsable holds are saved as 0.
            sig_diariotrechodispatchporao itemPorao = new sig_diariotrechodispatchporao();
            itemPorao.seqvoodia = SeqVooDia;
            itemPorao.seqtrecho = SeqTrecho;
            if (this.SeqAeropOrig > 0)
            {
                itemPorao.seqaeroporig = this.SeqAeropOrig;
            }
            // The dispatch time is stored in UTC.
            itemPorao.dthrdispatch = DateTime.Now.ToUniversalTime();
            itemPorao.porao1 = 0;
            itemPorao.porao2 = 0;
            itemPorao.porao3 = 0;
            itemPorao.porao4 = 0;
            itemPorao.porao5 = 0;
            itemPorao.porao6 = 0;

            if (pnlPorao.Visible)
            {
                int intTmp = 0;

                // Removing "_" strips the mask placeholders from the masked text box, so "12__"
                // parses as 12. Text that still fails to parse leaves the hold at 0 without a
                // message.
                if (txtPorao1.Visible && int.TryParse(txtPorao1.Text.Replace("_", "").Trim(), out intTmp))
                {
                    itemPorao.porao1 = intTmp;
                }

                if (txtPorao2.Visible && int.TryParse(txtPorao2.Text.Replace("_", "").Trim(), out intTmp))
                {
                    itemPorao.porao2 = intTmp;
                }

                if (txtPorao3.Visible && int.TryParse(txtPorao3.Text.Replace("_", "").Trim(), out intTmp))
                {
                    itemPorao.porao3 = intTmp;
                }

                if (txtPorao4.Visible && int.TryParse(txtPorao4.Text.Replace("_", "").Trim(), out intTmp))
                {
                    itemPorao.porao4 = intTmp;
                }

                if (txtPorao5.Visible && int.TryParse(txtPorao5.Text.Replace("_", "").Trim(), out intTmp))
                {
                    itemPorao.porao5 = intTmp;
                }

                if (txtPorao6.Visible && int.TryParse(txtPorao6.Text.Replace("_", "").Trim(), out intTmp))
                {
                    itemPorao.porao6 = intTmp;
                }
            }

            // At least one section or one non-zero hold is required; typing 0 in every hold counts
            // as nothing filled.
            if (listDispatchSecoes.Count == 0 && itemPorao.porao1 == 0 && itemPorao.porao2 == 0 && itemPorao.porao3 == 0 && itemPorao.porao4 == 0 && itemPorao.porao5 == 0 && itemPorao.porao6 == 0)
            {
                mensagens.Add("Favor preencher pelo menos um campo.");
            }

            if (mensagens.Count > 0)
            {
                MostrarMensagemErro(mensagens);
                return;
            }

            // The business layer reports failures by adding to the same message list.
            objDadosAeropDecolSecBL.GravarEtapaDispatchSecoes(listDispatchSecoes, itemPorao, ref mensagens);

            if (mensagens.Count > 0)
            {
                MostrarMensagemErro(mensagens);
                return;
            }

            // Reloading reads the stored records back, and CarregarDadosEtapa disables btnGravar
            // whenever any record exists.
            CarregarDadosEtapa();

            MostrarMensagem("Operação realizada com sucesso.");
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Hands the request to the bridge page, which receives the target page as a parameter.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=listagemhorariovoos.asp");
        }

        #region "Métodos auxiliares"

        /// <summary>
        /// The title uses the airport held in Session "seqaeroporto" and the flight number.
        /// </summary>
        private void CarregarTituloPagina()
        {
            int seqAeroporto = Convert.ToInt32(Session["seqaeroporto"]);
            OBVARIX.DataLinqLayer.sig_aeroporto itemAeroporto = objDadosAeropDecolSecBL.SelectAeroporto(seqAeroporto);
            OBVARIX.DataLinqLayer.sig_diariovoo itemDiarioVoo = objDadosAeropDecolSecBL.SelectDiarioVoo(SeqVooDia);
            lblTituloPagina.Text = "<font size='3'><b>Decolagem do Voo " + itemDiarioVoo.nrvoo.ToString() + "</b></font><br />" +
                                    "<font size='2'><b>" + itemAeroporto.nomeaeroporto + " (" + itemAeroporto.codiata + ")</b></font>";
        }


        /// <summary>
        /// Clears all fields first so values from a previous load do not stay in fields that have
        /// no stored data.
        /// </summary>
        private void CarregarDadosEtapa()
        {
            LimparCampos();

            OBVARIX.DataLinqLayer.sig_diariovoo itemDiarioVoo = objDadosAeropDecolSecBL.SelectDiarioVoo(SeqVooDia);
            lblVoo.Text = itemDiarioVoo.nrvoo.ToString();

            OBVARIX.DataLinqLayer.sig_diariotrecho itemDarioTrecho = objDadosAeropDecolSecBL.SelectDiarioTrecho(SeqVooDia, SeqTrecho);
            lblAeronave.Text = itemDarioTrecho.prefixoaeronave;
            lblAeropOrig.Text = itemDarioTrecho.sig_aeroportoOrigem.codiata;
            lblAeropDest.Text = itemDarioTrecho.sig_aeroportoDestino.codiata;

            // Kept for btnGravar_Click, which copies it into the saved records.
            this.SeqAeropOrig = itemDarioTrecho.sig_aeroportoOrigem.seqaeroporto;

            OBVARIX.DataLinqLayer.sig_fusovalor itemFusoValor = objDadosAeropDecolSecBL.SelectFusoValorBySeqVooDia(SeqVooDia);
            // Stays 0 when there is no time-zone row or its value fails to parse, so times are
            // shown unshifted.
            double fusoValor = 0;

            if (itemFusoValor != null)
            {
                double.TryParse(itemFusoValor.fuso.ToString().Replace("_", ""), out fusoValor);
            }

            // Times are shifted by minus the zone value: with a value of -3, a stored 12:00 is
            // shown as 15:00.
            lblPartPrev.Text = (itemDarioTrecho.partidaprev.HasValue ? itemDarioTrecho.partidaprev.Value.AddHours(-fusoValor).ToString("dd/MM/yyyy HH:mm") : string.Empty);
            lblPartEst.Text = (itemDarioTrecho.partidaest.HasValue ? itemDarioTrecho.partidaest.Value.AddHours(-fusoValor).ToString("dd/MM/yyyy HH:mm") : string.Empty);


            // Stored values fill all six boxes, hidden ones included.
            OBVARIX.DataLinqLayer.sig_diariotrechodispatchporao itemPorao = objDadosAeropDecolSecBL.SelectDadosPoroes(SeqVooDia, SeqTrecho);
            if (itemPorao != null)
            {
                txtPorao1.Text = itemPorao.porao1.ToString();
                txtPorao2.Text = itemPorao.porao2.ToString();
                txtPorao3.Text = itemPorao.porao3.ToString();
                txtPorao4.Text = itemPorao.porao4.ToString();
                txtPorao5.Text = itemPorao.porao5.ToString();
                txtPorao6.Text = itemPorao.porao6.ToString();
            }

            List<OBVARIX.DataLinqLayer.sig_diariotrechodispatchsecao> listItem = objDadosAeropDecolSecBL.SelectDadosSecoes(SeqVooDia, SeqTrecho);
            // Saving is allowed only while the leg has neither a hold record nor any section
            // record.
            btnGravar.Enabled = (itemPorao == null && listItem.Count == 0);
            foreach (OBVARIX.DataLinqLayer.sig_diariotrechodispatchsecao item in listItem)
            {
                int numSecao = Convert.ToInt32(item.secao);

                TabPanel tpSecaoPax = (TabPanel)tcPax.FindControl("tpSecaoPax" + numSecao);

                // Stored sections numbered beyond the tabs built in Page_Init are skipped.
                if (tpSecaoPax != null)
                {
                    SecaoPaxDadosAeropDecol secaoPaxDadosAeropDecol = (SecaoPaxDadosAeropDecol)tpSecaoPax.FindControl("secaoPaxDadosAeropDecol");

                    secaoPaxDadosAeropDecol.CarregarSecao(item);
                }
            }
        }

        /// <summary>
        /// Applies the same "S" flag rule as QtdPoroes, stores the count, and shows a label and
        /// text box only for each hold that is present.
        /// </summary>
        private void VerificarExibicaoPoroes()
        {
            OBVARIX.DataLinqLayer.sig_aeronave objAeronave = objDadosAeropDecolSecBL.SelectAeronave(SeqVooDia, SeqTrecho);

            bool blnExibirPorao1 = objAeronave.flgporao1.HasValue && objAeronave.flgporao1.Value.ToString().ToUpper().Equals("S"),
                blnExibirPorao2 = objAeronave.flgporao2.HasValue && objAeronave.flgporao2.Value.ToString().ToUpper().Equals("S"),
                blnExibirPorao3 = objAeronave.flgporao3.HasValue && objAeronave.flgporao3.Value.ToString().ToUpper().Equals("S"),
                blnExibirPorao4 = objAeronave.flgporao4.HasValue && objAeronave.flgporao4.Value.ToString().ToUpper().Equals("S"),
                blnExibirPorao5 = objAeronave.flgporao5.HasValue && objAeronave.flgporao5.Value.ToString().ToUpper().Equals("S"),
                blnExibirPorao6 = objAeronave.flgporao6.HasValue && objAeronave.flgporao6.Value.ToString().ToUpper().Equals("S");

            int qtdPoroes = 0;
            qtdPoroes += (blnExibirPorao1 ? 1 : 0);
            qtdPoroes += (blnExibirPorao2 ? 1 : 0);
            qtdPoroes += (blnExibirPorao3 ? 1 : 0);
            qtdPoroes += (blnExibirPorao4 ? 1 : 0);
            qtdPoroes += (blnExibirPorao5 ? 1 : 0);
            qtdPoroes += (blnExibirPorao6 ? 1 : 0);
            this.QtdPoroes = qtdPoroes;

            // With the panel hidden, btnGravar_Click skips the hold boxes and saves every hold as
            // 0.
            pnlPorao.Visible = qtdPoroes > 0;
            lblPorao1.Visible = blnExibirPorao1;
            txtPorao1.Visible = blnExibirPorao1;
            lblPorao2.Visible = blnExibirPorao2;
            txtPorao2.Visible = blnExibirPorao2;
            lblPorao3.Visible = blnExibirPorao3;
            txtPorao3.Visible = blnExibirPorao3;
            lblPorao4.Visible = blnExibirPorao4;
            txtPorao4.Visible = blnExibirPorao4;
            lblPorao5.Visible = blnExibirPorao5;
            txtPorao5.Visible = blnExibirPorao5;
            lblPorao6.Visible = blnExibirPorao6;
            txtPorao6.Visible = blnExibirPorao6;
        }

        /// <summary>
        /// Clears every section control and switches back to the first tab.
        /// </summary>
        private void LimparSecoesPax()
        {
            for (int numSecao = 1; numSecao <= QtdSecaoPax; numSecao++)
            {
                TabPanel tpSecaoPax = (TabPanel)tcPax.FindControl("tpSecaoPax" + numSecao);
                SecaoPaxDadosAeropDecol secaoPaxDadosAeropDecol = (SecaoPaxDadosAeropDecol)tpSecaoPax.FindControl("secaoPaxDadosAeropDecol");

                secaoPaxDadosAeropDecol.LimparSecaoPaxDadosAeropDecol();
            }

            tcPax.ActiveTabIndex = 0;
        }


        /// <summary>
        /// Walks the control tree recursively and empties each TextBox; it does not look inside a
        /// TextBox's own children.
        /// </summary>
        private void LimparCaixasDeTexto(System.Web.UI.Control controle)
        {
            foreach (System.Web.UI.Control child in controle.Controls)
            {
                if (child is TextBox)
                {
                    ((TextBox)child).Text = string.Empty;
                }
                else
                {
                    if (child.HasControls())
                    {
                        LimparCaixasDeTexto(child);
                    }
                }
            }
        }

        private void LimparCampos()
        {
            LimparSecoesPax();

            LimparCaixasDeTexto(pnlPorao);
        }


        private void MostrarMensagem(string mensagem)
        {
            StringBuilder sbScript = new StringBuilder();
            // Single quotes are escaped so the message stays inside the JavaScript string literal.
            sbScript.Append("alert('");
            sbScript.Append(mensagem.Replace("'", "\\'"));
            sbScript.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sbScript.ToString(), true);
        }

        /// <summary>
        /// Exibe mensagem de erro
        /// </summary>
        /// <param name="erros">Lista de erro</param>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder sbScript = new StringBuilder();
            sbScript.Append("alert('");

            // Messages are joined with a JavaScript "\n" escape, so ["A","B"] becomes
            // alert('A\nB'); and shows two lines.
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    sbScript.Append("\\n");
                }
                sbScript.Append(erros[i].Replace("'", "\\'"));
            }

            sbScript.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sbScript.ToString(), true);
        }


        /// <summary>
        /// Returns false, adds a message and focuses the box for blank or non-integer text; intTmp
        /// stays 0 then. A box holding only "__" passes the blank check but fails the parse, so it
        /// gets the integer message.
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
            else if (!int.TryParse(campo.Text.Replace("_", "").Trim(), out intTmp))
            {
                erros.Add("Preencha o campo " + nomeCampo + " com um número inteiro, por favor!");
                campo.Focus();
                return false;
            }

            return true;
        }

        #endregion
    }
}
