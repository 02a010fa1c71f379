/*
 * Recomputes the in-transit passenger counts, per cabin section, for one combination of a daily
 * flight leg. It sums the transit rows that share the combination's flight-day, leg and
 * combination keys, grouped by section. It then zeroes the transit fields on every existing
 * section row for those keys. After that, it writes each section's sums into the matching row, or
 * inserts a new row when none exists. Every change is submitted at once through the shared data
 * context, which Dispose releases.
 */
using System;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System.Data.SqlClient;

namespace OBVARIX.DAL
{
    public partial class ImportarDadosVooDAL : IDisposable
    {
        /// <summary>
        /// The three keys of the given combination row select both the transit rows that are summed
        /// and the section rows that are updated.
        /// </summary>
        private void AtualizarSigDiarioTrechoCombSecao(sig_diariotrechocomb combinada)
        {
            int seqVooDia = Convert.ToInt32(combinada.seqvoodia);
            int seqTrecho = Convert.ToInt32(combinada.seqtrecho);
            int seqCombinada = Convert.ToInt32(combinada.seqcombinada);

            // Each section gives one entry with four sums, one per passenger category. For
            // example, two transit rows for one section with paxadt 3 and 2 give somaPaxAdt 5 for
            // that section.
            var somaPaxSecaoCombinada = dcObvarix.sig_diariotrechocombtransecaos
                                                    .Where(DTCTS => DTCTS.seqvoodia == seqVooDia
                                                                    && DTCTS.seqtrecho == seqTrecho
                                                                    && DTCTS.seqcombinada == seqCombinada)
                                                    .GroupBy(DTCTS => new { DTCTS.secao })
                                                    .Select(grp => new
                                                                   {
                                                                       grp.Key.secao,
                                                                       somaPaxAdt = grp.Sum(o => o.paxadt), 
                                                                       somaPaxChd = grp.Sum(o => o.paxchd),
                                                                       somaPaxInf = grp.Sum(o => o.paxinf), 
                                                                       somaPaxPad = grp.Sum(o => o.paxpad)
                                                                   }).ToList();

            #region Atualizando Campo com Paxs em Transito
            // Zeroing every existing section row first means a section with no remaining transit
            // rows ends at zero instead of keeping a stale total.
            var sigDiarioCombinadaSecao = dcObvarix.sig_diariotrechocombsecaos.Where(DTCS => DTCS.seqvoodia == seqVooDia && 
                                                                                                   DTCS.seqtrecho == seqTrecho && 
                                                                                                   DTCS.seqcombinada == seqCombinada)
                                                                .ToList();

            foreach(var transitoSecao in sigDiarioCombinadaSecao)
            {
                transitoSecao.paxadttran = 0;
                transitoSecao.paxchdtran = 0;
                transitoSecao.paxinftran = 0;
                transitoSecao.paxpadtran = 0;

                // KeepCurrentValues reloads the row from the database while keeping the values
                // just set, so the submit writes the zeroed counts.
                dcObvarix.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, transitoSecao);
                dcObvarix.SubmitChanges();
            }
            #endregion

            foreach (var somaTranSecao in somaPaxSecaoCombinada)
            {
                // SingleOrDefault throws if more than one section row matches these keys and
                // section, so each section must be unique per combination.
                var combinadaSecao =  dcObvarix.sig_diariotrechocombsecaos.SingleOrDefault(r => r.seqvoodia == seqVooDia
                                            && r.seqtrecho == seqTrecho
                                            && r.seqcombinada == seqCombinada
                                            && r.secao == somaTranSecao.secao);

                if (combinadaSecao != null)
                {
                    combinadaSecao.paxadttran = somaTranSecao.somaPaxAdt;
                    combinadaSecao.paxchdtran = somaTranSecao.somaPaxChd;
                    combinadaSecao.paxinftran = somaTranSecao.somaPaxInf;
                    combinadaSecao.paxpadtran = somaTranSecao.somaPaxPad;

                    dcObvarix.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, combinadaSecao);
                    dcObvarix.SubmitChanges();
                }
                else
                {
                    // The new row gets only the keys and the transit counts; its other fields keep
                    // their defaults.
                    combinadaSecao = new sig_diariotrechocombsecao();
                    combinadaSecao.seqvoodia        = seqVooDia;
                    combinadaSecao.seqtrecho        = seqTrecho;
                    combinadaSecao.seqcombinada     = seqCombinada;
                    combinadaSecao.secao            = somaTranSecao.secao;
                    combinadaSecao.paxadttran       = somaTranSecao.somaPaxAdt;
                    combinadaSecao.paxchdtran       = somaTranSecao.somaPaxChd;
                    combinadaSecao.paxinftran       = somaTranSecao.somaPaxInf;
                    combinadaSecao.paxpadtran       = somaTranSecao.somaPaxPad;
                    dcObvarix.sig_diariotrechocombsecaos.InsertOnSubmit(combinadaSecao);
                    dcObvarix.SubmitChanges();
                }
            }
        }


        public void Dispose()
        {
            // Releases the data context used by every query and submit in this class.
            dcObvarix.Dispose();
        }
    }
}
