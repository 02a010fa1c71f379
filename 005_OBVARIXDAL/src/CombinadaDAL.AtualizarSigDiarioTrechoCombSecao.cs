/*
 * Recomputes the per-section "tran" passenger totals for one sig_diariotrechocomb, identified by
 * seqvoodia, seqtrecho and seqcombinada. It sums the sig_diariotrechocombtransecao rows by secao,
 * resets the tran fields of every existing sig_diariotrechocombsecao row under that key to zero,
 * then writes each secao's sums into its matching row. Where no section row matches a secao, it
 * inserts a new one.
 */
namespace OBVARIX.DAL
{
    using OBVARIX.DataLinqLayer;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Data.Common;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    public partial class CombinadaDAL : IDisposable
    {
        private void AtualizarSigDiarioTrechoCombSecao(sig_diariotrechocomb combinada)
        {
            // The key values are converted once and reused as filters in all three queries below.
            int seqVooDia = Convert.ToInt32(combinada.seqvoodia);
            int seqTrecho = Convert.ToInt32(combinada.seqtrecho);
            int seqCombinada = Convert.ToInt32(combinada.seqcombinada);
            // For example, two rows with secao "Y" and paxadt 3 and 2 give somaPaxAdt 5 for "Y".
            // ToList runs the query before any section row is changed.
            var somaTran = (from DTCTS in dcObvarix.sig_diariotrechocombtransecaos
                            where ((DTCTS.seqvoodia == seqVooDia) && (DTCTS.seqtrecho == seqTrecho)) && (DTCTS.seqcombinada == seqCombinada)
                            group DTCTS by new { Secao = DTCTS.secao } into grp
                            select new {
                                secao = grp.Key.Secao,
                                somaPaxAdt = grp.Sum<sig_diariotrechocombtransecao>(o => o.paxadt),
                                somaPaxChd = grp.Sum<sig_diariotrechocombtransecao>(o => o.paxchd),
                                somaPaxInf = grp.Sum<sig_diariotrechocombtransecao>(o => o.paxinf),
                                somaPaxPad = grp.Sum<sig_diariotrechocombtransecao>(o => o.paxpad)
                            }).ToList();
            // Zeroing first means a secao that has no rows in sig_diariotrechocombtransecaos ends
            // at zero instead of keeping an earlier sum.
            foreach (sig_diariotrechocombsecao secao in (from DTCS in dcObvarix.sig_diariotrechocombsecaos
                                                         where ((DTCS.seqvoodia == seqVooDia) && (DTCS.seqtrecho == seqTrecho)) && (DTCS.seqcombinada == seqCombinada)
                                                         select DTCS).ToList<sig_diariotrechocombsecao>())
            {
                secao.paxadttran = 0M;
                secao.paxchdtran = 0M;
                secao.paxinftran = 0M;
                secao.paxpadtran = 0M;
                // KeepCurrentValues reloads the row from the database but keeps the values
                // assigned just above. SubmitChanges then writes each row separately.
                this.dcObvarix.Refresh(RefreshMode.KeepCurrentValues, secao);
                this.dcObvarix.SubmitChanges();
            }
            foreach (var somaTranSecao in somaTran)
            {
                // SingleOrDefault returns null when no row matches the key plus secao and throws
                // if more than one matches.
                sig_diariotrechocombsecao secao2 = (from r in dcObvarix.sig_diariotrechocombsecaos
                                                    where ((r.seqvoodia == seqVooDia) && (r.seqtrecho == seqTrecho)) && ((r.seqcombinada == seqCombinada) && (r.secao == somaTranSecao.secao))
                                                    select r).SingleOrDefault<sig_diariotrechocombsecao>();
                if (secao2 != null)
                {
                    secao2.paxadttran = somaTranSecao.somaPaxAdt;
                    secao2.paxchdtran = somaTranSecao.somaPaxChd;
                    secao2.paxinftran = somaTranSecao.somaPaxInf;
                    secao2.paxpadtran = somaTranSecao.somaPaxPad;
                    this.dcObvarix.Refresh(RefreshMode.KeepCurrentValues, secao2);
                    this.dcObvarix.SubmitChanges();
                }
                else
                {
                    // The new row gets only the key, the secao and the four tran sums, so every
                    // other column keeps its default.
                    secao2 = new sig_diariotrechocombsecao {
                        seqvoodia = seqVooDia,
                        seqtrecho = seqTrecho,
                        seqcombinada = seqCombinada,
                        secao = somaTranSecao.secao,
                        paxadttran = somaTranSecao.somaPaxAdt,
                        paxchdtran = somaTranSecao.somaPaxChd,
                        paxinftran = somaTranSecao.somaPaxInf,
                        paxpadtran = somaTranSecao.somaPaxPad
                    };
                    this.dcObvarix.sig_diariotrechocombsecaos.InsertOnSubmit(secao2);
                    this.dcObvarix.SubmitChanges();
                }
            }
        }
    }
}
