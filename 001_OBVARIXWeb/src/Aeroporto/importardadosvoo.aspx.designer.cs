namespace OBVARIX.Web.Aeroporto
{
    public partial class ImportarDadosVoo
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.FileUpload fileUploadDocumentos;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFileUploadDoc;

        protected global::System.Web.UI.WebControls.Button btnEnviarArquivo;

        protected global::System.Web.UI.WebControls.Panel pnlDadosVoo;

        protected global::System.Web.UI.WebControls.GridView gvDadosVoo;

        protected global::System.Web.UI.WebControls.Panel pnlResumoDados;

        protected global::System.Web.UI.WebControls.GridView gvCombinadas;

        protected global::System.Web.UI.WebControls.GridView gvCnxOut;

        protected global::System.Web.UI.WebControls.Button btnCancelarImportacao;

        protected global::System.Web.UI.WebControls.Button btnConfirmarImportacao;

        protected global::System.Web.UI.WebControls.Button btnVoltar;

        protected global::System.Web.UI.WebControls.ValidationSummary vsImportarDadosVoo;
    }
}
