using System;

namespace OBVARIX.Web.Tripulantes
{
    public partial class ErroTrip : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                var ex = (Exception)Session["Erro"];

                if (ex != null)
                {
                    // Removed so that reloading the page does not show the same error again.
                    Session.Remove("Erro");

                    while (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }

                    // The message and stack trace are encoded because they are written as label
                    // markup. The stack trace is shown to local requests only.
                    lblMensagemErro.Text = Server.HtmlEncode(ex.Message);
                    if (Request.IsLocal)
                    {
                        lblStackTrace.Text = Server.HtmlEncode(ex.StackTrace);
                    }
                }
            }
        }
    }
}
