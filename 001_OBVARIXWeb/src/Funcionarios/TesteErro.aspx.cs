/*
 * Web page whose button click throws an uncaught ApplicationException, so error handling can be
 * triggered on demand.
 */
using System;

namespace OBVARIX.Web.Funcionarios
{
    public partial class TesteErro : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
          
        }

        protected void btnGerarErro_Click(object sender, EventArgs e)
        {
            // Nothing here catches it, so it leaves the click handler.
            throw(new ApplicationException("Teste de tratamento de erro."));
        }
    }
}
