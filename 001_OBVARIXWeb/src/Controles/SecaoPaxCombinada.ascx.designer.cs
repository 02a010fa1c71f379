namespace OBVARIX.Web.Controles
{
    public partial class SecaoPaxCombinada
    {
        protected global::System.Web.UI.WebControls.Panel pnlPaxPago;
        protected global::System.Web.UI.WebControls.Label lblPaxAdt;
        protected global::System.Web.UI.WebControls.Label lblPaxChd;
        protected global::System.Web.UI.WebControls.Label lblPaxInf;
        protected global::System.Web.UI.WebControls.Label lblPaxPago;
        protected global::System.Web.UI.WebControls.Label lblPaxLocal;
        protected global::System.Web.UI.WebControls.TextBox txtPaxAdtLocal;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxAdtLocal_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtPaxChdLocal;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxChdLocal_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtPaxInfLocal;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxInfLocal_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtPaxPagoLocal;
        protected global::System.Web.UI.WebControls.Label lblPaxCnxIn;
        protected global::System.Web.UI.WebControls.TextBox txtPaxAdtCnxIn;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxAdtCnxIn_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtPaxChdCnxIn;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxChdCnxIn_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtPaxInfCnxIn;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxInfCnxIn_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtPaxPagoCnxIn;
        protected global::System.Web.UI.WebControls.Label lblPaxTotal;
        protected global::System.Web.UI.WebControls.TextBox txtPaxAdtTotal;
        protected global::System.Web.UI.WebControls.TextBox txtPaxChdTotal;
        protected global::System.Web.UI.WebControls.TextBox txtPaxInfTotal;
        protected global::System.Web.UI.WebControls.TextBox txtPaxPagoTotal;
        protected global::System.Web.UI.WebControls.Panel pnlPaxNaoPago;
        protected global::System.Web.UI.WebControls.Label lblPaxPad;
        protected global::System.Web.UI.WebControls.TextBox txtPaxPad;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxPad_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblPaxDhc;
        protected global::System.Web.UI.WebControls.TextBox txtPaxDhc;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPaxDhc_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Panel pnlPaxCodeShared;
        protected global::System.Web.UI.WebControls.Label lblPaxCsEmbarcados;
        protected global::System.Web.UI.WebControls.TextBox txtPaxCsEmbarcados;
        protected global::System.Web.UI.WebControls.Label lblPaxCsReservados;
        protected global::System.Web.UI.WebControls.TextBox txtPaxCsReservados;
        protected global::System.Web.UI.WebControls.CompareValidator compValPaxCs;
        protected global::System.Web.UI.WebControls.CustomValidator custValPaxCs;
    }
}
