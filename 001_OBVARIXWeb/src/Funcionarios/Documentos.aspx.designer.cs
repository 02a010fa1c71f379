namespace OBVARIX.Web.Funcionarios
{


    public partial class Documentos
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.FileUpload fileUploadDocumentos;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFileUploadDoc;

        protected global::System.Web.UI.WebControls.Label lblTamanhoMaximoArquivo;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList ddlArquivoGrupo;

        protected global::System.Web.UI.WebControls.Label lblCargo;

        protected global::System.Web.UI.WebControls.DropDownList ddlCargo;

        protected global::System.Web.UI.WebControls.Label lblBase;

        protected global::System.Web.UI.WebControls.DropDownList ddlBase;

        protected global::System.Web.UI.WebControls.Label lblFrota;

        protected global::System.Web.UI.WebControls.DropDownList ddlFrota;

        protected global::System.Web.UI.WebControls.Label lblFuncao;

        protected global::System.Web.UI.WebControls.DropDownList ddlFuncao;

        protected global::System.Web.UI.WebControls.Label lblAeroporto;

        protected global::System.Web.UI.WebControls.DropDownList ddlAeroporto;

        protected global::System.Web.UI.WebControls.Label lblLoginAeroporto;

        protected global::System.Web.UI.WebControls.DropDownList ddlLoginAeroporto;

        protected global::System.Web.UI.WebControls.CheckBox chkDocObrigatorio;

        protected global::System.Web.UI.WebControls.Button btnEnviarArquivo;

        protected global::System.Web.UI.WebControls.GridView gvDocumentos;

        protected global::System.Web.UI.WebControls.Button btnExcluirArquivos;

        protected global::System.Web.UI.WebControls.ValidationSummary vsUploadDoc;
    }
}
