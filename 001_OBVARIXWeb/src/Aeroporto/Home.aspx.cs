/*
 * Home page with no load-time work; its one helper shows a message as a JavaScript alert run at
 * page startup.
 */
using System;
using System.Linq;
using System.Text;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Aeroporto
{
    public partial class Home : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
            }
        }


        #region 

        private void MostrarMensagem(string mensagem)
        {
            StringBuilder Include = new StringBuilder();
            Include.Append("alert('");
            // Single quotes are backslash-escaped so they stay inside the quoted alert argument:
            // it's becomes it\'s.
            Include.Append(mensagem.Replace("'", "\\'"));
            Include.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", Include.ToString(), true);
        }
        #endregion
    }
}
