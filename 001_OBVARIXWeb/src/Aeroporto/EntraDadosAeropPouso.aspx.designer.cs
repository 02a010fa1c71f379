namespace OBVARIX.Web.Aeroporto
{
    public partial class EntraDadosAeropPouso
    {
        protected global::System.Web.UI.WebControls.Label lblTituloPagina;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPouso;
        protected global::System.Web.UI.WebControls.Label lblNrVoo;
        protected global::System.Web.UI.WebControls.Label lblPrefixoAeronave;
        protected global::System.Web.UI.WebControls.Label lblOrigem;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPartidaMotorLabel;
        protected global::System.Web.UI.WebControls.Label lblPartidaMotor;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPartidaMotorText;
        protected global::System.Web.UI.WebControls.TextBox txtDiaPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtMesPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtAnoPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtHoraPartidaMotor;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoPartidaMotor;
        protected global::System.Web.UI.WebControls.Label lblDecolagem;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDecolagemText;
        protected global::System.Web.UI.WebControls.TextBox txtDiaDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtMesDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtAnoDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtHoraDecolagem;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoDecolagem;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdBotaoCorrecaoDecolagem;
        protected global::System.Web.UI.WebControls.Label lblChegPrev;
        protected global::System.Web.UI.WebControls.Label lblChegEst;
        protected global::System.Web.UI.WebControls.TextBox txtDiaPouso;
        protected global::System.Web.UI.WebControls.TextBox txtMesPouso;
        protected global::System.Web.UI.WebControls.TextBox txtAnoPouso;
        protected global::System.Web.UI.WebControls.TextBox txtHoraPouso;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoPouso;
        protected global::System.Web.UI.WebControls.TextBox txtDiaCorteMotor;
        protected global::System.Web.UI.WebControls.TextBox txtMesCorteMotor;
        protected global::System.Web.UI.WebControls.TextBox txtAnoCorteMotor;
        protected global::System.Web.UI.WebControls.TextBox txtHoraCorteMotor;
        protected global::System.Web.UI.WebControls.TextBox txtMinutoCorteMotor;
        protected global::System.Web.UI.WebControls.TextBox txtCombustivelPouso;
        protected global::System.Web.UI.WebControls.DropDownList ddlJustificativa;
        protected global::System.Web.UI.WebControls.TextBox txtObservacao;
        protected global::System.Web.UI.WebControls.Button btnGravar;
        protected global::System.Web.UI.WebControls.Button btnVoltar;
        protected global::System.Web.UI.WebControls.HiddenField hidPartidaMotor;
        protected global::System.Web.UI.WebControls.HiddenField hidDecolagem;
        protected global::System.Web.UI.WebControls.HiddenField hidCorrigirDecolagem;
    }
}
