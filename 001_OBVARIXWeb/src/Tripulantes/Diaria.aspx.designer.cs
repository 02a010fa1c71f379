namespace OBVARIX.Web.Tripulantes
{
    public partial class Diaria
    {
        protected global::System.Web.UI.WebControls.Label lblSubtitulo;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblTripulante;
        protected global::System.Web.UI.WebControls.Label lblMes;
        protected global::System.Web.UI.WebControls.DropDownList ddlMeses;
        protected global::System.Web.UI.WebControls.Label lblAno;
        protected global::System.Web.UI.WebControls.DropDownList ddlAnos;
        protected global::System.Web.UI.WebControls.Button btnPesquisar;
        protected global::System.Web.UI.WebControls.Repeater rptEscala;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolKitScriptManager;
        protected global::System.Web.UI.WebControls.ValidationSummary vsHorasVooMensais;
    }
}
