namespace OBVARIX.Web.Tripulantes
{
    public partial class PagamentoKm
    {
        protected global::System.Web.UI.WebControls.Label lblSubtitulo;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblTripulante;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox txtDataInicio;

        protected global::AjaxControlToolkit.MaskedEditExtender txtDataInicio_MaskedEditExtender;

        protected global::System.Web.UI.WebControls.CompareValidator cvData;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvData;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox txtDataFim;

        protected global::AjaxControlToolkit.MaskedEditExtender txtDataFim_MaskedEditExtender;

        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.Button btnPesquisar;

        protected global::System.Web.UI.WebControls.Repeater rptPagamentos;

        protected global::AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;

        protected global::System.Web.UI.WebControls.ValidationSummary vsDiarioBordo;
    }
}
