namespace OBVARIX.Web.Funcionarios
{
    public partial class Funcionarios
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHead;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image imgLogoEmpresa;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphTituloPagina;

        protected global::System.Web.UI.WebControls.Image imgObvarix;

        protected global::System.Web.UI.WebControls.Menu mnuFuncionarios;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphConteudoPagina;
    }
}
