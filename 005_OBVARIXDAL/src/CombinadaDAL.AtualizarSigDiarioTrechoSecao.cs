/*
 * Recomputes the per-section passenger totals of one leg of a daily flight from the combination
 * section rows. A query picks the combinations still travelling on the target leg. Each
 * combination's section rows are summed per section, and the sums are merged across combinations
 * in a Hashtable keyed by section. Each merged total then overwrites the matching
 * sig_diariotrechosecao row for that leg, or is inserted as a new row, and is submitted through
 * the shared dcObvarix context at once.
 */
#region

using System;
using System.Collections;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;


#endregion

namespace OBVARIX.DAL
{
    public partial class CombinadaDAL : IDisposable
    {
        /// <summary>
        /// The target leg is given by the seqvoodia and seqtrecho of the passed combination; no
        /// other field of it is read.
        /// </summary>
        private void AtualizarSigDiarioTrechoSecao(sig_diariotrechocomb combinada)
        {
            var seqVooDia = Convert.ToInt32(combinada.seqvoodia);
            var seqTrecho = Convert.ToInt32(combinada.seqtrecho);

            // Keeps combinations of the same flight day whose own leg is at or before the target
            // leg, and for which the first leg from their own leg onward that arrives at their
            // destination airport is at or after the target leg. Example: with target leg 3, a
            // combination from leg 1 whose destination is first reached on leg 4 qualifies, while
            // one whose destination is first reached on leg 2 does not.
            var combSecoes =
                from DTC in dcObvarix.sig_diariotrechocombs
                where DTC.seqvoodia == seqVooDia && DTC.seqtrecho <= seqTrecho &&
                      (from DT in dcObvarix.sig_diariotrechos
                       where DT.seqvoodia == DTC.seqvoodia &&
                             DT.seqaeropdest == DTC.seqaeropdest &&
                             DT.seqtrecho >= DTC.seqtrecho
                       select DT.seqtrecho).Min() >= seqTrecho
                select new {DTC.seqvoodia, DTC.seqtrecho, DTC.seqcombinada};

            // Maps each section to an unattached sig_diariotrechosecao used only as an
            // accumulator; these objects are copied from later and are not inserted themselves.
            var sdts = new Hashtable();

            foreach (var comb in combSecoes) //sig_diariotrechocombsecao
            {
                var seqvoodia = comb.seqvoodia;
                var seqtrecho = comb.seqtrecho;
                var seqcombinada = comb.seqcombinada;

                // The other fields of the grouping key are fixed by the filter, so each group
                // holds the rows of one section.
                var secoes =
                    from DTCS in dcObvarix.sig_diariotrechocombsecaos
                    where DTCS.seqvoodia == seqvoodia && DTCS.seqtrecho == seqtrecho && DTCS.seqcombinada == seqcombinada
                    group DTCS by
                        new {DTCS.seqvoodia, DTCS.seqtrecho, DTCS.seqcombinada, DTCS.secao}; //sig_diariotrechosecao

                var soma =
                    from DTCS in secoes
                    select new
                               {
                                   // The adult, child and infant totals each add three columns per
                                   // row, the pad total adds two, and the remaining totals take
                                   // one column each.
                                   DTCS.Key.secao,
                                   somaPaxAdt = DTCS.Sum(o => o.paxadt + o.paxadttrc + o.paxadttran),
                                   somaPaxChd = DTCS.Sum(o => o.paxchd + o.paxchdtrc + o.paxchdtran),
                                   somaPaxInf = DTCS.Sum(o => o.paxinf + o.paxinftrc + o.paxinftran),
                                   somaPaxPad = DTCS.Sum(o => o.paxpad + o.paxpadtran),
                                   somaPaxDhc = DTCS.Sum(o => o.paxdhc),
                                   somaPaxCs = DTCS.Sum(o => o.paxcs),
                                   somaPaxCsRes = DTCS.Sum(o => o.paxcsres)
                               };

                foreach (var somaCombSecao in soma)
                {
                    sig_diariotrechosecao old;

                    // A section already seen in an earlier combination is added to, so its total
                    // covers every qualifying combination: adults 3 in one combination and 2 in
                    // another give 5.
                    if (sdts.Contains(somaCombSecao.secao))
                    {
                        old = (sig_diariotrechosecao) sdts[somaCombSecao.secao];

                        old.paxadt = old.paxadt + somaCombSecao.somaPaxAdt;
                        old.paxchd = old.paxchd + somaCombSecao.somaPaxChd;
                        old.paxinf = old.paxinf + somaCombSecao.somaPaxInf;
                        old.paxpad = old.paxpad + somaCombSecao.somaPaxPad;
                        old.paxdhc = old.paxdhc + somaCombSecao.somaPaxDhc;
                        old.paxcs = old.paxcs + somaCombSecao.somaPaxCs;
                        old.paxcsres = old.paxcsres + somaCombSecao.somaPaxCsRes;
                    }
                    else
                    {
                        old = new sig_diariotrechosecao
                              {
                                  seqvoodia = seqVooDia,
                                  seqtrecho = seqTrecho,
                                  secao = somaCombSecao.secao,
                                  paxadt = somaCombSecao.somaPaxAdt,
                                  paxchd = somaCombSecao.somaPaxChd,
                                  paxinf = somaCombSecao.somaPaxInf,
                                  paxpad = somaCombSecao.somaPaxPad,
                                  paxdhc = somaCombSecao.somaPaxDhc,
                                  paxcs = somaCombSecao.somaPaxCs,
                                  paxcsres = somaCombSecao.somaPaxCsRes
                              };

                        sdts.Add(somaCombSecao.secao, old);
                    }
                }
            }

            foreach (DictionaryEntry entry in sdts)
            {
                var somaCombSecao = (sig_diariotrechosecao) entry.Value;

                // SingleOrDefault throws if more than one row matches the flight day, leg and
                // section.
                var secao = dcObvarix.sig_diariotrechosecaos.SingleOrDefault(
                    r => r.seqvoodia == seqVooDia && r.seqtrecho == seqTrecho && r.secao == somaCombSecao.secao);

                if (secao != null)
                {
                    secao.paxadt = somaCombSecao.paxadt;
                    secao.paxchd = somaCombSecao.paxchd;
                    secao.paxinf = somaCombSecao.paxinf;
                    secao.paxpad = somaCombSecao.paxpad;
                    secao.paxdhc = somaCombSecao.paxdhc;
                    secao.paxcs = somaCombSecao.paxcs;
                    secao.paxcsres = somaCombSecao.paxcsres;

                    // Refresh with KeepCurrentValues reloads the row's database values as its
                    // original values while keeping the totals just assigned, so the update is
                    // checked against the latest stored row rather than the one first read.
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, secao);
                    dcObvarix.SubmitChanges();
                }
                else
                {
                    secao = new sig_diariotrechosecao
                            {
                                seqvoodia = seqVooDia,
                                seqtrecho = seqTrecho,
                                secao = somaCombSecao.secao,
                                paxadt = somaCombSecao.paxadt,
                                paxchd = somaCombSecao.paxchd,
                                paxinf = somaCombSecao.paxinf,
                                paxpad = somaCombSecao.paxpad,
                                paxdhc = somaCombSecao.paxdhc,
                                paxcs = somaCombSecao.paxcs,
                                paxcsres = somaCombSecao.paxcsres
                            };

                    // A section with no stored row is inserted here, while a stored section that
                    // got no sums in this run keeps its current values.
                    dcObvarix.sig_diariotrechosecaos.InsertOnSubmit(secao);
                    dcObvarix.SubmitChanges();
                }
            }
        }
    }
}
