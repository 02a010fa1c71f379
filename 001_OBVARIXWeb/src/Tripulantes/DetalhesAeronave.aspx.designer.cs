namespace OBVARIX.Web.Tripulantes {
    public partial class DetalhesAeronave {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtResultado;
    }
}
