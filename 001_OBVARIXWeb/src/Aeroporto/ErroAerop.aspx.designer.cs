namespace OBVARIX.Web.Aeroporto
{
    public partial class ErroAerop
    {
        protected global::System.Web.UI.WebControls.Label lblMensagemErro;

        protected global::System.Web.UI.WebControls.Label lblStackTrace;

        protected global::System.Web.UI.WebControls.Label lblErroComplemento;
    }
}
