namespace OBVARIX.Web.Aeroporto
{
    public partial class CargaEmbarcada
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;
        protected global::System.Web.UI.WebControls.MultiView mvwCargaEmbarcada;
        protected global::System.Web.UI.WebControls.View vwConsulta;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtPeriodoDe;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPeriodoDe_MaskedEditExtender;
        protected global::AjaxControlToolkit.CalendarExtender txtPeriodoDe_CalendarExtender;
        protected global::System.Web.UI.WebControls.CompareValidator cvPeriodoDe;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPeriodoDe;
        protected global::System.Web.UI.WebControls.CompareValidator cvPeriodo;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtPeriodoAte;
        protected global::AjaxControlToolkit.MaskedEditExtender txtPeriodoAte_MaskedEditExtender;
        protected global::AjaxControlToolkit.CalendarExtender txtPeriodoAte_CalendarExtender;
        protected global::System.Web.UI.WebControls.CompareValidator cvPeriodoAte;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPeriodoAte;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtOrigem;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtVoo;
        protected global::AjaxControlToolkit.MaskedEditExtender txtVoo_MaskedEditExtender;
        protected global::System.Web.UI.WebControls.RadioButton rdoAnalitico;
        protected global::System.Web.UI.WebControls.RadioButton rdoSintetico;
        protected global::System.Web.UI.WebControls.Button btnPesquisar;
        protected global::System.Web.UI.WebControls.Button btnVoltarHome;
        protected global::System.Web.UI.WebControls.View vwRelatorio;
        protected global::System.Web.UI.WebControls.Button btnNovaPesquisa;
        protected global::System.Web.UI.WebControls.Button btnVoltarHome2;
        protected global::System.Web.UI.WebControls.Label lblPeriodoDe;
        protected global::System.Web.UI.WebControls.Label lblPeriodoAte;
        protected global::System.Web.UI.WebControls.Label lblOrigem;
        protected global::System.Web.UI.WebControls.Label lblVoo;
        protected global::System.Web.UI.WebControls.Repeater repRelatorioSintetico;
        protected global::System.Web.UI.WebControls.Repeater repRelatorioAnalitico;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;
        protected global::System.Web.UI.WebControls.ValidationSummary vsCargaEmbarcada;
    }
}
