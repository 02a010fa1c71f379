/*
 * Lets a user who is already in session with a login and domain change their password. Page_Load
 * sends anyone without those session values back to the login page and attaches a confirmation
 * prompt to the confirm button. btnConfirmar_Click rejects the initial password as the new one and
 * re-checks the current password through AutenticacaoBL.Logar before calling AlterarSenha. Every
 * outcome is reported through MostrarMensagem as a browser alert; on success the alert also
 * navigates to the domain's home page.
 */
using System;
using System.Text;
using OBVARIX.BL;
using OBVARIX.Web.Base;

namespace OBVARIX.Web
{
    public partial class AlterarSenha : BasePage
    {
        #region [ EVENTOS ]

        protected void Page_Load(object sender, EventArgs e)
        {
            // Só quem entrou pelo login (Default.aspx) troca a senha.
            if (Session["login"] == null || Session["dominio"] == null)
            {
                // Redirect with the default endResponse ends the request here, so the rest of
                // Page_Load does not run for a visitor without a session.
                Response.Redirect("~/Default.aspx");
            }

            // Returning false from the browser confirm dialog stops the postback. Single quotes in
            // the translated text are escaped so the text cannot close the JavaScript string
            // early.
            btnConfirmar.OnClientClick = "if (!confirm('" + ObterTraducao("AlterarSenha_ConfirmacaoAlteracao").Replace("'", "\\'") + "')) return false;";
        }

        protected void btnConfirmar_Click(object sender, EventArgs e)
        {
            // False when any validator on the page failed, such as a required field or the
            // new-password confirmation comparison.
            if (!Page.IsValid)
                return;

            string login = Session["login"].ToString();
            string dominio = Session["dominio"].ToString();

            // A senha inicial é a que obriga a troca (AutenticacaoBL.Logar marca Alterar = 'S').
            if (txtNovaSenha.Text.ToUpper() == "OBVARIX")
            {
                MostrarMensagem(ObterTraducao("AlterarSenha_SenhaInicialInvalida"));
                return;
            }

            try
            {
                using (AutenticacaoBL objAutenticacaoBL = new AutenticacaoBL())
                {
                    // Logar returning null means the typed current password does not match, so
                    // nothing is changed.
                    if (objAutenticacaoBL.Logar(login, txtSenhaAtual.Text, dominio) == null)
                    {
                        MostrarMensagem(ObterTraducao("AlterarSenha_SenhaAtualInvalida"));
                        return;
                    }

                    objAutenticacaoBL.AlterarSenha(login, dominio, txtSenhaAtual.Text, txtNovaSenha.Text);
                }
            }
            catch (Exception)
            {
                // Any failure while checking or changing the password shows one generic message
                // and skips the success message below.
                MostrarMensagem(ObterTraducao("AlterarSenha_ErroAlteracaoSenha"));
                return;
            }

            // ResolveUrl turns the "~/..." path from PaginaInicial into a URL the browser can
            // follow after the alert closes.
            MostrarMensagem(ObterTraducao("AlterarSenha_SenhaAlteradaSucesso"), ResolveUrl(Default.PaginaInicial(dominio)));
        }

        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            Response.Redirect(Default.PaginaInicial(Session["dominio"].ToString()));
        }

        #endregion

        #region [ MÉTODOS ]

        private void MostrarMensagem(string mensagem, string destino = null)
        {
            StringBuilder strMensagem = new StringBuilder();

            strMensagem.Append("alert('");
            // Escaping quotes keeps a message such as "can't" inside the alert('...') literal.
            strMensagem.Append(mensagem.Replace("'", "\\'"));
            strMensagem.Append("');");

            if (destino != null)
                strMensagem.Append("window.location = '" + destino + "';");

            // The last true wraps the text in script tags. Registering again in the same request
            // under the key "Mensagem" does not add a second alert.
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", strMensagem.ToString(), true);
        }

        #endregion
    }
}
