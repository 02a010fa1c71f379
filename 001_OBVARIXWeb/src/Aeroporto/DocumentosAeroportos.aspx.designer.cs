namespace OBVARIX.Web.Aeroporto
{
    public partial class DocumentosAeroportos
    {
        protected global::System.Web.UI.WebControls.GridView gvDocAerop;
        protected global::System.Web.UI.WebControls.Button btnAtualizarLista;
        protected global::System.Web.UI.WebControls.Button btnVoltar;
    }
}
