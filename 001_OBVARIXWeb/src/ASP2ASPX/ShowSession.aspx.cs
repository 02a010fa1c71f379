/*
 * Sends every request for this page straight to the ASP application's Default.asp, without reading
 * the session or the query string.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using OBVARIX.BL;
using OBVARIX.DTO;

namespace OBVARIX.Web.ASP2ASPX
{
    public class ShowSession : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Redireciona para a página padrão da aplicação asp.

            Response.Redirect("../ASP/Default.asp");

            Response.End();
        }
    }
}
