// Stand-in da aplicação ASP clássica (../ASP/*.asp), que não é reconstruída aqui. Só os endereços que têm
// página correspondente neste site (o nginx, tools/nginx.conf, manda só estes ao site):
// - /ASP2ASPX/ASPX2ASP.asp recebe o formulário de ASPX2ASP.aspx (a sessão e paginaDestino): home*.asp vai
//   para a Home.aspx da área do dominio postado e alterasenha*.asp para AlterarSenha.aspx; qualquer outra
//   página recebe a página simples que o nginx dá às demais .asp, com o nome da página pedida;
// - /ASP/Logout_*.asp encerra a sessão do ASP.NET e volta ao login Default.aspx.
using System.Web;
using System.Web.SessionState;

namespace AspClassico
{
    public class AspClassicoHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            if (VirtualPathUtility.GetFileName(context.Request.Path).StartsWith("Logout_", System.StringComparison.OrdinalIgnoreCase))
            {
                context.Session.Abandon();
                context.Response.Redirect("~/Default.aspx", false);
                return;
            }

            string paginaDestino = context.Request.Form["paginaDestino"] ?? "";
            if (paginaDestino.ToLowerInvariant().StartsWith("home"))
                context.Response.Redirect(OBVARIX.Web.Default.PaginaInicial(context.Request.Form["dominio"]), false);
            else if (paginaDestino.ToLowerInvariant().StartsWith("alterasenha"))
                context.Response.Redirect("~/AlterarSenha.aspx", false);
            else
            {
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.Write("Página da aplicação ASP clássica (não disponível aqui): /ASP/" + paginaDestino + "\n");
            }
        }
    }
}
