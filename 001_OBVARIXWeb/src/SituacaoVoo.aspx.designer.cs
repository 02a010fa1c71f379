namespace OBVARIX.Web
{
    public partial class SituacaoVoo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
