/*
 * Recomputes the per-section transit passenger totals for one daily flight, leg and combination.
 * It sums the transit rows by section, zeroes the transit columns of the existing section rows,
 * and then writes each sum into the matching section row. A section that has no row yet gets a new
 * one. Every step goes through the shared dcObvarix context, and each change is submitted on the
 * spot.
 */
using System;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Data.Linq;
using System.Data.SqlClient;
using OBVARIX.Common; 

namespace OBVARIX.DAL
{
    public partial class TransitoDAL : IDisposable
    {
        private void AtualizarSigDiarioTrechoCombSecao(sig_diariotrechocombtran transito)
        {
            // The three keys are converted once here and reused in every query below.
            var agg = new
            {
                seqVooDia = Convert.ToInt32(transito.seqvoodia),
                seqTrecho = Convert.ToInt32(transito.seqtrecho),
                seqCombinada = Convert.ToInt32(transito.seqcombinada)
            };

            // Yields one entry per section with the summed counts. For example, two transit rows
            // in one section with paxadt 3 and 2 give somaPaxAdt 5. The query is materialized
            // before any row is changed.
            var qry = (from DTCTS in dcObvarix.sig_diariotrechocombtransecaos
                      where DTCTS.seqvoodia == agg.seqVooDia &&
                      DTCTS.seqtrecho == agg.seqTrecho &&
                      DTCTS.seqcombinada == agg.seqCombinada
                      group DTCTS by new
                      {
                          secao = DTCTS.secao
                      } into grp
                      select new
                      {
                          secao = grp.Key.secao,
                          somaPaxAdt = grp.Sum(o => o.paxadt),
                          somaPaxChd = grp.Sum(o => o.paxchd),
                          somaPaxInf = grp.Sum(o => o.paxinf),
                          somaPaxPad = grp.Sum(o => o.paxpad)
                      }).ToList();

            //Zera os valores na sig_diariotrechocombsecao
            foreach (var item in (from DTCS in dcObvarix.sig_diariotrechocombsecaos
                                 where DTCS.seqvoodia == agg.seqVooDia &&
                                 DTCS.seqtrecho == agg.seqTrecho &&
                                 DTCS.seqcombinada == agg.seqCombinada
                                 select DTCS).ToList())
            {
                // Zeroing first means a section that no longer has transit rows ends at zero
                // instead of keeping its old totals. Sections found in qry are overwritten below.
                item.paxadttran = 0;
                item.paxchdtran = 0;
                item.paxinftran = 0;
                item.paxpadtran = 0;

                // KeepCurrentValues reloads the database state but keeps the zeroed values, so the
                // submit that follows compares against the current row.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, item);
                dcObvarix.SubmitChanges();
            }

            foreach (var somaTranSecao in qry)
            {

                // SingleOrDefault throws if more than one section row shares these four keys.
                var diarioSecao = dcObvarix.sig_diariotrechocombsecaos
                    .SingleOrDefault(r => r.seqvoodia == agg.seqVooDia && r.seqtrecho == agg.seqTrecho
                    && r.seqcombinada == agg.seqCombinada && r.secao == somaTranSecao.secao);

                // if found it then update else insert new
                if (diarioSecao != null)
                {
                    diarioSecao.paxadttran = somaTranSecao.somaPaxAdt;
                    diarioSecao.paxchdtran = somaTranSecao.somaPaxChd;
                    diarioSecao.paxinftran = somaTranSecao.somaPaxInf;
                    diarioSecao.paxpadtran = somaTranSecao.somaPaxPad;

                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, diarioSecao);
                    dcObvarix.SubmitChanges();
                }

                else
                {
                    // The new row only gets the keys and the transit columns set; every other
                    // column keeps the entity's defaults.
                    var diarioTrechoCombSecao = new sig_diariotrechocombsecao();

                    // The agg values are already int, so these conversions return them unchanged.
                    diarioTrechoCombSecao.seqvoodia = Convert.ToInt32(agg.seqVooDia);
                    diarioTrechoCombSecao.seqtrecho = Convert.ToInt32(agg.seqTrecho);
                    diarioTrechoCombSecao.seqcombinada = Convert.ToInt32(agg.seqCombinada);
                    diarioTrechoCombSecao.secao = somaTranSecao.secao;
                    diarioTrechoCombSecao.paxadttran = somaTranSecao.somaPaxAdt;
                    diarioTrechoCombSecao.paxchdtran = somaTranSecao.somaPaxChd;
                    diarioTrechoCombSecao.paxinftran = somaTranSecao.somaPaxInf;
                    diarioTrechoCombSecao.paxpadtran = somaTranSecao.somaPaxPad;

                    dcObvarix.sig_diariotrechocombsecaos.InsertOnSubmit(diarioTrechoCombSecao);
                    dcObvarix.SubmitChanges();
                }
            }
        }

    }
}
