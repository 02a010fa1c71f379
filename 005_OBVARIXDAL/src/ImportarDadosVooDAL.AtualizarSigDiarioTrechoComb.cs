/*
 * Recomputes a combined-leg daily record's passenger totals from its per-section rows. The method
 * reads the key from the given record and sums the section counts for that key through the shared
 * data context dcObvarix. It writes the derived totals onto the stored combined row and submits
 * them; when no section rows match, nothing is written.
 */
using System;
using System.Linq;

namespace OBVARIX.DAL {
    public partial class ImportarDadosVooDAL : IDisposable {

        private void AtualizarSigDiarioTrechoComb(DataLinqLayer.sig_diariotrechocomb combinada) {
            // The three key parts are converted to int so the queries below compare them directly
            // with the section and combined-row columns.
            int seqVooDia = Convert.ToInt32(combinada.seqvoodia);
            int seqTrecho = Convert.ToInt32(combinada.seqtrecho);
            int seqCombinada = Convert.ToInt32(combinada.seqcombinada);

            // Filtering on the full key and grouping by that same key yields at most one group, so
            // SingleOrDefault returns one set of sums, or null when no sections exist.
            var somaPaxTotal = (from DTCS in dcObvarix.sig_diariotrechocombsecaos
                                    where DTCS.seqvoodia == seqVooDia &&
                                        DTCS.seqtrecho == seqTrecho &&
                                        DTCS.seqcombinada == seqCombinada
                                    group DTCS by new { DTCS.seqvoodia, DTCS.seqtrecho ,DTCS.seqcombinada} into grp
                                    select new
                                    {
                                        somaPaxAdt = grp.Sum(o => o.paxadt),
                                        somaPaxChd = grp.Sum(o => o.paxchd),
                                        somaPaxInf = grp.Sum(o => o.paxinf),

                                        somaPaxAdtTrc = grp.Sum(o => o.paxadttrc),
                                        somaPaxChdTrc = grp.Sum(o => o.paxchdtrc),
                                        somaPaxInfTrc = grp.Sum(o => o.paxinftrc),

                                        somaPaxPad = grp.Sum(o => o.paxpad),
                                        somaPaxDhc = grp.Sum(o => o.paxdhc),
                                        somaPaxCs = grp.Sum(o => o.paxcs),
                                        somaPaxCsRes = grp.Sum(o => o.paxcsres)
                                    }).SingleOrDefault();

            if (somaPaxTotal != null)
            {
                var rs = dcObvarix.sig_diariotrechocombs.SingleOrDefault(r => r.seqvoodia == seqVooDia &&
                                    r.seqtrecho == seqTrecho &&
                                    r.seqcombinada == seqCombinada);

                // Paid passengers are adults plus children, counting both the direct and the
                // transfer columns; for example, 10 + 2 + 3 + 1 gives 16.
                rs.paxpago = somaPaxTotal.somaPaxAdt + somaPaxTotal.somaPaxChd + somaPaxTotal.somaPaxAdtTrc + somaPaxTotal.somaPaxChdTrc;

                rs.paxeconomica = rs.paxpago.Value;
                rs.paxtrc = somaPaxTotal.somaPaxAdtTrc + somaPaxTotal.somaPaxChdTrc;
                // The child and infant totals include their transfer counts, and the transfer-only
                // parts are also kept in their own columns.
                rs.paxchd = somaPaxTotal.somaPaxChd + somaPaxTotal.somaPaxChdTrc;
                rs.paxchdtrc = somaPaxTotal.somaPaxChdTrc;
                rs.paxinf = somaPaxTotal.somaPaxInf + somaPaxTotal.somaPaxInfTrc;
                rs.paxinftrc = somaPaxTotal.somaPaxInfTrc;
                rs.paxpad = somaPaxTotal.somaPaxPad;
                rs.paxgratis = somaPaxTotal.somaPaxPad;
                rs.paxdhc = somaPaxTotal.somaPaxDhc;
                rs.paxcs = somaPaxTotal.somaPaxCs;
                rs.paxcsres = somaPaxTotal.somaPaxCsRes;

                // KeepCurrentValues reloads the row from the database but keeps the values set
                // above, so SubmitChanges writes them.
                dcObvarix.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, rs);
                dcObvarix.SubmitChanges();
            }
        }
    }
}
