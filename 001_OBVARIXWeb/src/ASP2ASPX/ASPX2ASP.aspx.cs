/*
 * Carries the ASP.NET session over to a classic ASP page. After checking the login keys, it builds
 * an HTML page as a string in litSession. The page holds one hidden input per session entry and
 * one for the target page, plus a script that posts the form to ../ASP2ASPX/ASPX2ASP.asp as soon
 * as the browser loads it.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;

using OBVARIX.BL;
using OBVARIX.DTO;

namespace OBVARIX.Web.ASP2ASPX
{
    public class ASPX2ASP : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Literal litSession;

        protected void Page_Load(object sender, EventArgs e)
        {
            #region [ Valida session ]
           // All three keys must be non-empty and dominio must be 1, 2 or 3. Response.Redirect
           // with one argument ends the request, so the form below is built only for a valid
           // session.
           if (Session["member"] == null || String.IsNullOrEmpty(Session["member"].ToString()) ||
                Session["login"] == null || String.IsNullOrEmpty(Session["login"].ToString()) ||
                Session["dominio"] == null || String.IsNullOrEmpty(Session["dominio"].ToString()) ||
                (Session["dominio"].ToString() != "1" && Session["dominio"].ToString() != "2" && Session["dominio"].ToString() != "3")
               )
            {
                Response.Redirect("../Default.aspx");
            }
            #endregion

            StringBuilder sbForm = new StringBuilder();

            sbForm.Append("<html xmlns='http://www.w3.org/1999/xhtml' >").Append(Environment.NewLine);
            sbForm.Append("<head>").Append(Environment.NewLine);
            sbForm.Append("	<title>ASPX2ASP</title>").Append(Environment.NewLine);
            sbForm.Append("</head>").Append(Environment.NewLine);
            sbForm.Append("<body>").Append(Environment.NewLine);
            sbForm.Append("	<form id='formASPX' action='../ASP2ASPX/ASPX2ASP.asp' method='post'>").Append(Environment.NewLine);

            // Each key and value is passed through HtmlAttributeEncode before going into the
            // quoted attributes, and each value is read with ToString, so every entry is posted as
            // text.
            foreach (Object variavelSession in Session.Contents)
            {
                sbForm.Append("		<input type='hidden' name='");
                sbForm.Append(HttpUtility.HtmlAttributeEncode(variavelSession.ToString()));
                sbForm.Append("' value='");
                sbForm.Append(HttpUtility.HtmlAttributeEncode(Session[variavelSession.ToString()].ToString()));
                sbForm.Append("' />").Append(Environment.NewLine);
            }

            // paginaDestino is read from this request's query string, not from the session, and is
            // appended after the session fields.
            sbForm.Append("		<input type='hidden' name='paginaDestino' value='");
            sbForm.Append(HttpUtility.HtmlAttributeEncode(Request.QueryString["paginaDestino"]));
            sbForm.Append("' />").Append(Environment.NewLine);
            sbForm.Append("	</form>").Append(Environment.NewLine);
            sbForm.Append("</body>").Append(Environment.NewLine);
            sbForm.Append("</html>").Append(Environment.NewLine).Append(Environment.NewLine);
            sbForm.Append("<script type='text/javascript'>").Append(Environment.NewLine);
            sbForm.Append("	document.getElementById('formASPX').submit();").Append(Environment.NewLine);
            sbForm.Append("</script>");

            this.litSession.Text = sbForm.ToString();
        }
    }
}
