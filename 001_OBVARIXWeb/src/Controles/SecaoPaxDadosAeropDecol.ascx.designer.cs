namespace OBVARIX.Web.Controles
{
    public partial class SecaoPaxDadosAeropDecol
    {
        protected global::System.Web.UI.WebControls.Panel pnlPax;
        protected global::System.Web.UI.WebControls.Label lblPaxAdt;
        protected global::System.Web.UI.WebControls.TextBox txtPaxAdt;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxAdt_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPaxChd;
        protected global::System.Web.UI.WebControls.TextBox txtPaxChd;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxChd_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPaxInf;
        protected global::System.Web.UI.WebControls.TextBox txtPaxInf;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxInf_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPaxPago;
        protected global::System.Web.UI.WebControls.TextBox txtPaxPago;
        protected global::System.Web.UI.WebControls.Label lblPaxPad;
        protected global::System.Web.UI.WebControls.TextBox txtPaxPad;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxPad_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPaxDhc;
        protected global::System.Web.UI.WebControls.TextBox txtPaxDhc;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxDhc_MaskedEditExtender;
    }
}
