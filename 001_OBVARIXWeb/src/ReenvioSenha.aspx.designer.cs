namespace OBVARIX.Web
{
    public partial class ReenvioSenha
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtUsuario;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUsuario;

        protected global::System.Web.UI.WebControls.TextBox txtCpf;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCpf;

        protected global::System.Web.UI.WebControls.Button btnEnviar;

        protected global::System.Web.UI.WebControls.Button btnVoltar;

        protected global::System.Web.UI.WebControls.ValidationSummary vsReenvioSenha;
    }
}
