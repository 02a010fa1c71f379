using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Funcionarios
{
    public partial class ErroFunc : System.Web.UI.Page{
         protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Removing the entry means a refresh shows an empty page. The loop keeps only the
                // innermost exception, whose message is shown; its stack trace is shown to local requests only.
                Exception ex = (Exception)Session["Erro"];

                if (ex != null)
                {
                    Session.Remove("Erro");
                    while (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }

                    lblMensagemErro.Text = HttpUtility.HtmlEncode(ex.Message);
                    if (Request.IsLocal)
                    {
                        lblStackTrace.Text = HttpUtility.HtmlEncode(ex.StackTrace);
                    }
                }
            }
        }
    }
}
