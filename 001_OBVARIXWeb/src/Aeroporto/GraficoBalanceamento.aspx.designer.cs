namespace OBVARIX.Web.Aeroporto
{
    public partial class GraficoBalanceamento
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.DataVisualization.Charting.Chart ChartBalanceamento;
    }
}
