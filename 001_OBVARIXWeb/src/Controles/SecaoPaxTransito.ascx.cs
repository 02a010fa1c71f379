/*
 * User control for one section of passenger counts: ADT, CHD, INF and PAD, plus a paid box. The
 * hosting page sets NumSecao, which names this section's JavaScript function and script key. The
 * page fills the boxes from a sig_diariotrechocombtransecao with CarregarSecao and reads them back
 * with GetDadosSecao. LimparSecaoPaxTransito and DesabilitarCampos reset or lock the boxes. In the
 * browser, the paid box is recomputed as ADT plus CHD whenever either changes.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Web.Controles
{
    public class SecaoPaxTransito : System.Web.UI.UserControl
    {
        protected Panel pnlPax;
        protected Label lblPaxAdt;
        protected TextBox txtPaxAdt;
        protected AjaxControlToolkit.MaskedEditExtender txtPaxAdt_MaskedEditExtender;
        protected Label lblPaxChd;
        protected TextBox txtPaxChd;
        protected AjaxControlToolkit.MaskedEditExtender txtPaxChd_MaskedEditExtender;
        protected Label lblPaxInf;
        protected TextBox txtPaxInf;
        protected AjaxControlToolkit.MaskedEditExtender txtPaxInf_MaskedEditExtender;
        protected Label lblPaxPago;
        protected TextBox txtPaxPago;
        protected Label lblPaxPad;
        protected TextBox txtPaxPad;
        protected AjaxControlToolkit.MaskedEditExtender txtPaxPad_MaskedEditExtender;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registered on every load, postbacks included, because a client script block lasts
            // only for the response being built.
            InserirFuncoesJavaScript();

            // The onchange attributes are added only on the first load; WebControl attributes are
            // kept in view state and return on postback.
            if (!IsPostBack)
            {
                AdicionarAtributos();
            }
        }

        #region [ Properties ]

        /// <summary>
        /// Must be set by the host before this control's Page_Load and must differ between
        /// instances. It names the CalculaVolumeN function, the FuncoesJSN script key and the
        /// section letter used in messages.
        /// </summary>
        internal int NumSecao { get; set; }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Empties direct TextBox children and, through LimparCaixasDeTexto, any boxes nested
        /// inside containers such as pnlPax.
        /// </summary>
        internal void LimparSecaoPaxTransito()
        {
            foreach (Control controle in this.Controls)
            {
                if (controle is TextBox)
                {
                    ((TextBox)(controle)).Text = string.Empty;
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
            foreach (Control subctl in controle.Controls)
            {
                if (subctl is TextBox)
                {
                    ((TextBox)(subctl)).Text = string.Empty;
                }
                else if (subctl.HasControls())
                {
                    LimparCaixasDeTexto(subctl);
                }
            }
        }

        internal void DesabilitarCampos()
        {
            txtPaxAdt.Enabled = false;
            txtPaxChd.Enabled = false;
            txtPaxInf.Enabled = false;
            txtPaxPago.Enabled = false;
            txtPaxPad.Enabled = false;
        }

        /// <summary>
        /// Zero counts are shown as empty boxes, except the paid total, which always shows ADT plus
        /// CHD. So 2 adults and 0 children show a blank CHD box and 2 paid.
        /// </summary>
        internal void CarregarSecao(sig_diariotrechocombtransecao dtctSecao)
        {
            txtPaxAdt.Text = (dtctSecao.paxadt != decimal.Zero ? dtctSecao.paxadt.ToString() : string.Empty);
            txtPaxChd.Text = (dtctSecao.paxchd != decimal.Zero ? dtctSecao.paxchd.ToString() : string.Empty);
            txtPaxInf.Text = (dtctSecao.paxinf != decimal.Zero ? dtctSecao.paxinf.ToString() : string.Empty);
            txtPaxPago.Text = ((dtctSecao.paxadt + dtctSecao.paxchd).ToString());
            txtPaxPad.Text = (dtctSecao.paxpad != decimal.Zero ? dtctSecao.paxpad.ToString() : string.Empty);
        }

        /// <summary>
        /// Builds a section record from the four count boxes; the paid box is not read, since it
        /// only mirrors ADT plus CHD. Returns null when no count is nonzero, so an untouched
        /// section yields no record.
        /// </summary>
        internal sig_diariotrechocombtransecao GetDadosSecao(ref List<string> erros)
        {
            sig_diariotrechocombtransecao dtctSecao = new sig_diariotrechocombtransecao();
            dtctSecao.secao = NumSecao;

            bool preenchido = false;
            int intTmp;

            #region [ Pax ADT ]

            // Underscores left by the masked edit in unfilled positions are removed before
            // parsing. So '3_' reads as 3, while '__' fails to parse and is stored as zero.
            if (Int32.TryParse(txtPaxAdt.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtctSecao.paxadt = intTmp;
                // Any nonzero value, negative included, marks the section as filled.
                if (intTmp != 0)
                {
                    preenchido = true;
                }
            }
            else
            {
                dtctSecao.paxadt = decimal.Zero;
            }

            #endregion

            #region [ Pax CHD ]

            if (Int32.TryParse(txtPaxChd.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtctSecao.paxchd = intTmp;
                if (intTmp != 0)
                {
                    preenchido = true;
                }
            }
            else
            {
                dtctSecao.paxchd = decimal.Zero;
            }

            #endregion

            #region [ Pax INF ]

            if (Int32.TryParse(txtPaxInf.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtctSecao.paxinf = intTmp;
                if (intTmp != 0)
                {
                    preenchido = true;
                }
            }
            else
            {
                dtctSecao.paxinf = decimal.Zero;
            }

            #endregion

            #region [ Pax PAD ]

            if (Int32.TryParse(txtPaxPad.Text.Replace("_", "").Trim(), out intTmp))
            {
                dtctSecao.paxpad = intTmp;
                if (intTmp != 0)
                {
                    preenchido = true;
                }
            }
            else
            {
                dtctSecao.paxpad = decimal.Zero;
            }

            #endregion

            if (preenchido)
            {
                return dtctSecao;
            }
            return null;
        }

        /// <summary>
        /// Returns false, adds a message and moves focus to the box when it is blank, or not an
        /// integer once underscores are removed. The parsed value comes back through intTmp.
        /// </summary>
        private bool VerificarPreenchimentoCampo(TextBox campo, string nomeCampo, out int intTmp, ref List<string> erros)
        {
            intTmp = 0;

            if (string.IsNullOrEmpty(campo.Text.Trim()))
            {
                // 64 plus the section number gives its letter: section 1 is A, section 2 is B.
                erros.Add("[Setor " + (Convert.ToChar(64 + this.NumSecao)).ToString() + "] Preencha o campo " + nomeCampo + ", por favor!");
                campo.Focus();
                return false;
            }

            #region [ Verificar se informou int ]

            if (!Int32.TryParse(campo.Text.Replace("_", "").Trim(), out intTmp))
            {
                erros.Add("[Setor " + (Convert.ToChar(64 + this.NumSecao)).ToString() + "] Preencha o campo " + nomeCampo + " com um número inteiro, por favor!");
                campo.Focus();
                return false;
            }

            #endregion

            return true;
        }

        private void AdicionarAtributos()
        {
            // Both boxes call this section's own CalculaVolume function, so a change to ADT or CHD
            // refreshes only this section's paid total.
            this.txtPaxAdt.Attributes.Add("onchange", "CalculaVolume" + this.NumSecao.ToString() + "();");
            this.txtPaxChd.Attributes.Add("onchange", "CalculaVolume" + this.NumSecao.ToString() + "();");
        }

        private void InserirFuncoesJavaScript()
        {
            StringBuilder sbJavaScript = new StringBuilder();

            // Element ids come from ClientID, so the script finds the boxes even when the control
            // sits inside naming containers.
            sbJavaScript.Append("function CalculaVolume").Append(this.NumSecao.ToString()).Append("()" + Environment.NewLine);
            sbJavaScript.Append("{" + Environment.NewLine);
            sbJavaScript.Append("	// Pax ADT" + Environment.NewLine);
            sbJavaScript.Append("	var txtPaxAdt = document.getElementById('").Append(this.txtPaxAdt.ClientID).Append("').value;" + Environment.NewLine);
            // isNaN('') is false, so the trim check is what keeps a blank box from reaching
            // parseInt and turning the sum into NaN.
            sbJavaScript.Append("	if (isNaN(txtPaxAdt) || txtPaxAdt.trim() == '') { txtPaxAdt = 0; }" + Environment.NewLine);
            sbJavaScript.Append(Environment.NewLine);

            sbJavaScript.Append("	// Pax CHD" + Environment.NewLine);
            sbJavaScript.Append("	var txtPaxChd = document.getElementById('").Append(this.txtPaxChd.ClientID).Append("').value;" + Environment.NewLine);
            sbJavaScript.Append("	if (isNaN(txtPaxChd) || txtPaxChd.trim() == '') { txtPaxChd = 0; }" + Environment.NewLine);
            sbJavaScript.Append(Environment.NewLine);

            sbJavaScript.Append("	// Pax Pago" + Environment.NewLine);
            // With ADT 3 and CHD blank, the value written is 3 + 0 = 3.
            sbJavaScript.Append("	var txtPaxPago = ((parseInt(txtPaxAdt, 10)) + (parseInt(txtPaxChd, 10)));" + Environment.NewLine);
            sbJavaScript.Append(Environment.NewLine);

            sbJavaScript.Append("	document.getElementById('").Append(this.txtPaxPago.ClientID).Append("').value = txtPaxPago;" + Environment.NewLine);
            sbJavaScript.Append(Environment.NewLine);

            sbJavaScript.Append("}" + Environment.NewLine);

            // Keyed by section number, so several sections on one page each register their own
            // function; registering an existing key again is ignored.
            this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "FuncoesJS" + NumSecao.ToString(), sbJavaScript.ToString(), true);
        }

        #endregion
    }
}
