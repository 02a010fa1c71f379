using System;
using System.Web;

namespace OBVARIX.Web
{
    public class Global : HttpApplication
    {
        #region [ Tratamento de erro ]

        /// <summary>
        /// Guarda a exceção em Session["Erro"] e leva o usuário à página de erro da área onde ela
        /// ocorreu (ErroFunc, ErroTrip ou ErroAerop), que a mostra e a remove da sessão.
        /// </summary>
        protected void Application_Error(object sender, EventArgs e)
        {
            Exception erro = Server.GetLastError();
            string caminho = Request.AppRelativeCurrentExecutionFilePath.ToUpper();
            string paginaErro = null;

            if (caminho.StartsWith("~/FUNCIONARIOS/"))
                paginaErro = "~/Funcionarios/ErroFunc.aspx";
            else if (caminho.StartsWith("~/TRIPULANTES/"))
                paginaErro = "~/Tripulantes/ErroTrip.aspx";
            else if (caminho.StartsWith("~/AEROPORTO/"))
                paginaErro = "~/Aeroporto/ErroAerop.aspx";

            // Sem sessão (o erro veio antes dela) ou fora das três áreas, fica a página de erro padrão.
            if (erro == null || paginaErro == null || Context.Session == null)
                return;

            Session["Erro"] = erro;
            Server.ClearError();
            Response.Redirect(paginaErro, false);
            Context.ApplicationInstance.CompleteRequest();
        }

        #endregion
    }
}
