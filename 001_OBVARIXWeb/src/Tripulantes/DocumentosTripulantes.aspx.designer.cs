namespace OBVARIX.Web.Tripulantes
{
    public partial class DocumentosTripulantes
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlFiltros;

        protected global::System.Web.UI.WebControls.Button btnAtualizarLista;

        protected global::System.Web.UI.WebControls.GridView gvDocTrip;

        protected global::System.Web.UI.WebControls.Button btnVoltar;
    }
}
