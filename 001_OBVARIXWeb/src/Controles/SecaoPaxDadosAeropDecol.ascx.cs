/*
 * Renders one lettered section of a passenger form and moves its counts between text boxes and a
 * sig_diariotrechodispatchsecao record. The counts are adults, children and infants, a derived
 * paid count, and two unpaid counts. The hosting page sets NumSecao before Page_Load, since it
 * names the generated CalculaVolume function and the script key. CarregarSecao fills the boxes,
 * and GetDadosSecao reads them back, returning null when every count is zero so the caller can
 * tell an empty section apart.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using OBVARIX.DataLinqLayer;
using System.Collections.Generic;

namespace OBVARIX.Web.Controles
{
    public partial class SecaoPaxDadosAeropDecol : System.Web.UI.UserControl
    {
        /// <summary>
        /// Section number. It suffixes the generated function name and the script key, and 64 +
        /// NumSecao gives the message letter, so 1 becomes "[Setor A]".
        /// </summary>
        internal int NumSecao { get; set; }

        /// <summary>
        /// The script block is registered on every request because it is written only into the
        /// response that registers it. The onchange attributes are added only on first load because
        /// they persist in view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            InserirFuncoesJavaScript();

            if (!IsPostBack)
            {
                AdicionarAtributos();
            }
        }

        /// <summary>
        /// Clears every TextBox at any depth, the derived paid box included, handing nested
        /// containers to LimparCaixasDeTexto.
        /// </summary>
        internal void LimparSecaoPaxDadosAeropDecol()
        {
            foreach (Control controle in this.Controls)
            {
                if (controle is TextBox)
                {
                    ((TextBox)controle).Text = string.Empty;
                }
                else
                {
                    if (controle.HasControls())
                    {
                        LimparCaixasDeTexto(controle);
                    }
                }
            }
        }

        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control c in controle.Controls)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).Text = string.Empty;
                }
                else
                {
                    if (c.HasControls())
                    {
                        LimparCaixasDeTexto(c);
                    }
                }
            }
        }

        /// <summary>
        /// Zero counts show as an empty box, but the paid box always shows adults plus children.
        /// For example, paxadt 4 and paxchd 1 give "5", and no counts give "0".
        /// </summary>
        internal void CarregarSecao(sig_diariotrechodispatchsecao dtdSecao)
        {
            txtPaxAdt.Text = dtdSecao.paxadt != 0 ? dtdSecao.paxadt.ToString() : string.Empty;
            txtPaxChd.Text = dtdSecao.paxchd != 0 ? dtdSecao.paxchd.ToString() : string.Empty;
            txtPaxInf.Text = dtdSecao.paxinf != 0 ? dtdSecao.paxinf.ToString() : string.Empty;
            txtPaxPago.Text = (dtdSecao.paxadt + dtdSecao.paxchd).ToString();
            txtPaxPad.Text = dtdSecao.paxpad != 0 ? dtdSecao.paxpad.ToString() : string.Empty;
            txtPaxDhc.Text = dtdSecao.paxdhc != 0 ? dtdSecao.paxdhc.ToString() : string.Empty;
        }

        /// <summary>
        /// Parses the five count boxes after removing mask underscores, storing 0 for blank or
        /// non-integer text; the derived paid box is not read. BGravarSecao records whether any
        /// parsed value is non-zero, so a section left blank or all zeros returns null instead of a
        /// record. Nothing is added to erros here.
        /// </summary>
        internal sig_diariotrechodispatchsecao GetDadosSecao(ref List<string> erros)
        {
            sig_diariotrechodispatchsecao dtdSecao = new sig_diariotrechodispatchsecao();
            dtdSecao.secao = this.NumSecao;

            bool BGravarSecao = false;
            int intTmp = 0;

            if (int.TryParse(txtPaxAdt.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtdSecao.paxadt = intTmp;
                if (intTmp != 0)
                {
                    BGravarSecao = true;
                }
            }
            else
            {
                dtdSecao.paxadt = 0;
            }

            if (int.TryParse(txtPaxChd.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtdSecao.paxchd = intTmp;
                if (intTmp != 0)
                {
                    BGravarSecao = true;
                }
            }
            else
            {
                dtdSecao.paxchd = 0;
            }

            if (int.TryParse(txtPaxInf.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtdSecao.paxinf = intTmp;
                if (intTmp != 0)
                {
                    BGravarSecao = true;
                }
            }
            else
            {
                dtdSecao.paxinf = 0;
            }

            if (int.TryParse(txtPaxPad.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtdSecao.paxpad = intTmp;
                if (intTmp != 0)
                {
                    BGravarSecao = true;
                }
            }
            else
            {
                dtdSecao.paxpad = 0;
            }

            if (int.TryParse(txtPaxDhc.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtdSecao.paxdhc = intTmp;
                if (intTmp != 0)
                {
                    BGravarSecao = true;
                }
            }
            else
            {
                dtdSecao.paxdhc = 0;
            }

            // Any non-zero count, a negative one included, is enough to return the record.
            if (BGravarSecao == true)
            {
                return dtdSecao;
            }

            return null;
        }

        /// <summary>
        /// Blank raw text, or text that fails to parse after removing underscores, adds a
        /// section-prefixed message, focuses the box and returns false with intTmp 0. Otherwise it
        /// returns true with the parsed value.
        /// </summary>
        private bool VerificarPreenchimentoCampo(TextBox campo, string nomeCampo, out int intTmp, ref List<string> erros)
        {
            intTmp = 0;

            if (string.IsNullOrEmpty(campo.Text.Trim()))
            {
                erros.Add("[Setor " + Convert.ToChar(64 + this.NumSecao) + "] Preencha o campo " + nomeCampo + ", por favor!");
                campo.Focus();
                return false;
            }

            if (!int.TryParse(campo.Text.Replace("_", "").Trim(), out intTmp))
            {
                erros.Add("[Setor " + Convert.ToChar(64 + this.NumSecao) + "] Preencha o campo " + nomeCampo + " com um número inteiro, por favor!");
                campo.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the adult and child boxes feed the paid count, so only they get the recalculation
        /// hook.
        /// </summary>
        private void AdicionarAtributos()
        {
            /// Funcao Javascript: CalculaVolumeN, em que N indica o número da Secao exibida na página.
            /// Observacao: Ha uma versao da funcao CalculaVolumeN para cada Secao exibida na pagina.

            txtPaxAdt.Attributes.Add("onchange", "CalculaVolume" + this.NumSecao + "();");
            txtPaxChd.Attributes.Add("onchange", "CalculaVolume" + this.NumSecao + "();");
        }

        /// <summary>
        /// Generates CalculaVolumeN with the adult, child and paid boxes' ClientIDs written in. The
        /// function treats blank or non-numeric input as 0 and writes adults plus children into the
        /// paid box; for example, 4 and a blank child box give 4.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            /// Funcao Javascript: CalculaVolume

            StringBuilder sb = new StringBuilder();
            sb.Append("function CalculaVolume" + this.NumSecao + "()" + Environment.NewLine);
            sb.Append("{" + Environment.NewLine);

            sb.Append("\t// Pax ADT" + Environment.NewLine);
            sb.Append("\tvar txtPaxAdt = document.getElementById('" + txtPaxAdt.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxAdt) || txtPaxAdt.trim() == '') { txtPaxAdt = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("\t// Pax CHD" + Environment.NewLine);
            sb.Append("\tvar txtPaxChd = document.getElementById('" + txtPaxChd.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxChd) || txtPaxChd.trim() == '') { txtPaxChd = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("\t// Pax Pago" + Environment.NewLine);
            sb.Append("\tvar txtPaxPago = ((parseInt(txtPaxAdt, 10)) + (parseInt(txtPaxChd, 10)));" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("\tdocument.getElementById('" + txtPaxPago.ClientID + "').value = txtPaxPago;" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("}" + Environment.NewLine);

            // The block is keyed by the page's type plus "FuncoesJS" + NumSecao, and a repeat
            // registration with the same type and key is ignored. So two instances of this control
            // with the same NumSecao would emit only one function.
            this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "FuncoesJS" + this.NumSecao, sb.ToString(), true);
        }
    }
}
