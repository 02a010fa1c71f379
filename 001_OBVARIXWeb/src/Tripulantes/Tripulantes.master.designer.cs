namespace OBVARIX.Web.Tripulantes
{
    public partial class Tripulantes
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHead;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image imgLogoEmpresa;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphTituloPagina;

        protected global::System.Web.UI.WebControls.Image imgObvarix;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEscalaPublicada;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDiariaPublicada;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divControle;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divControleKmPublicada;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divControleKmExecutada;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divControleHrPublicada;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divControleHrExecutada;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphConteudoPagina;
    }
}
