namespace OBVARIX.Web.Aeroporto
{
    public partial class DadosAeropDecolSec
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;
        protected global::System.Web.UI.WebControls.Label lblVoo;
        protected global::System.Web.UI.WebControls.Label lblAeronave;
        protected global::System.Web.UI.WebControls.Label lblAeropOrig;
        protected global::System.Web.UI.WebControls.Label lblAeropDest;
        protected global::System.Web.UI.WebControls.Label lblPartPrev;
        protected global::System.Web.UI.WebControls.Label lblPartEst;
        protected global::AjaxControlToolkit.TabContainer tcPax;
        protected global::AjaxControlToolkit.TabPanel tpSecaoPax1;
        protected global::System.Web.UI.WebControls.Panel pnlPorao;
        protected global::System.Web.UI.WebControls.Label lblPorao1;
        protected global::System.Web.UI.WebControls.TextBox txtPorao1;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPorao1_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPorao2;
        protected global::System.Web.UI.WebControls.TextBox txtPorao2;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPorao2_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPorao3;
        protected global::System.Web.UI.WebControls.TextBox txtPorao3;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPorao3_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPorao4;
        protected global::System.Web.UI.WebControls.TextBox txtPorao4;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPorao4_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPorao5;
        protected global::System.Web.UI.WebControls.TextBox txtPorao5;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPorao5_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPorao6;
        protected global::System.Web.UI.WebControls.TextBox txtPorao6;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPorao6_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Button btnGravar;
        protected global::System.Web.UI.WebControls.Button btnVoltar;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;
        protected global::System.Web.UI.WebControls.ValidationSummary vsTransitoAeropSec;
    }
}
