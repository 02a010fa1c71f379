/*
 * Shows the logged-in crew member's personal record and saves back the subset of it the user may
 * edit. Page_Load turns away two company codes. On first load, CarregaCampos fetches the record by
 * the session's member code and fills every field plus the cascading country, state and city
 * lists. The three list loaders must run in that order, because the state list's enabled flag
 * reads the chosen country and the city list is loaded from the chosen state. btnGravar_Click
 * builds a fresh record from the editable inputs and hands it to TripulanteBL.Update with an error
 * list, then either reloads the form or shows the errors in a browser alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.Web.Tripulantes
{
    public partial class CadastroPessoal : Base.BasePage
    {
        /// <summary>
        /// Business-layer object used by every load and save in one request; each page instance
        /// creates its own.
        /// </summary>
        private TripulanteBL objTripulanteBL = new TripulanteBL();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session company values "4" and "1" are sent to the logout page; Response.Redirect
            // with only a URL ends the response, so nothing below runs for them.
            String emp = Session["Empresa"].ToString();
            if (emp == "4" || emp == "1")
            {
                Response.Redirect("../ASP/Logout_Funcionarios.asp");
            }
            // Fields are filled only on the first GET; on postbacks view state keeps the user's
            // edits so the click handlers can read them.
            if (!IsPostBack)
            {
                CarregaCampos(null);
            }
        }

        /// <summary>
        /// With null, the record is fetched by the session's member code; a caller can pass a
        /// record to redisplay it without a second fetch, as the save handler does after Update.
        /// </summary>
        private void CarregaCampos(OBVARIX.DataLinqLayer.sig_tripulante tripulante)
        {
            if (tripulante == null)
            {
                Decimal codigoTripulante = Convert.ToDecimal(Session["member"]);
                tripulante = objTripulanteBL.SelectTripulanteById(codigoTripulante);
            }

            txtNomeGuerra.Text = tripulante.nomeguerra;
            txtNome.Text = tripulante.nome;
            txtMatricula.Text = tripulante.matricula;
            txtSenioridade.Text = tripulante.senioridade.ToString();
            txtCPF.Text = tripulante.cpf;
            txtIdentidade.Text = tripulante.identidade;
            // Any sexo other than 'M' or 'F' leaves txtSexo as it was, so a reload after a save
            // keeps the earlier text.
            if (tripulante.sexo == 'M')
            {
                txtSexo.Text = ObterTraducao("CadastroPessoal_Masculino");
            }
            else if (tripulante.sexo == 'F')
            {
                txtSexo.Text = ObterTraducao("CadastroPessoal_Feminino");
            }
            // Nullable dates become an empty box, while dtadmissao is always formatted; all use
            // the server's current-culture short date pattern.
            txtNascimento.Text = tripulante.dtnascimento == null
                ? string.Empty
                : tripulante.dtnascimento.Value.ToShortDateString();
            txtNacionalidade.Text = tripulante.codpaistrip;
            txtAdmissao.Text = tripulante.dtadmissao.ToShortDateString();
            txtDesligamento.Text = tripulante.dtdesligamento == null
                ? string.Empty
                : tripulante.dtdesligamento.Value.ToShortDateString();

            txtEndereco.Text = tripulante.endereco;
            txtCEP.Text = tripulante.cep;
            txtBairro.Text = tripulante.bairro;
            txtEmail.Text = tripulante.email;
            txtTelefone.Text = tripulante.telefone1;
            txtCelular.Text = tripulante.telefone2;

            txtCodigoDAC.Text = tripulante.coddac;
            txtCodigoLicenca.Text = tripulante.codlicenca;
            txtLicenca.Text = tripulante.licenca;
            txtPassaporte.Text = tripulante.passaporte;
            txtPaisPassaporte.Text = tripulante.codpaispass;
            txtValidadePassaporte.Text = tripulante.dtpassaporte == null
                ? string.Empty
                : tripulante.dtpassaporte.Value.ToShortDateString();

            txtBanco.Text = tripulante.banco;
            txtAgencia.Text = tripulante.agencia;
            txtContaCorrente.Text = tripulante.contacorrente;
            txtObservacao.Text = tripulante.observacao;

            // Each list is bound, given a blank first item and cleared before the stored code is
            // selected, so that code must be one of the loaded items; the country must be set
            // before CarregaDdlUf reads it, and the state before CarregaDdlCidade does.
            CarregaDdlPais();
            ddlPais.SelectedValue = tripulante.codpais;
            CarregaDdlUf();
            ddlUF.SelectedValue = tripulante.coduf;
            CarregaDdlCidade();
            ddlCidade.SelectedValue = tripulante.seqcidade.ToString();
        }

        private void CarregaDdlPais()
        {
            ddlPais.DataTextField = "nomepais";
            ddlPais.DataValueField = "codpais";
            ddlPais.DataSource = objTripulanteBL.SelectPaisAll();
            ddlPais.DataBind();
            ddlPais.Items.Insert(0, string.Empty);
            ddlPais.ClearSelection();
        }

        private void CarregaDdlUf()
        {
            ddlUF.DataTextField = "coduf";
            ddlUF.DataValueField = "coduf";
            ddlUF.DataSource = objTripulanteBL.SelectUfAll();
            ddlUF.DataBind();
            ddlUF.Items.Insert(0, string.Empty);
            ddlUF.ClearSelection();
            // State choice applies only to Brazil: the country value is trimmed and upper-cased
            // first, so " br " also enables the list, while a blank or any other code disables it.
            ddlUF.Enabled = ddlPais.SelectedValue.Trim().ToUpper().Equals("BR");
        }

        private void CarregaDdlCidade()
        {
            // Without a state the city list is emptied and disabled, so no city from an earlier
            // state can remain; with one, that state's cities are reloaded behind a blank first
            // item.
            if (!string.IsNullOrEmpty(ddlUF.SelectedValue))
            {
                ddlCidade.Enabled = true;
                ddlCidade.DataTextField = "nomecidade";
                ddlCidade.DataValueField = "seqcidade";
                ddlCidade.DataSource = objTripulanteBL.SelectCidadeByUf(ddlUF.SelectedValue);
                ddlCidade.DataBind();
                ddlCidade.Items.Insert(0, string.Empty);
                ddlCidade.ClearSelection();
            }
            else
            {
                ddlCidade.Items.Clear();
                ddlCidade.Enabled = false;
            }
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            // Server.Transfer runs the home page within this same request, so the browser keeps
            // this page's URL.
            Server.Transfer("~/TRIPULANTES/Home.aspx");
        }

        protected void btnGravar_Click(object sender, EventArgs e)
        {
            // Nothing is saved if any validator on the page fails.
            if (this.Page.IsValid)
            {
                Decimal codigoTripulante = Convert.ToDecimal(Session["member"]);
                // A fresh record carrying only the key and the editable fields. Each field is set
                // only when its input is non-blank after trimming and is otherwise left at its
                // default; the read-only boxes are not read at all.
                OBVARIX.DataLinqLayer.sig_tripulante tripulante = new sig_tripulante();

                tripulante.seqtripulante = codigoTripulante;
                if (!string.IsNullOrEmpty(txtIdentidade.Text.Trim()))
                {
                    tripulante.identidade = txtIdentidade.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtEndereco.Text.Trim()))
                {
                    tripulante.endereco = txtEndereco.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtCEP.Text.Trim()))
                {
                    tripulante.cep = txtCEP.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtBairro.Text.Trim()))
                {
                    tripulante.bairro = txtBairro.Text.Trim();
                }
                if (!string.IsNullOrEmpty(ddlPais.SelectedValue.Trim()))
                {
                    tripulante.codpais = ddlPais.SelectedValue.Trim();
                }
                if (!string.IsNullOrEmpty(ddlUF.SelectedValue.Trim()))
                {
                    tripulante.coduf = ddlUF.SelectedValue.Trim();
                }
                if (!string.IsNullOrEmpty(ddlCidade.SelectedValue.Trim()))
                {
                    tripulante.seqcidade = Convert.ToDecimal(ddlCidade.SelectedValue.Trim());
                }
                if (!string.IsNullOrEmpty(txtTelefone.Text.Trim()))
                {
                    tripulante.telefone1 = txtTelefone.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtCelular.Text.Trim()))
                {
                    tripulante.telefone2 = txtCelular.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtCodigoDAC.Text.Trim()))
                {
                    tripulante.coddac = txtCodigoDAC.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtPassaporte.Text.Trim()))
                {
                    tripulante.passaporte = txtPassaporte.Text.Trim();
                }
                // Gathers messages from local parsing and from Update; its count after Update
                // decides between reloading the form and showing the error alert.
                List<string> erros = new List<string>();
                if (!string.IsNullOrEmpty(txtValidadePassaporte.Text.Trim()))
                {
                    DateTime validade;
                    // TryParse only checks the text; the stored value comes from
                    // Convert.ToDateTime on the same trimmed text, both using the current culture.
                    // Unparseable text adds a translated error, but the record still goes to
                    // Update without a passport date.
                    if (DateTime.TryParse(txtValidadePassaporte.Text.Trim(), out validade))
                    {
                        tripulante.dtpassaporte = Convert.ToDateTime(txtValidadePassaporte.Text.Trim());
                    }
                    else
                    {
                        erros.Add(ObterTraducao("CadastroPessoal_ValidadePassaporteErro"));
                    }
                }

                // Both arguments are passed by ref, so the record reloaded below is whatever
                // Update leaves in tripulante.
                objTripulanteBL.Update(ref tripulante, ref erros);
                if (erros.Count == 0)
                {
                    CarregaCampos(tripulante);
                    MostraMensagem(ObterTraducao("CadastroPessoal_OperacaoRealizadaSucesso"));
                }
                else
                {
                    MostraMensagemErro(erros);
                }
            }

        }

        private void MostraMensagem(string mensagem)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("alert('");
            // Single quotes are escaped so the text can't close the JavaScript string literal; for
            // example, it's becomes it\'s inside alert('...').
            builder.Append(mensagem.Replace("'", "\\'"));
            builder.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", builder.ToString(), true);
        }

        /// <summary>
        /// Joins all messages into one alert, separated by the two characters backslash and n,
        /// which the script reads as a line break; ["A", "B"] gives alert('A\nB');. It uses a
        /// different key from MostraMensagem so the two registrations stay separate.
        /// </summary>
        private void MostraMensagemErro(List<string> erros)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    builder.Append("\\n");
                }
                builder.Append(erros[i].Replace("'", "\\'"));
            }
            builder.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "ErroUpdate", builder.ToString(), true);
        }

        /// <summary>
        /// Changing country only empties and disables the cities and clears the state selection.
        /// The state list is not rebound and is enabled only when the new country is BR.
        /// </summary>
        protected void ddlPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            ddlCidade.Items.Clear();
            ddlCidade.Enabled = false;
            ddlUF.ClearSelection();
            ddlUF.Enabled = ddlPais.SelectedValue.Trim().ToUpper().Equals("BR");
        }

        protected void ddlUF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new state reloads its cities and resets the city choice to the blank item.
            CarregaDdlCidade();
        }
    }
}
