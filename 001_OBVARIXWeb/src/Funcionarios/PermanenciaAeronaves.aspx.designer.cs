using AjaxControlToolkit;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Funcionarios
{
    public partial class PermanenciaAeronaves
    {
        protected Label lblTituloPagina;
        protected MultiView mvwPermanenciaAeronaves;
        protected View vwConsulta;
        protected Label Label2;
        protected TextBox txtPeriodoDe;
        protected MaskedEditExtender txtPeriodoDe_MaskedEditExtender;
        protected CalendarExtender txtPeriodoDe_CalendarExtender;
        protected CompareValidator cvPeriodoDe;
        protected RequiredFieldValidator rfvPeriodoDe;
        protected Label Label4;
        protected TextBox txtPeriodoAte;
        protected MaskedEditExtender txtPeriodoAte_MaskedEditExtender;
        protected CalendarExtender txtPeriodoAte_CalendarExtender;
        protected CompareValidator cvPeriodoAte;
        protected RequiredFieldValidator rfvPeriodoAte;
        protected CompareValidator cvPeriodo;
        protected Label Label1;
        protected TextBox txtAeronave;
        protected Label Label3;
        protected TextBox txtBase;
        protected Label Label5;
        protected DropDownList ddlTipoPermanencia;
        protected Button btnPesquisar;
        protected Button btnNovoRegistro;
        protected Button btnVoltarHome;
        protected GridView gvPermanenciaAeronaves;
        protected View vwDetalheRegistro;
        protected Panel pnlPermanenciaAeronave;
        protected DropDownList ddlAeroporto;
        protected RequiredFieldValidator rfvAeroporto;
        protected DropDownList ddlAeronave;
        protected RequiredFieldValidator rfvAeronave;
        protected TextBox txtDataVoo;
        protected MaskedEditExtender txtDataVoo_MaskedEditExtender;
        protected RequiredFieldValidator rfvDataVoo;
        protected TextBox txtVoo;
        protected MaskedEditExtender txtVoo_MaskedEditExtender;
        protected RequiredFieldValidator rfvVoo2;
        protected Button btnCarregarDatasPermanencia;
        protected Image imgCarregando;
        protected TextBox txtInicio;
        protected MaskedEditExtender txtInicio_MaskedEditExtender;
        protected RequiredFieldValidator rfvInicio;
        protected TextBox txtFim;
        protected MaskedEditExtender txtFim_MaskedEditExtender;
        protected RequiredFieldValidator rfvFim;
        protected TextBox txtObservacao;
        protected RadioButton rdoPatio;
        protected RadioButton rdoManobra;
        protected Button btnGravar;
        protected Button btnVoltar;
        protected Button btnExcluir;
        protected ToolkitScriptManager ToolKitScriptManager;
        protected ValidationSummary vsPermanenciaAeronaves;
    }
}
