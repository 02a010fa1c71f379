namespace OBVARIX.Web.Aeroporto
{
    public partial class TransitoAeropSec
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;
        protected global::System.Web.UI.WebControls.GridView gvTransito;
        protected global::System.Web.UI.WebControls.Label lblAeropDest;
        protected global::System.Web.UI.WebControls.DropDownList ddlAeropDestino;
        protected global::System.Web.UI.WebControls.Label lblVoo;
        protected global::System.Web.UI.WebControls.TextBox txtVoo;
        protected global::AjaxControlToolkit.MaskedEditExtender txtVoo_MaskedEditExtender;
        protected global::AjaxControlToolkit.TabContainer tcPax;
        protected global::AjaxControlToolkit.TabPanel tpSecaoPax1;
        protected global::System.Web.UI.WebControls.Panel pnlBagagem;
        protected global::System.Web.UI.WebControls.Label lblBagLivrePeso;
        protected global::System.Web.UI.WebControls.Label lblBagLivreVol;
        protected global::System.Web.UI.WebControls.Label lblBagExcessoPeso;
        protected global::System.Web.UI.WebControls.Label lblBagExcessoVol;
        protected global::System.Web.UI.WebControls.Label lblBagLivre;
        protected global::System.Web.UI.WebControls.TextBox txtBagLivrePeso;
        protected global::AjaxControlToolkit.MaskedEditExtender txtBagLivrePeso_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtBagLivreVol;
        protected global::AjaxControlToolkit.MaskedEditExtender txtBagLivreVol_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblBagExcesso;
        protected global::System.Web.UI.WebControls.TextBox txtBagExcessoPeso;
        protected global::AjaxControlToolkit.MaskedEditExtender txtBagExcessoPeso_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtBagExcessoVol;
        protected global::AjaxControlToolkit.MaskedEditExtender txtBagExcessoVol_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Panel pnlCarga;
        protected global::System.Web.UI.WebControls.Label lblCargaPagaPeso;
        protected global::System.Web.UI.WebControls.Label lblCargaPagaVol;
        protected global::System.Web.UI.WebControls.Label lblCargaGratisPeso;
        protected global::System.Web.UI.WebControls.Label lblCargaGratisVol;
        protected global::System.Web.UI.WebControls.Label lblCargaPaga;
        protected global::System.Web.UI.WebControls.TextBox txtCargaPagaPeso;
        protected global::AjaxControlToolkit.MaskedEditExtender txtCargaPagaPeso_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtCargaPagaVol;
        protected global::AjaxControlToolkit.MaskedEditExtender txtCargaPagaVol_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.Label lblCargaGratis;
        protected global::System.Web.UI.WebControls.TextBox txtCargaGratisPeso;
        protected global::AjaxControlToolkit.MaskedEditExtender txtCargaGratisPeso_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.TextBox txtCargaGratisVol;
        protected global::AjaxControlToolkit.MaskedEditExtender txtCargaGratisVol_MaskedEditExtender;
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
        protected global::System.Web.UI.WebControls.Button btnCancelar;
        protected global::System.Web.UI.WebControls.Button btnGravar;
        protected global::System.Web.UI.WebControls.Button btnExcluir;
        protected global::System.Web.UI.WebControls.Button btnVoltar;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;
        protected global::System.Web.UI.WebControls.ValidationSummary vsTransitoAeropSec;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAeropDestino;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvVoo;
        protected global::System.Web.UI.WebControls.RangeValidator rvVoo;
        protected global::System.Web.UI.WebControls.CustomValidator custValBagLivrePeso;
    }
}
