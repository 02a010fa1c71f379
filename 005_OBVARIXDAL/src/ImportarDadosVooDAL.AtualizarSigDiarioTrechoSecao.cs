/*
 * Writes per-section passenger totals for one leg of a daily flight. It selects the combination
 * rows of that flight day that start at or before the leg and whose destination is not reached
 * before it. For each, it sums the section rows per section and merges the sums into a Hashtable
 * keyed by section. Then it updates or inserts one sig_diariotrechosecao row per section for the
 * leg, submitting after each section.
 */
#region

using System;
using System.Collections;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using static OBVARIX.DataLinqLayer.OBVARIXDataContext;

#endregion

namespace OBVARIX.DAL
{
    public partial class ImportarDadosVooDAL : IDisposable
    {
        /// <summary>
        /// Only the flight-day and leg keys are read from the given row; its own counts play no
        /// part, and all reads and writes go through the shared dcObvarix context.
        /// </summary>
        private void AtualizarSigDiarioTrechoSecao(sig_diariotrechocomb combinada)
        {
            var seqVooDia = Convert.ToInt32(combinada.seqvoodia);
            var seqTrecho = Convert.ToInt32(combinada.seqtrecho);

            // Maps each section to an unsaved sig_diariotrechosecao that serves only as an
            // accumulator, so sums from different combinations for the same section land on one
            // entry.
            Hashtable listaSecao = new Hashtable();

            // The subquery finds, among legs at or after the combination's start leg, the earliest
            // one whose destination equals the combination's destination. With seqTrecho 3, a
            // combination from leg 1 whose destination is first reached at leg 4 is kept (4 >= 3),
            // and one from leg 2 reached at leg 2 is dropped (2 < 3).
            var somaComb = from DTC in dcObvarix.sig_diariotrechocombs
                           where DTC.seqvoodia == seqVooDia && DTC.seqtrecho <= seqTrecho &&
                                 (from DT in dcObvarix.sig_diariotrechos
                                  where DT.seqvoodia == DTC.seqvoodia && DT.seqaeropdest == DTC.seqaeropdest &&
                                        DT.seqtrecho >= DTC.seqtrecho
                                  select DT.seqtrecho).Min() >= seqTrecho
                           select new { DTC.seqvoodia, DTC.seqtrecho, DTC.seqcombinada };
            foreach (var comb in somaComb)
            {
                // The grouping key has four parts, but the filter fixes three of them, so this
                // yields one row per section. Adult, child and infant totals also add their trc
                // and tran counts, pad adds its tran count, and the remaining categories are
                // summed alone.
                var rs = from PD in (from CS in dcObvarix.sig_diariotrechocombsecaos
                                     where CS.seqvoodia == comb.seqvoodia && CS.seqtrecho == comb.seqtrecho && CS.seqcombinada == comb.seqcombinada
                                     select CS)
                         group PD by new { PD.seqvoodia, PD.seqtrecho, PD.seqcombinada, PD.secao } into grp
                         select new
                         {
                             grp.Key.secao,
                             somaPaxAdt = grp.Sum(o => o.paxadt + o.paxadttrc + o.paxadttran),
                             somaPaxChd = grp.Sum(o => o.paxchd + o.paxchdtrc + o.paxchdtran),
                             somaPaxInf = grp.Sum(o => o.paxinf + o.paxinftrc + o.paxinftran),
                             somaPaxPad = grp.Sum(o => o.paxpad + o.paxpadtran),
                             somaPaxDhc = grp.Sum(o => o.paxdhc),
                             somaPaxCs = grp.Sum(o => o.paxcs),
                             somaPaxCsRes = grp.Sum(o => o.paxcsres)
                         };

                foreach (var soma in rs)
                {
                    sig_diariotrechosecao trechoSecao;

                    // The first combination with a section creates its entry, and later ones add
                    // to it; sections Y with 10 and then 5 adults give 15.
                    if (listaSecao.Contains(soma.secao))
                    {
                        trechoSecao = (sig_diariotrechosecao)listaSecao[soma.secao];

                        trechoSecao.paxadt += soma.somaPaxAdt;
                        trechoSecao.paxchd += soma.somaPaxChd;
                        trechoSecao.paxinf += soma.somaPaxInf;
                        trechoSecao.paxpad += soma.somaPaxPad;
                        trechoSecao.paxdhc += soma.somaPaxDhc;
                        trechoSecao.paxcs += soma.somaPaxCs;
                        trechoSecao.paxcsres += soma.somaPaxCsRes;
                    }
                    else
                    {
                        trechoSecao = new sig_diariotrechosecao();

                        // The accumulator takes the target leg's seqtrecho, not the combination's
                        // start leg, because the totals belong to the leg being updated.
                        trechoSecao.seqvoodia = seqVooDia;
                        trechoSecao.seqtrecho = seqTrecho;
                        trechoSecao.secao = soma.secao;
                        trechoSecao.paxadt = soma.somaPaxAdt;
                        trechoSecao.paxchd = soma.somaPaxChd;
                        trechoSecao.paxinf = soma.somaPaxInf;
                        trechoSecao.paxpad = soma.somaPaxPad;
                        trechoSecao.paxdhc = soma.somaPaxDhc;
                        trechoSecao.paxcs = soma.somaPaxCs;
                        trechoSecao.paxcsres = soma.somaPaxCsRes;

                        listaSecao.Add(soma.secao, trechoSecao);
                    }
                }
            }

            foreach (DictionaryEntry de in listaSecao)
            {
                var somaCombSecao = (sig_diariotrechosecao)de.Value;

                // SingleOrDefault throws if more than one row shares these flight-day, leg and
                // section keys.
                var sigDiarioTrechoSecao = dcObvarix.sig_diariotrechosecaos.
                    SingleOrDefault(r => r.seqvoodia == seqVooDia
                                        && r.seqtrecho == seqTrecho
                                        && r.secao == somaCombSecao.secao);


                // Only sections found in the sums are written; any existing row for another
                // section keeps its counts.
                if (sigDiarioTrechoSecao != null)
                {
                    sigDiarioTrechoSecao.paxadt = somaCombSecao.paxadt;
                    sigDiarioTrechoSecao.paxchd = somaCombSecao.paxchd;
                    sigDiarioTrechoSecao.paxinf = somaCombSecao.paxinf;
                    sigDiarioTrechoSecao.paxpad = somaCombSecao.paxpad;
                    sigDiarioTrechoSecao.paxdhc = somaCombSecao.paxdhc;
                    sigDiarioTrechoSecao.paxcs = somaCombSecao.paxcs;
                    sigDiarioTrechoSecao.paxcsres = somaCombSecao.paxcsres;

                    // KeepCurrentValues reloads the database values as the originals but keeps the
                    // counts just set, so SubmitChanges compares against the current row, not the
                    // one loaded earlier.
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, sigDiarioTrechoSecao);
                    dcObvarix.SubmitChanges();
                }
                else
                {
                    sigDiarioTrechoSecao = new sig_diariotrechosecao();
                    sigDiarioTrechoSecao.seqvoodia = seqVooDia;
                    sigDiarioTrechoSecao.seqtrecho = seqTrecho;
                    sigDiarioTrechoSecao.secao = somaCombSecao.secao;
                    sigDiarioTrechoSecao.paxadt = somaCombSecao.paxadt;
                    sigDiarioTrechoSecao.paxchd = somaCombSecao.paxchd;
                    sigDiarioTrechoSecao.paxinf = somaCombSecao.paxinf;
                    sigDiarioTrechoSecao.paxpad = somaCombSecao.paxpad;
                    sigDiarioTrechoSecao.paxdhc = somaCombSecao.paxdhc;
                    sigDiarioTrechoSecao.paxcs = somaCombSecao.paxcs;
                    sigDiarioTrechoSecao.paxcsres = somaCombSecao.paxcsres;

                    // Each section is submitted on its own here, so a failure on a later section
                    // leaves the earlier ones already saved.
                    dcObvarix.sig_diariotrechosecaos.InsertOnSubmit(sigDiarioTrechoSecao);
                    dcObvarix.SubmitChanges();
                }
            }
        }
    }
}
