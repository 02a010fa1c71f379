/*
 * Draws a centre-of-gravity against weight line chart, on first load only. Each envelope of the
 * aircraft named by query string "prefixo" becomes one series. An optional black series holds the
 * dispatch points chosen by "seqvoodia", "seqtrecho" and "numedicao". Both data sets feed one
 * running minimum and maximum per axis, and these set padded axis limits at the end. An axis whose
 * values never changed from their start keeps the chart's automatic scaling.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Aeroporto
{
    public partial class GraficoBalanceamento : BasePage
    {
        private readonly BalanceamentoBL objBalanceamentoBL = new BalanceamentoBL();
        /// <summary>
        /// Styles are picked by series index modulo 5, and the envelope and dispatch series share
        /// the counter, so neighbouring series get different dash patterns.
        /// </summary>
        private ChartDashStyle[] listaEstiloLinha = new ChartDashStyle[] { ChartDashStyle.Solid, ChartDashStyle.Dash, ChartDashStyle.Dot, ChartDashStyle.DashDot, ChartDashStyle.DashDotDot };

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int cont = 0;

                // These start at MaxValue and MinValue so the first plotted point replaces them;
                // if no point is plotted they stay unchanged, and the axis code below then leaves
                // that axis alone.
                decimal valorCGMenor = decimal.MaxValue;
                decimal valorCGMaior = decimal.MinValue;

                decimal valorPesoMenor = decimal.MaxValue;
                decimal valorPesoMaior = decimal.MinValue;


                string prefixoAeronave = Request.QueryString["prefixo"];
                if (!string.IsNullOrEmpty(prefixoAeronave))
                {
                    List<sig_aeronaveenvelope> listaAeroenv = objBalanceamentoBL.SelectAeronaveEnvelope(prefixoAeronave);

                    Series serie = null;
                    string envelopeAux = string.Empty;
                    foreach (sig_aeronaveenvelope aeroenv in listaAeroenv)
                    {
                        // A new series starts whenever the envelope differs from the previous
                        // row's, so the grouping depends on rows arriving ordered by envelope; a
                        // name that reappears after another envelope would start a second series.
                        if (!envelopeAux.Equals(aeroenv.envelope))
                        {
                            // The finished series is added before the next one starts; the last
                            // one is added after the loop.
                            if (serie != null)
                                this.ChartBalanceamento.Series.Add(serie);

                            serie = new Series(aeroenv.envelope);
                            serie.ChartType = SeriesChartType.Line;
                            serie.ChartArea = "ChartAreaEnvelopes";
                            // Example: counters 0 to 4 give Solid, Dash, Dot, DashDot and
                            // DashDotDot; a sixth envelope at counter 5 wraps back to Solid.
                            serie.BorderDashStyle = listaEstiloLinha[cont % 5];
                            cont++;
                        }

                        envelopeAux = aeroenv.envelope;

                        serie.Points.AddXY(aeroenv.valorcg, aeroenv.peso);

                        if (aeroenv.valorcg > valorCGMaior)
                            valorCGMaior = aeroenv.valorcg;
                        if (aeroenv.valorcg < valorCGMenor)
                            valorCGMenor = aeroenv.valorcg;

                        if (aeroenv.peso > valorPesoMaior)
                            valorPesoMaior = aeroenv.peso;
                        if (aeroenv.peso < valorPesoMenor)
                            valorPesoMenor = aeroenv.peso;
                    }

                    if (serie != null)
                        this.ChartBalanceamento.Series.Add(serie);

                }

                string seqvoodia = Request.QueryString["seqvoodia"];
                string seqtrecho = Request.QueryString["seqtrecho"];
                string numEdicao = Request.QueryString["numedicao"];

                int iseqvoodia, iseqtrecho;
                // All three values must be present and the two sequence numbers must parse as
                // integers, otherwise the dispatch series is silently skipped; numedicao stays
                // text and also names the series.
                if (!string.IsNullOrEmpty(seqvoodia) && int.TryParse(seqvoodia, out iseqvoodia)
                    && !string.IsNullOrEmpty(seqtrecho) && int.TryParse(seqtrecho, out iseqtrecho)
                    && !string.IsNullOrEmpty(numEdicao))
                {
                    List<sig_diariotrechodispatchpasseiocg> listaDispatchPasseiroCG = objBalanceamentoBL.SelectPontosBalanceamento(iseqvoodia, iseqtrecho, numEdicao);

                    // An empty result adds no series and leaves the bounds as they were.
                    if (listaDispatchPasseiroCG.Count > 0)
                    {
                        
                        Series serie = new Series(numEdicao);
                        serie.ChartType = SeriesChartType.Line;
                        serie.ChartArea = "ChartAreaEnvelopes";
                        // Continues the style cycle after the envelopes, while the fixed black
                        // colour sets this series apart from them.
                        serie.BorderDashStyle = listaEstiloLinha[cont % 5];
                        serie.Color = System.Drawing.Color.Black; 
                        cont++;

                        foreach (sig_diariotrechodispatchpasseiocg dispatchPasseiroCG in listaDispatchPasseiroCG)
                        {
                            serie.Points.AddXY(dispatchPasseiroCG.valorcg, dispatchPasseiroCG.peso);

                            if (dispatchPasseiroCG.valorcg > valorCGMaior)
                                valorCGMaior = dispatchPasseiroCG.valorcg;
                            if (dispatchPasseiroCG.valorcg < valorCGMenor)
                                valorCGMenor = dispatchPasseiroCG.valorcg;

                            if (dispatchPasseiroCG.peso > valorPesoMaior)
                                valorPesoMaior = dispatchPasseiroCG.peso;
                            if (dispatchPasseiroCG.peso < valorPesoMenor)
                                valorPesoMenor = dispatchPasseiroCG.peso;
                        }

                        this.ChartBalanceamento.Series.Add(serie);
                    }
                }

                // Each bound is pushed outward by 10% of its magnitude, then floored or ceiled to
                // a whole number: a CG minimum of 20.5 gives 18.45, floored to 18. The absolute
                // value keeps the padding outward for negatives: a minimum of -10 gives -11.
                if (valorCGMenor != decimal.MaxValue)
                   this.ChartBalanceamento.ChartAreas["ChartAreaEnvelopes"].AxisX.Minimum = Convert.ToDouble(Decimal.Floor(valorCGMenor - (Decimal)0.1 * Math.Abs(valorCGMenor)));
                // A CG maximum of 35.2 gives 35.2 + 3.52 = 38.72, ceiled to 39.
                if (valorCGMaior != decimal.MinValue)
                    this.ChartBalanceamento.ChartAreas["ChartAreaEnvelopes"].AxisX.Maximum = Convert.ToDouble( Decimal.Ceiling(valorCGMaior + (Decimal)0.1 * Math.Abs(valorCGMaior)));

                // The weight axis uses the same padding: a minimum of 40000 becomes 36000.
                if (valorPesoMenor != decimal.MaxValue)
                    this.ChartBalanceamento.ChartAreas["ChartAreaEnvelopes"].AxisY.Minimum = Convert.ToDouble(Decimal.Floor(valorPesoMenor - (Decimal)0.1 * Math.Abs(valorPesoMenor)));
                if (valorPesoMaior != decimal.MinValue)
                    this.ChartBalanceamento.ChartAreas["ChartAreaEnvelopes"].AxisY.Maximum = Convert.ToDouble(Decimal.Ceiling(valorPesoMaior + (Decimal)0.1 * Math.Abs(valorPesoMaior)));
               
            }
        }
    }
}
