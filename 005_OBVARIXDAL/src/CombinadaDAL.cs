/*
 * Rolls passenger counts up from the section rows of one flight-day leg combination into its
 * single leg combination row, then saves the result. The private method reads three key values
 * from the given entity and sums every passenger column of the matching section rows in one
 * grouped query. It then overwrites the parent row's counts and submits them through the shared
 * data context.
 */
namespace OBVARIX.DAL {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Linq.Expressions;
    using OBVARIX.DataLinqLayer;
    using OBVARIX.DTO;

    public partial class CombinadaDAL : IDisposable {
        /// <summary>
        /// Only the three key fields of the argument are read.
        /// </summary>
        private void AtualizarSigDiarioTrechoComb(sig_diariotrechocomb combinada) {
            // Find the PAX for trecho in parent combinada
            var seqVooDia = Convert.ToInt32(combinada.seqvoodia); // escopo
            var seqTrecho = Convert.ToInt32(combinada.seqtrecho); // escopo
            var seqCombinada = Convert.ToInt32(combinada.seqcombinada); // escopo
            // Every row passes the same three-key filter, so grouping yields at most one group;
            // with no section rows the result is null and nothing is updated.
            var paxTrecho = (
                from DTCS in dcObvarix.sig_diariotrechocombsecaos
                where DTCS.seqvoodia == seqVooDia
                && DTCS.seqtrecho == seqTrecho
                && DTCS.seqcombinada == seqCombinada
                group DTCS by new { SVD = DTCS.seqvoodia, ST = DTCS.seqtrecho, SC = DTCS.seqcombinada } into grp
                select new {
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
                }
                ).SingleOrDefault();

            if (paxTrecho != null) {
                var r = (from r1 in dcObvarix.sig_diariotrechocombs
                         where r1.seqvoodia == seqVooDia
                            && r1.seqtrecho == seqTrecho
                            && r1.seqcombinada == seqCombinada
                         select r1).SingleOrDefault();
                // Paid passengers are adults plus children, both plain and trc; e.g. adt 10, chd
                // 2, adttrc 3, chdtrc 1 gives paxpago 16, paxtrc 4 and paxchd 3.
                r.paxpago = paxTrecho.somaPaxAdt + paxTrecho.somaPaxChd + paxTrecho.somaPaxAdtTrc + paxTrecho.somaPaxChdTrc;
                r.paxeconomica = r.paxpago.Value;
                r.paxtrc = paxTrecho.somaPaxAdtTrc + paxTrecho.somaPaxChdTrc;
                r.paxchd = paxTrecho.somaPaxChd + paxTrecho.somaPaxChdTrc;
                r.paxchdtrc = paxTrecho.somaPaxChdTrc;
                r.paxinf = paxTrecho.somaPaxInf + paxTrecho.somaPaxInfTrc;
                r.paxinftrc = paxTrecho.somaPaxInfTrc;
                r.paxpad = paxTrecho.somaPaxPad;
                r.paxgratis = paxTrecho.somaPaxPad;
                r.paxdhc = paxTrecho.somaPaxDhc;
                r.paxcs = paxTrecho.somaPaxCs;
                r.paxcsres = paxTrecho.somaPaxCsRes;
                // Refreshing with KeepCurrentValues reloads the stored row but keeps these new
                // assignments, so the submit compares against current database values.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, r);
                dcObvarix.SubmitChanges();
            }
        }
    }
}
