namespace OBVARIX.Web.Tripulantes
{
    public partial class ErroTrip
    {
        protected global::System.Web.UI.WebControls.Label lblMensagemErro;

        protected global::System.Web.UI.WebControls.Label lblStackTrace;
    }
}
