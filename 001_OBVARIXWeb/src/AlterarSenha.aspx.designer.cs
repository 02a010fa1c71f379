namespace OBVARIX.Web
{
    public partial class AlterarSenha
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtSenhaAtual;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSenhaAtual;

        protected global::System.Web.UI.WebControls.TextBox txtNovaSenha;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNovaSenha;

        protected global::System.Web.UI.WebControls.TextBox txtConfirmacaoSenha;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvConfirmacaoSenha;

        protected global::System.Web.UI.WebControls.CompareValidator cvConfirmacaoSenha;

        protected global::System.Web.UI.WebControls.Button btnConfirmar;

        protected global::System.Web.UI.WebControls.Button btnCancelar;

        protected global::System.Web.UI.WebControls.ValidationSummary vsAlterarSenha;
    }
}
