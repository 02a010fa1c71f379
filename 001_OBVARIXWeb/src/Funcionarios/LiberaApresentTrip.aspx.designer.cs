namespace OBVARIX.Web.Funcionarios
{
    public partial class LiberaApresentTrip
    {
        protected global::System.Web.UI.WebControls.Label lblSituacao;

        protected global::System.Web.UI.WebControls.Label lblMensagemPaginaBloqueada;

        protected global::System.Web.UI.WebControls.Label lblMensagemPaginaLiberada;

        protected global::System.Web.UI.WebControls.HyperLink lnkApresentacaoTrip;

        protected global::System.Web.UI.WebControls.DropDownList ddlAeroporto;

        protected global::System.Web.UI.WebControls.Button btnLiberarPagina;

        protected global::System.Web.UI.WebControls.Button btnBloquearPagina;

        protected global::System.Web.UI.WebControls.Button btnVoltarHome;
    }
}
