/*
 * Throws an ApplicationException when its button is clicked, so the application's error handling
 * can be triggered on demand.
 */
using System;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Tripulantes
{
    public class TesteErro : System.Web.UI.Page
    {
        protected Button btnGerarErro;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnGerarErro_Click(object sender, EventArgs e)
        {
            throw new ApplicationException("Teste de tratamento de erro.");
        }
    }
}
