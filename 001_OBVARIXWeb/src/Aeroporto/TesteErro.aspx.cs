/*
 * ASP.NET page with one button whose click throws an ApplicationException, triggering the
 * application's error handling on demand.
 */
using System;
namespace OBVARIX.Web.Aeroporto
{
    public class TesteErro : System.Web.UI.Page
    {
        #region Web Form Designer generated code

        protected System.Web.UI.WebControls.Button btnGerarErro;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected void btnGerarErro_Click(object sender, System.EventArgs e)
        {
            // Nothing here catches this, so it leaves the click handler and the page request.
            throw new System.ApplicationException("Teste de tratamento de erro.");
        }
        #endregion
    }
}
