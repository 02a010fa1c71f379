namespace OBVARIX.Web.Aeroporto
{
    public partial class EntraDadosAeropDecol
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDecolagem;
        protected global::System.Web.UI.WebControls.Label lblNrVoo;
        protected global::System.Web.UI.WebControls.Label lblPrefixoAeronave;
        protected global::System.Web.UI.WebControls.Label lblOrigem;
        protected global::System.Web.UI.WebControls.Label lblDestino;
        protected global::System.Web.UI.WebControls.Label lblPartPrev;
        protected global::System.Web.UI.WebControls.Label lblPartEst;
        protected global::System.Web.UI.WebControls.Label lblPaxPago;
        protected global::System.Web.UI.WebControls.Label lblPaxPad;
        protected global::System.Web.UI.WebControls.Label lblPaxDHC;
        protected global::System.Web.UI.WebControls.Label lblBagLivre;
        protected global::System.Web.UI.WebControls.Label lblBagExcesso;
        protected global::System.Web.UI.WebControls.Label lblCargaPaga;
        protected global::System.Web.UI.WebControls.Label lblCargaGratis;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow linhaCapacPax;
        protected global::System.Web.UI.WebControls.Label lblCapacPax;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow linhaCapacCga;
        protected global::System.Web.UI.WebControls.Label lblCapacCga;
        protected global::System.Web.UI.WebControls.TextBox txtDiaFechamPorta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDiaFechamPorta;
        protected global::System.Web.UI.WebControls.TextBox txtMesFechamPorta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMesFechamPorta;
        protected global::System.Web.UI.WebControls.TextBox txtAnoFechamPorta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAnoFechamPorta;
        protected global::System.Web.UI.WebControls.TextBox txtHoraFechamPorta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvHoraFechamPorta;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoFechamPorta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMinutoFechamPorta;
        protected global::System.Web.UI.WebControls.TextBox txtDiaPartidaMotor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDiaPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtMesPartidaMotor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMesPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtAnoPartidaMotor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAnoPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtHoraPartidaMotor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvHoraPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoPartidaMotor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMinutoPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtDiaDecolagem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDiaDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtMesDecolagem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMesDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtAnoDecolagem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAnoDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtHoraDecolagem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvHoraDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoDecolagem;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMinutoDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtCombustivelPartida;
        protected global::System.Web.UI.WebControls.DropDownList ddlJustificativa;
        protected global::System.Web.UI.WebControls.TextBox txtObservacao;
        protected global::System.Web.UI.WebControls.Button btnCombinada;
        protected global::System.Web.UI.WebControls.Button btnGravar;
        protected global::System.Web.UI.WebControls.Button btnVoltar;
        protected global::System.Web.UI.WebControls.ValidationSummary vsEntraDadosAeropDecol;
    }
}
