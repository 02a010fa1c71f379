namespace OBVARIX.Web.Funcionarios
{
    public partial class Notam
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;
        protected global::System.Web.UI.WebControls.MultiView mvwPedidos;
        protected global::System.Web.UI.WebControls.View vwConsulta;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoIcao;
        protected global::System.Web.UI.WebControls.Button btnAtualizarLista;
        protected global::System.Web.UI.WebControls.GridView gvPedidos;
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
        protected global::System.Web.UI.WebControls.TextBox txtDataEnvio;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroVoo;
        protected global::System.Web.UI.WebControls.TextBox txtDataOperacao;
        protected global::System.Web.UI.WebControls.TextBox txtStatus;
        protected global::System.Web.UI.WebControls.TextBox txtRetornoAmos;
        protected global::System.Web.UI.WebControls.TextBox txtErroInterno;
        protected global::System.Web.UI.WebControls.Button btnVoltarAmosLista;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.ValidationSummary vsPedidos;
    }
}
