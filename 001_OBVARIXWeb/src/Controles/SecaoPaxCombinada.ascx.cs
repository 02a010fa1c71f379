/*
 * Renders one lettered section of a combined passenger form and moves its counts between text
 * boxes and a sig_diariotrechocombsecao record. The counts are local and connecting-in adults,
 * children and infants, plus unpaid and code-share counts. The hosting page must set NumSecao
 * before Page_Load, because it names the generated JavaScript functions, the onchange hooks and
 * the "[Setor X]" message prefixes. On each load the control registers client scripts that keep
 * the total boxes current and check code-share counts in the browser. CarregarSecao fills the
 * boxes from a record, and GetDadosSecao reads them back, repeating the code-share checks on the
 * server and adding messages to the caller's list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.DataLinqLayer;
using System.Collections.Generic;
using OBVARIX.BL;
using System.Text;
using OBVARIX.DTO;

namespace OBVARIX.Web.Controles
{
    public partial class SecaoPaxCombinada : System.Web.UI.UserControl
    {
        /// <summary>
        /// Section number. 64 + NumSecao gives the letter in every message, so 1 shows as "[Setor
        /// A]" and 3 as "[Setor C]"; if it is left at 0 the prefix becomes "[Setor @]". It also
        /// suffixes each generated function name and the script key, so each section on a page
        /// needs its own value.
        /// </summary>
        internal int NumSecao { get; set; }

        /// <summary>
        /// The script block is registered on every request because a registered block is written
        /// only into the response it was registered for. The attribute and validator changes run
        /// only on first load because those values are kept in view state, and repeating them would
        /// stack a second "[Setor X]" prefix and a second number suffix.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            InserirFuncoesJavaScript();

            if (!IsPostBack)
            {
                AdicionarAtributos();
                // Appends the section number to the validator's client function name, so that it
                // can match the function generated in InserirFuncoesJavaScript, e.g.
                // VerificarPaxCsPaxPago2 for section 2.
                custValPaxCs.ClientValidationFunction += this.NumSecao;
                // Prefixes the letter to the markup's message: with NumSecao 2 the text becomes
                // "[Setor B] " followed by the original message.
                custValPaxCs.ErrorMessage = "[Setor " + Convert.ToChar(64 + this.NumSecao) + "] " + custValPaxCs.ErrorMessage;
                compValPaxCs.ErrorMessage = "[Setor " + Convert.ToChar(64 + this.NumSecao) + "] " + compValPaxCs.ErrorMessage;
            }
        }

        /// <summary>
        /// Empties every TextBox at any depth under this control, the computed total boxes
        /// included. Direct children are handled here, and any nested container goes to
        /// LimparCaixasDeTexto; a TextBox's own children are not visited.
        /// </summary>
        internal void LimparSecaoPaxCombinada()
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

        /// <summary>
        /// Recursive helper that clears each TextBox child and descends into any other child that
        /// has children, so boxes inside panels at any depth are reached.
        /// </summary>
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
        /// Disables the ten editable count boxes. The six derived boxes (paid local, paid
        /// connecting, and the adult, child, infant and paid totals) are not touched here.
        /// </summary>
        internal void DesabilitarCampos()
        {
            txtPaxAdtLocal.Enabled = false;
            txtPaxChdLocal.Enabled = false;
            txtPaxInfLocal.Enabled = false;
            txtPaxAdtCnxIn.Enabled = false;
            txtPaxChdCnxIn.Enabled = false;
            txtPaxInfCnxIn.Enabled = false;
            txtPaxPad.Enabled = false;
            txtPaxDhc.Enabled = false;
            txtPaxCsEmbarcados.Enabled = false;
            txtPaxCsReservados.Enabled = false;
        }

        /// <summary>
        /// Editable counts show an empty box for zero, while derived totals always show a number,
        /// "0" included. Paid sums add adults and children only, leaving infants out. Example:
        /// paxadt 10, paxchd 2, paxadttrc 3 and paxchdtrc 1 give paid boxes of 12 local, 4
        /// connecting and 16 total, with adult total 13 and child total 3.
        /// </summary>
        internal void CarregarSecao(sig_diariotrechocombsecao diarioTrechoCombSecao)
        {
            txtPaxAdtLocal.Text = diarioTrechoCombSecao.paxadt != 0 ? diarioTrechoCombSecao.paxadt.ToString() : string.Empty;
            txtPaxChdLocal.Text = diarioTrechoCombSecao.paxchd != 0 ? diarioTrechoCombSecao.paxchd.ToString() : string.Empty;
            txtPaxInfLocal.Text = diarioTrechoCombSecao.paxinf != 0 ? diarioTrechoCombSecao.paxinf.ToString() : string.Empty;
            txtPaxPagoLocal.Text = (diarioTrechoCombSecao.paxadt + diarioTrechoCombSecao.paxchd).ToString();
            txtPaxAdtCnxIn.Text = diarioTrechoCombSecao.paxadttrc != 0 ? diarioTrechoCombSecao.paxadttrc.ToString() : string.Empty;
            txtPaxChdCnxIn.Text = diarioTrechoCombSecao.paxchdtrc != 0 ? diarioTrechoCombSecao.paxchdtrc.ToString() : string.Empty;
            txtPaxInfCnxIn.Text = diarioTrechoCombSecao.paxinftrc != 0 ? diarioTrechoCombSecao.paxinftrc.ToString() : string.Empty;
            txtPaxPagoCnxIn.Text = (diarioTrechoCombSecao.paxadttrc + diarioTrechoCombSecao.paxchdtrc).ToString();
            txtPaxAdtTotal.Text = (diarioTrechoCombSecao.paxadt + diarioTrechoCombSecao.paxadttrc).ToString();
            txtPaxChdTotal.Text = (diarioTrechoCombSecao.paxchd + diarioTrechoCombSecao.paxchdtrc).ToString();
            txtPaxInfTotal.Text = (diarioTrechoCombSecao.paxinf + diarioTrechoCombSecao.paxinftrc).ToString();
            txtPaxPagoTotal.Text = (diarioTrechoCombSecao.paxadt + diarioTrechoCombSecao.paxchd + diarioTrechoCombSecao.paxadttrc + diarioTrechoCombSecao.paxchdtrc).ToString();
            txtPaxPad.Text = diarioTrechoCombSecao.paxpad != 0 ? diarioTrechoCombSecao.paxpad.ToString() : string.Empty;
            txtPaxDhc.Text = diarioTrechoCombSecao.paxdhc != 0 ? diarioTrechoCombSecao.paxdhc.ToString() : string.Empty;
            txtPaxCsEmbarcados.Text = diarioTrechoCombSecao.paxcs != 0 ? diarioTrechoCombSecao.paxcs.ToString() : string.Empty;
            txtPaxCsReservados.Text = diarioTrechoCombSecao.paxcsres != 0 ? diarioTrechoCombSecao.paxcsres.ToString() : string.Empty;
        }

        /// <summary>
        /// Builds a fresh record from the ten editable boxes; the derived total boxes are never
        /// read. Underscores from the masked-edit prompt are removed before parsing, and any blank
        /// or non-integer box stores 0 rather than failing. The record is returned even when a rule
        /// is broken: failures are only appended to erros, which must not be null, and the caller
        /// decides from that list whether to save.
        /// </summary>
        internal sig_diariotrechocombsecao GetDadosSecao(ref List<string> erros)
        {
            sig_diariotrechocombsecao diarioTrechoCombSecao = new sig_diariotrechocombsecao();
            diarioTrechoCombSecao.secao = this.NumSecao;
            
            int intTmp = 0;

            // PaxADT
            if (int.TryParse(txtPaxAdtLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxadt = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxadt = 0;
            }

            // PaxCHD
            if (int.TryParse(txtPaxChdLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxchd = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxchd = 0;
            }

            // PaxInf
            if (int.TryParse(txtPaxInfLocal.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxinf = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxinf = 0;
            }

            // PaxADT CnxIn
            if (int.TryParse(txtPaxAdtCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxadttrc = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxadttrc = 0;
            }

            // PaxCHD CnxIn
            if (int.TryParse(txtPaxChdCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxchdtrc = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxchdtrc = 0;
            }

            // PaxInf CnxIn
            if (int.TryParse(txtPaxInfCnxIn.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxinftrc = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxinftrc = 0;
            }

            // Pax Pad
            if (int.TryParse(txtPaxPad.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxpad = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxpad = 0;
            }

            // Pax Dhc
            if (int.TryParse(txtPaxDhc.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxdhc = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxdhc = 0;
            }

            // Code-Shared
            if (int.TryParse(txtPaxCsEmbarcados.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxcs = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxcs = 0;
            }

            if (int.TryParse(txtPaxCsReservados.Text.Replace("_", "").Trim(), out intTmp))
            {
                diarioTrechoCombSecao.paxcsres = intTmp;
            }
            else
            {
                diarioTrechoCombSecao.paxcsres = 0;
            }

            // Embarked code-share passengers may not exceed reserved ones. For example, paxcs 5
            // with paxcsres 4 adds a message.
            if (diarioTrechoCombSecao.paxcs > diarioTrechoCombSecao.paxcsres)
            {
                erros.Add("[Setor " + Convert.ToChar(64+this.NumSecao) + "] O campo passageiros code-shared embarcados não pode ser maior do que o campo passageiros code-shared reservados!");
            }

            // Embarked code-share passengers may not exceed the paid total, the same sum the
            // client VerificarPaxCsPaxPago function checks. With 5 local adults, 1 local child and
            // no connecting passengers the limit is 6, so paxcs 7 adds a message; infants never
            // count toward the limit.
            if (diarioTrechoCombSecao.paxcs > (diarioTrechoCombSecao.paxadt + diarioTrechoCombSecao.paxadttrc + diarioTrechoCombSecao.paxchd + diarioTrechoCombSecao.paxchdtrc))
            {
                erros.Add("[Setor " + Convert.ToChar(64+this.NumSecao) + "] O campo passageiros code-shared embarcados não pode ser maior do que o total de passageiros pagos!");
            }

            return diarioTrechoCombSecao;
        }

        /// <summary>
        /// Checks that a box holds an integer. Blank text adds a message asking to fill in the
        /// field, and text that fails to parse after removing underscores adds one asking for an
        /// integer. Either failure focuses the box and returns false with intTmp 0. The blank test
        /// uses the raw text, so a box holding only mask underscores passes it and fails at the
        /// parse step instead.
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
        /// Hooks the six boxes that feed the totals to the generated recalculation function. The
        /// unpaid and code-share boxes feed no total, so they get no handler.
        /// </summary>
        private void AdicionarAtributos()
        {
            /// Funcao Javascript: CalculaCamposN, em que N indica o número da Secao exibida na página.
            /// Observacao: Ha uma versao da funcao CalculaCamposN para cada Secao exibida na pagina.

            txtPaxAdtLocal.Attributes.Add("onchange", "CalculaCampos" + this.NumSecao + "();");
            txtPaxChdLocal.Attributes.Add("onchange", "CalculaCampos" + this.NumSecao + "();");
            txtPaxInfLocal.Attributes.Add("onchange", "CalculaCampos" + this.NumSecao + "();");
            txtPaxAdtCnxIn.Attributes.Add("onchange", "CalculaCampos" + this.NumSecao + "();");
            txtPaxChdCnxIn.Attributes.Add("onchange", "CalculaCampos" + this.NumSecao + "();");
            txtPaxInfCnxIn.Attributes.Add("onchange", "CalculaCampos" + this.NumSecao + "();");
        }

        /// <summary>
        /// Builds this section's JavaScript with each box's ClientID written into the code, then
        /// registers it as one block. Two functions are produced, both suffixed with NumSecao so
        /// that several sections can share a page without name clashes: the code-share check used
        /// by custValPaxCs, and the totals calculator wired up by AdicionarAtributos.
        /// </summary>
        private void InserirFuncoesJavaScript()
        {
            /// Funcao Javascript: VerificarPaxCsPaxPago

            StringBuilder sb = new StringBuilder();
            // Client validation function with the (source, arguments) shape a CustomValidator
            // calls. It sets arg.IsValid to whether embarked code-share passengers are at most the
            // paid total of local and connecting adults and children.
            sb.Append("function VerificarPaxCsPaxPago" + this.NumSecao + "(value, arg)" + Environment.NewLine);
            sb.Append("{" + Environment.NewLine);
            sb.Append("\tvar txtPaxAdtLocal = document.getElementById('" + txtPaxAdtLocal.ClientID + "').value;" + Environment.NewLine);
            // isNaN('') is false in JavaScript, so the separate trim test is what turns an empty
            // box into 0; any non-numeric text also becomes 0 before parseInt.
            sb.Append("\tif (isNaN(txtPaxAdtLocal) || txtPaxAdtLocal.trim() == '') { txtPaxAdtLocal = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("\tvar txtPaxChdLocal = document.getElementById('" + txtPaxChdLocal.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxChdLocal) || txtPaxChdLocal.trim() == '') { txtPaxChdLocal = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("\tvar txtPaxAdtCnxIn = document.getElementById('" + txtPaxAdtCnxIn.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxAdtCnxIn) || txtPaxAdtCnxIn.trim() == '') { txtPaxAdtCnxIn = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("\tvar txtPaxChdCnxIn = document.getElementById('" + txtPaxChdCnxIn.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxChdCnxIn) || txtPaxChdCnxIn.trim() == '') { txtPaxChdCnxIn = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            // For example, 5 + 1 + 2 + 0 gives 8, so up to 8 embarked code-share passengers pass.
            sb.Append("\tvar txtPaxPagoTotal = parseInt(txtPaxAdtLocal, 10) + parseInt(txtPaxChdLocal, 10) + parseInt(txtPaxAdtCnxIn, 10) + parseInt(txtPaxChdCnxIn, 10);" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("\tvar txtPaxCsEmbarcados = document.getElementById('" + txtPaxCsEmbarcados.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxCsEmbarcados) || txtPaxCsEmbarcados.trim() == '') { txtPaxCsEmbarcados = 0; }" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("\targ.IsValid = (parseInt(txtPaxCsEmbarcados, 10) <= parseInt(txtPaxPagoTotal, 10));" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("}" + Environment.NewLine);

            sb.Append(Environment.NewLine);

            /// Funcao Javascript: CalculaCampos

            sb.Append("function CalculaCampos" + this.NumSecao + "()" + Environment.NewLine);
            sb.Append("{" + Environment.NewLine);

            sb.Append("\t// Pax ADT" + Environment.NewLine);
            sb.Append("\tvar txtPaxAdtLocal = document.getElementById('" + txtPaxAdtLocal.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxAdtLocal) || txtPaxAdtLocal.trim() == '') { txtPaxAdtLocal = 0; }" + Environment.NewLine);
            sb.Append("\tvar txtPaxAdtCnxIn = document.getElementById('" + txtPaxAdtCnxIn.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxAdtCnxIn) || txtPaxAdtCnxIn.trim() == '') { txtPaxAdtCnxIn = 0; }" + Environment.NewLine);
            sb.Append("\tvar txtPaxAdtTotal = ((parseInt(txtPaxAdtLocal, 10)) + (parseInt(txtPaxAdtCnxIn, 10)));" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            
            sb.Append("\t// Pax CHD" + Environment.NewLine);
            sb.Append("\tvar txtPaxChdLocal = document.getElementById('" + txtPaxChdLocal.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxChdLocal) || txtPaxChdLocal.trim() == '') { txtPaxChdLocal = 0; }" + Environment.NewLine);
            sb.Append("\tvar txtPaxChdCnxIn = document.getElementById('" + txtPaxChdCnxIn.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxChdCnxIn) || txtPaxChdCnxIn.trim() == '') { txtPaxChdCnxIn = 0; }" + Environment.NewLine);
            sb.Append("\tvar txtPaxChdTotal = ((parseInt(txtPaxChdLocal, 10)) + (parseInt(txtPaxChdCnxIn, 10)));" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            
            sb.Append("\t// Pax INF" + Environment.NewLine);
            sb.Append("\tvar txtPaxInfLocal = document.getElementById('" + txtPaxInfLocal.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxInfLocal) || txtPaxInfLocal.trim() == '') { txtPaxInfLocal = 0; }" + Environment.NewLine);
            sb.Append("\tvar txtPaxInfCnxIn = document.getElementById('" + txtPaxInfCnxIn.ClientID + "').value;" + Environment.NewLine);
            sb.Append("\tif (isNaN(txtPaxInfCnxIn) || txtPaxInfCnxIn.trim() == '') { txtPaxInfCnxIn = 0; }" + Environment.NewLine);
            sb.Append("\tvar txtPaxInfTotal = ((parseInt(txtPaxInfLocal, 10)) + (parseInt(txtPaxInfCnxIn, 10)));" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            
            sb.Append("\t// Pax Pago" + Environment.NewLine);
            sb.Append("\tvar txtPaxPagoLocal = ((parseInt(txtPaxAdtLocal, 10)) + (parseInt(txtPaxChdLocal, 10)));" + Environment.NewLine);
            sb.Append("\tvar txtPaxPagoCnxIn = ((parseInt(txtPaxAdtCnxIn, 10)) + (parseInt(txtPaxChdCnxIn, 10)));" + Environment.NewLine);
            // The paid total comes from the adult and child totals, which equals paid local plus
            // paid connecting: adults 10 + 3 and children 2 + 1 give 13 + 3 = 16.
            sb.Append("\tvar txtPaxPagoTotal = ((parseInt(txtPaxAdtTotal, 10)) + (parseInt(txtPaxChdTotal, 10)));" + Environment.NewLine);
            sb.Append(Environment.NewLine);

            sb.Append("\tdocument.getElementById('" + txtPaxAdtTotal.ClientID + "').value = txtPaxAdtTotal;" + Environment.NewLine);
            sb.Append("\tdocument.getElementById('" + txtPaxChdTotal.ClientID + "').value = txtPaxChdTotal;" + Environment.NewLine);
            sb.Append("\tdocument.getElementById('" + txtPaxInfTotal.ClientID + "').value = txtPaxInfTotal;" + Environment.NewLine);
            sb.Append("\tdocument.getElementById('" + txtPaxPagoLocal.ClientID + "').value = txtPaxPagoLocal;" + Environment.NewLine);
            sb.Append("\tdocument.getElementById('" + txtPaxPagoCnxIn.ClientID + "').value = txtPaxPagoCnxIn;" + Environment.NewLine);
            sb.Append("\tdocument.getElementById('" + txtPaxPagoTotal.ClientID + "').value = txtPaxPagoTotal;" + Environment.NewLine);
            sb.Append(Environment.NewLine);
            sb.Append("}" + Environment.NewLine);

            // A second block with the same type and key is ignored, so the key must be unique per
            // section. SecaoPaxDadosAeropDecol registers under the same "FuncoesJS" + NumSecao
            // pattern, so this control's own type keeps the two apart. The final true wraps the
            // code in script tags.
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "FuncoesJS" + this.NumSecao, sb.ToString(), true);
        }
    }
}
