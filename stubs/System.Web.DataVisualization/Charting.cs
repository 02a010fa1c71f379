// Stand-in do System.Web.DataVisualization (controle de gráficos do ASP.NET, que o Mono não tem), só com o
// que Aeroporto/GraficoBalanceamento usa. Não desenha figura: o Chart escreve as suas séries e os pontos
// delas numa tabela HTML (série, X, Y), com os limites dos eixos que a página calcula.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    /// <summary>
    /// Imitates the charting control's series, points, chart areas and axes, but unlike the
    /// library's Chart, which renders an image, Chart here renders an HTML table. It writes a
    /// caption for each chart area that has axis limits set, then a header row, then one row per
    /// point of each series. Each series' dash style and color appear as the bottom border of its
    /// name cell. SeriesChartType has only Line here.
    /// </summary>
    public enum SeriesChartType
    {
        Line
    }

    public enum ChartDashStyle
    {
        NotSet,
        Dash,
        DashDot,
        DashDotDot,
        Dot,
        Solid
    }

    /// <summary>
    /// Um ponto de uma série.
    /// </summary>
    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            double[] valoresY = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
                valoresY[i] = Convert.ToDouble(yValue[i], CultureInfo.CurrentCulture);

            Add(new DataPoint { XValue = Convert.ToDouble(xValue, CultureInfo.CurrentCulture), YValues = valoresY });
            return Count - 1;
        }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        public Series(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public SeriesChartType ChartType { get; set; }

        public string ChartArea { get; set; }

        public ChartDashStyle BorderDashStyle { get; set; }

        public Color Color { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    public class SeriesCollection : Collection<Series>
    {
    }

    /// <summary>
    /// Um eixo; Minimum/Maximum ficam NaN (escala automática) até serem atribuídos.
    /// </summary>
    public class Axis
    {
        public Axis()
        {
            Minimum = double.NaN;
            Maximum = double.NaN;
        }

        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
        }

        public string Name { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Axis AxisX { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Axis AxisY { get; set; }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        public ChartArea this[string name]
        {
            get
            {
                foreach (ChartArea area in this)
                    if (area.Name == name)
                        return area;
                throw new ArgumentException("A área de gráfico '" + name + "' não existe.");
            }
        }
    }

    /// <summary>
    /// O gráfico: escreve uma tabela com uma linha por ponto de cada série.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Chart : WebControl
    {
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly ChartAreaCollection chartAreas = new ChartAreaCollection();

        public Chart()
            : base(HtmlTextWriterTag.Table)
        {
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SeriesCollection Series
        {
            get { return series; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartAreaCollection ChartAreas
        {
            get { return chartAreas; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Limites dos eixos atribuídos, por área
            foreach (ChartArea area in chartAreas)
            {
                string limites = Limites("X", area.AxisX) + Limites("Y", area.AxisY);
                if (limites.Length == 0)
                    continue;
                writer.RenderBeginTag(HtmlTextWriterTag.Caption);
                writer.WriteEncodedText(area.Name + ":" + limites);
                writer.RenderEndTag();
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string titulo in new string[] { "Série", "X", "Y" })
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(titulo);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            foreach (Series serie in series)
            {
                foreach (DataPoint ponto in serie.Points)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);

                    // O traço e a cor da linha aparecem na borda do nome da série.
                    writer.AddStyleAttribute("border-bottom", "2px " + Traco(serie.BorderDashStyle) + " "
                        + (serie.Color.IsEmpty ? "currentColor" : ColorTranslator.ToHtml(serie.Color)));
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(serie.Name);
                    writer.RenderEndTag();

                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(ponto.XValue.ToString(CultureInfo.CurrentCulture));
                    writer.RenderEndTag();

                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(string.Join("; ", Array.ConvertAll(ponto.YValues, y => y.ToString(CultureInfo.CurrentCulture))));
                    writer.RenderEndTag();

                    writer.RenderEndTag();
                }
            }
        }

        private static string Limites(string nome, Axis eixo)
        {
            if (double.IsNaN(eixo.Minimum) && double.IsNaN(eixo.Maximum))
                return string.Empty;
            return " " + nome + " de " + (double.IsNaN(eixo.Minimum) ? "auto" : eixo.Minimum.ToString(CultureInfo.CurrentCulture))
                + " a " + (double.IsNaN(eixo.Maximum) ? "auto" : eixo.Maximum.ToString(CultureInfo.CurrentCulture)) + ";";
        }

        private static string Traco(ChartDashStyle estilo)
        {
            switch (estilo)
            {
                case ChartDashStyle.Dot:
                    return "dotted";
                case ChartDashStyle.Dash:
                case ChartDashStyle.DashDot:
                case ChartDashStyle.DashDotDot:
                    return "dashed";
                default:
                    return "solid";
            }
        }
    }
}
