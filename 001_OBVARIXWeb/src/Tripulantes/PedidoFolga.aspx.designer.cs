namespace OBVARIX.Web.Tripulantes
{
    public partial class PedidoFolga
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;

        protected global::System.Web.UI.WebControls.MultiView mvwPedidos;

        protected global::System.Web.UI.WebControls.View vwConsulta;

        protected global::System.Web.UI.WebControls.GridView gvPedidos;

        protected global::System.Web.UI.WebControls.Button btnNovoRegistro;

        protected global::System.Web.UI.WebControls.View vwDetalheRegistro;

        protected global::System.Web.UI.WebControls.Panel pnlPermanenciaAeronave;

        protected global::System.Web.UI.WebControls.TextBox txtData;

        protected global::AjaxControlToolkit.MaskedEditExtender txtData_MaskedEditExtender;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvData;

        protected global::System.Web.UI.WebControls.TextBox txtObservacao;

        protected global::System.Web.UI.WebControls.Button btnGravar;

        protected global::System.Web.UI.WebControls.Button btnVoltar;

        protected global::System.Web.UI.WebControls.View vwParticipantes;

        protected global::System.Web.UI.WebControls.Panel pnlPermanenciaAeronaveEdit;

        protected global::System.Web.UI.WebControls.TextBox txtDataEdit;

        protected global::AjaxControlToolkit.MaskedEditExtender txtDataEdit_MaskedEditExtender;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvInicioEdit;

        protected global::System.Web.UI.WebControls.TextBox txtObservacaoEdit;

        protected global::System.Web.UI.WebControls.Button btnEditar;

        protected global::System.Web.UI.WebControls.Button Button5;

        protected global::AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;

        protected global::System.Web.UI.WebControls.ValidationSummary vsPedidos;
    }
}
