namespace OBVARIX.Web
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image imgLogin;

        protected global::System.Web.UI.WebControls.TextBox txtUsuario;

        protected global::System.Web.UI.WebControls.TextBox txtSenha;

        protected global::System.Web.UI.WebControls.DropDownList ddlDominio;

        protected global::System.Web.UI.WebControls.Button btnEntrar;

        protected global::System.Web.UI.WebControls.Label lblErro;

        protected global::System.Web.UI.WebControls.HyperLink hlEsqueci;
    }
}
