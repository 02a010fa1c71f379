/*
 * On first load, takes the exception stored in session under "Erro", removes it so it is shown
 * only once, and puts the HTML-encoded message of its innermost inner exception into a label.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Aeroporto
{
    public partial class ErroAerop : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                var erro = (Exception)Session["Erro"];
                if (erro != null)
                {
                    Session.Remove("Erro");

                    // Walks down to the innermost exception; the labels show only its message,
                    // trace and text, never those of the outer wrappers.
                    while (erro.InnerException != null)
                        erro = erro.InnerException;
                    lblMensagemErro.Text = HttpUtility.HtmlEncode(erro.Message);
                    // The stack trace and the full text, which holds it too, go to local requests only.
                    if (Request.IsLocal)
                    {
                        lblStackTrace.Text = HttpUtility.HtmlEncode(erro.StackTrace);
                        lblErroComplemento.Text = HttpUtility.HtmlEncode(erro.ToString());
                    }

                }
            }
        }
    }
}
