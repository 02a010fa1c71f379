namespace OBVARIX.Web
{
    public partial class StatusSistema
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image imgObvarix;
    }
}
