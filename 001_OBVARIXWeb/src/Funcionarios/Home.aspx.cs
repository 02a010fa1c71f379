/*
 * Staff home page: the first load does nothing, and the page holds only a private helper that
 * shows text as a browser alert.
 */
using System;
using OBVARIX.Web.Base;
using System.Text;

namespace OBVARIX.Web.Funcionarios
{
    public partial class Home : BasePage
    {
        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Single quotes become \' so the message stays inside the alert string.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder mostrarMsg = new StringBuilder();
            mostrarMsg.Append("alert('");
            mostrarMsg.Append(mensagem.Replace("'", @"\'"));
            mostrarMsg.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", mostrarMsg.ToString(), true);
        }


        #endregion

    }
}
