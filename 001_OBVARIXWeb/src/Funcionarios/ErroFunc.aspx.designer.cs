namespace OBVARIX.Web.Funcionarios
{
    public partial class ErroFunc
    {
        protected global::System.Web.UI.WebControls.Label lblMensagemErro;
        protected global::System.Web.UI.WebControls.Label lblStackTrace;
    }
}
