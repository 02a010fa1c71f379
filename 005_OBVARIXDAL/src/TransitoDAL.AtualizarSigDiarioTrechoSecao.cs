/*
 * Recomputes the per-cabin passenger totals of one leg of a daily flight from the sections of
 * every combination that covers that leg. The leg comes from the transit record. Matching
 * combinations are found and their section rows are summed per cabin into a Hashtable. Each
 * cabin's sum then overwrites or creates the leg's row in sig_diariotrechosecaos. All work runs
 * through the shared dcObvarix context, and each upsert is submitted on its own.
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
using DateTime = System.DateTime;
using TimeSpan = System.TimeSpan;
using Exception = System.Exception;

#endregion

namespace OBVARIX.DAL
{
    public partial class TransitoDAL : IDisposable
    {
        private void AtualizarSigDiarioTrechoSecao(sig_diariotrechocombtran transito)
        {
            #region DAL_AtualizarSigDiarioTrechoSecao_atualiza_tabela_sig_diario_trecho_secao

            var seqVooDia = Convert.ToInt32(transito.seqvoodia);
            var seqTrecho = Convert.ToInt32(transito.seqtrecho);


            // Keeps combinations of this flight that start at or before the leg and whose
            // destination is first reached at or after it. For leg 2, a combination starting at
            // leg 1 whose destination is the arrival airport of leg 3 gives Min = 3 ≥ 2 and is
            // kept. One ending at leg 1's destination gives Min = 1 and is dropped.
            var combs = (from DTC in dcObvarix.sig_diariotrechocombs
                         where DTC.seqvoodia == seqVooDia && DTC.seqtrecho <= seqTrecho
                         where dcObvarix.sig_diariotrechos.Where(DT => DT.seqvoodia == DTC.seqvoodia && DT.seqaeropdest == DTC.seqaeropdest && DT.seqtrecho >= DTC.seqtrecho).Select(DT => DT.seqtrecho).Min() >= seqTrecho
                         select new
                         {
                             seqvoodia = DTC.seqvoodia,
                             seqtrecho = DTC.seqtrecho,
                             seqcombinada = DTC.seqcombinada
                         }
                         );

            // Keyed by secao. The values are detached sig_diariotrechosecao objects that only hold
            // running sums. They are stamped with the current leg, not the combination's own leg.
            var CombAtual = new Hashtable();
            foreach (var comb in combs)
            {
                var secoesCombinada = (from DTCS in dcObvarix.sig_diariotrechocombsecaos
                            where DTCS.seqvoodia == comb.seqvoodia && DTCS.seqtrecho == comb.seqtrecho && DTCS.seqcombinada == comb.seqcombinada
                            select DTCS);

                // The grouping key includes secao, so each combination yields at most one sum per
                // cabin. The adult, child and infant totals add their trc and tran columns, pad
                // adds only tran, and dhc, cs and csres are taken as they are.
                var somaCombSecoes = (from DTCS in secoesCombinada
                                      group DTCS by new { DTCS.seqvoodia, DTCS.seqtrecho, DTCS.seqcombinada, DTCS.secao } into grp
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
                                      }
                                        );

                //Soma de todas as secoes com a mesma secao vendida
                foreach (var soma in somaCombSecoes)
                {
                    sig_diariotrechosecao somaCombSecao;
                    // Sums for the same cabin from different combinations are merged. If two
                    // combinations give cabin Y 10 and 5 adults, the entry ends with paxadt 15.
                    if (CombAtual.Contains(soma.secao))
                    {
                        somaCombSecao = (sig_diariotrechosecao)CombAtual[soma.secao];
                        somaCombSecao.paxadt += soma.somaPaxAdt;
                        somaCombSecao.paxchd += soma.somaPaxChd;
                        somaCombSecao.paxinf += soma.somaPaxInf;
                        somaCombSecao.paxpad += soma.somaPaxPad;
                        somaCombSecao.paxdhc += soma.somaPaxDhc;
                        somaCombSecao.paxcs += soma.somaPaxCs;
                        somaCombSecao.paxcsres += soma.somaPaxCsRes;
                    }
                    else
                    {
                        // This object is never inserted. The write loop below copies its values
                        // into a tracked row.
                        somaCombSecao = new sig_diariotrechosecao
                                            {
                                                seqvoodia = seqVooDia,
                                                seqtrecho = seqTrecho,
                                                secao = soma.secao,
                                                paxadt = soma.somaPaxAdt,
                                                paxchd = soma.somaPaxChd,
                                                paxinf = soma.somaPaxInf,
                                                paxpad = soma.somaPaxPad,
                                                paxdhc = soma.somaPaxDhc,
                                                paxcs = soma.somaPaxCs,
                                                paxcsres = soma.somaPaxCsRes
                                            };
                        CombAtual.Add(soma.secao, somaCombSecao);
                    }
                }
            }

            // Only cabins found in some combination are written. Existing rows for other cabins on
            // this leg are reset to zero below.
            foreach (DictionaryEntry combSecao in CombAtual)
            {
                var somaCombSecao = (sig_diariotrechosecao)combSecao.Value;
                // SingleOrDefault throws if more than one row exists for the same flight, leg and
                // cabin, so at most one is expected.
                var r = dcObvarix.sig_diariotrechosecaos.SingleOrDefault(o => o.seqvoodia == seqVooDia
                                                                            && o.seqtrecho == seqTrecho
                                                                            && o.secao == somaCombSecao.secao);
                if (r != null)
                {
                    r.paxadt = somaCombSecao.paxadt;
                    r.paxchd = somaCombSecao.paxchd;
                    r.paxinf = somaCombSecao.paxinf;
                    r.paxpad = somaCombSecao.paxpad;
                    r.paxdhc = somaCombSecao.paxdhc;
                    r.paxcs = somaCombSecao.paxcs;
                    r.paxcsres = somaCombSecao.paxcsres;
                    // KeepCurrentValues reloads the stored values as originals but keeps the
                    // totals just assigned. The submit then checks concurrency against current
                    // database state, not against whatever the context loaded earlier.
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, r);
                    dcObvarix.SubmitChanges();
                }
                else
                {
                    // No row yet for this cabin on the leg, so a new one is queued and saved right
                    // away.
                    r = new sig_diariotrechosecao();
                    r.seqvoodia = seqVooDia;
                    r.seqtrecho = seqTrecho;
                    r.secao = somaCombSecao.secao;
                    r.paxadt = somaCombSecao.paxadt;
                    r.paxchd = somaCombSecao.paxchd;
                    r.paxinf = somaCombSecao.paxinf;
                    r.paxpad = somaCombSecao.paxpad;
                    r.paxdhc = somaCombSecao.paxdhc;
                    r.paxcs = somaCombSecao.paxcs;
                    r.paxcsres = somaCombSecao.paxcsres;
                    dcObvarix.sig_diariotrechosecaos.InsertOnSubmit(r);
                    dcObvarix.SubmitChanges();
                }
            }

            // The first ToList runs the query, so the Hashtable check is applied in memory. The
            // second ToList fixes the set that is zeroed.
            var secoesSemComb = dcObvarix.sig_diariotrechosecaos
                                         .Where(o => o.seqvoodia == seqVooDia && o.seqtrecho == seqTrecho)
                                         .ToList()
                                         .Where(o => !CombAtual.Contains(o.secao))
                                         .ToList();
            foreach (var r in secoesSemComb)
            {
                r.paxadt = 0;
                r.paxchd = 0;
                r.paxinf = 0;
                r.paxpad = 0;
                r.paxdhc = 0;
                r.paxcs = 0;
                r.paxcsres = 0;
            }
            // Skips the round trip when every cabin row of the leg was covered by a combination.
            if (secoesSemComb.Count > 0)
                dcObvarix.SubmitChanges();

            #endregion
        }
    }
}
