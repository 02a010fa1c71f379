using System;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// ASP2ASPX: Efetua a chamada de página de asp para aspx
/// </summary>

namespace OBVARIX.Web.ASP2ASPX
{
    public class ASP2ASPX : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            //Guarda as variáveis da session gerada na página asp para o aspx

            for (int iPos = 0; iPos < Request.Form.Count; ++iPos)
            {
                // Every posted field is copied into session under its own name, so the classic ASP
                // page must post paginaDestino and dominioDestino along with its session values.
                Session[Request.Form.GetKey(iPos)] = Request.Form[iPos].ToString();
            }

            //Vai para a página na aplicação asp

            string strPaginaDestino = Session["paginaDestino"].ToString();
            // Both routing keys are removed so they do not linger in session after the redirect.
            Session.Remove("paginaDestino");

            string strDominioDestino = Session["dominioDestino"].ToString();
            Session.Remove("dominioDestino");

            Response.Redirect("../" + strDominioDestino + "/" + strPaginaDestino);
        }
    }
}
