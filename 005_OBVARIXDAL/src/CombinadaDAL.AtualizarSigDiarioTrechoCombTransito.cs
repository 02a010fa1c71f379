/*
 * Recalculates the transit totals for one flight-day/leg/combination key and writes them into the
 * matching sig_diariotrechocombs row. The private method reads the key from the given
 * sig_diariotrechocombtran record, sums every sig_diariotrechocombtran row with that key, and
 * loads the target row, all through the shared dcObvarix data context. Depending on whether source
 * rows and a target row exist, it updates the target's *tran columns, inserts a new target row, or
 * resets those columns to zero. Each branch that writes calls SubmitChanges itself, so any other
 * changes pending on dcObvarix are saved at the same time.
 */
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Linq;

namespace OBVARIX.DAL {
    public partial class CombinadaDAL : IDisposable {
        /// <summary>
        /// Atualiza o Sig_DiarioTrechoComb com os somas do Sig_DiarioTrechoCombTran por ID de Combinada/Trecho
        /// </summary>
        /// <param name="transito">Objeto contendo os dados de Transito da Combinada</param>
        private void AtualizarSigDiarioTrechoComb(sig_diariotrechocombtran transito) {

            // Converts the three keys to int once so that both queries compare against the same
            // values. Convert.ToInt32 throws if a key lies outside the Int32 range.
            var D = new {
                seqVooDia = Convert.ToInt32(transito.seqvoodia),
                seqTrecho = Convert.ToInt32(transito.seqtrecho),
                seqCombinada = Convert.ToInt32(transito.seqcombinada),
            };

            // The query filters on the same three columns it groups by, so it yields at most one
            // group. When no row matches, there is no group and SingleOrDefault returns null. That
            // null is what the later if (Somas != null) test relies on.
            var Somas = (from DTTCombtran in this.dcObvarix.sig_diariotrechocombtrans
                         where
                         DTTCombtran.seqvoodia == D.seqVooDia
                         &&
                         DTTCombtran.seqtrecho == D.seqTrecho
                         &&
                         DTTCombtran.seqcombinada == D.seqCombinada
                         group DTTCombtran by new {
                             // Grouping on the already-filtered key exists only to allow the
                             // aggregate Sum calls. It does not split the rows any further.
                             DTTCombtran.seqvoodia,
                             DTTCombtran.seqtrecho,
                             DTTCombtran.seqcombinada
                         } into grp
                         select new {
                             // Only the columns written with ?? 0 are coalesced before summing, so
                             // null values in them count as zero. For example, paxchd values of 2,
                             // null and 3 give somaPaxChd = 5. The other columns are summed as
                             // they are.
                             somaPaxPrimeira       = grp.Sum(o => o.paxprimeira),
                             somaPaxEconomica      = grp.Sum(o => o.paxeconomica),
                             somaPaxEspecial       = grp.Sum(o => o.paxespecial),
                             somaPaxTurismo        = grp.Sum(o => o.paxturismo),
                             somaPaxGratis         = grp.Sum(o => o.paxgratis),
                             somaBagLivrePeso      = grp.Sum(o => o.baglivre),
                             somaBagExcessoPeso    = grp.Sum(o => o.bagexcesso),
                             somaCargaPagaPeso     = grp.Sum(o => o.cargapaga),
                             somaCargaGratisPeso   = grp.Sum(o => o.cargagratis),
                             somaBagLivreVol       = grp.Sum(o => o.baglivrevol ?? 0),
                             somaBagExcessoVol     = grp.Sum(o => o.bagexcessovol ?? 0),
                             somaCargaPagaVol      = grp.Sum(o => o.cargapagavol ?? 0),
                             somaCargaGratisVol    = grp.Sum(o => o.cargagratisvol ?? 0),
                             somaCorreioAo         = grp.Sum(o => o.correioao),
                             somaCorreioLc         = grp.Sum(o => o.correiolc),
                             somaPaxChd            = grp.Sum(o => o.paxchd ?? 0),
                             somaPaxInf            = grp.Sum(o => o.paxinf ?? 0),
                             somaPorao1            = grp.Sum(o => o.porao1 ?? 0),
                             somaPorao2            = grp.Sum(o => o.porao2 ?? 0),
                             somaPorao3            = grp.Sum(o => o.porao3 ?? 0),
                             somaPorao4            = grp.Sum(o => o.porao4 ?? 0),
                             somaPorao5            = grp.Sum(o => o.porao5 ?? 0),
                             somaPorao6            = grp.Sum(o => o.porao6 ?? 0),
                         }).SingleOrDefault();

            // Loads the summary row for the same key. SingleOrDefault returns null when there is
            // none and throws if more than one row shares the key.
            var tbldtpseqcomb = (from r in this.dcObvarix.sig_diariotrechocombs where r.seqvoodia == D.seqVooDia && r.seqtrecho == D.seqTrecho && r.seqcombinada == D.seqCombinada select r).SingleOrDefault();

            // A non-null Somas means at least one transit row exists for this key. The target is
            // then either updated or created.
            if (Somas != null) {
                // Both the group and the target row exist, so every *tran column is overwritten
                // with the new totals rather than added to them. Calling this again with unchanged
                // source rows therefore gives the same result.
                if (tbldtpseqcomb != null) {
                    tbldtpseqcomb.paxprimeiratran      = Somas.somaPaxPrimeira;
                    tbldtpseqcomb.paxeconomicatran     = Somas.somaPaxEconomica;
                    tbldtpseqcomb.paxespecialtran      = Somas.somaPaxEspecial;
                    tbldtpseqcomb.paxturismotran       = Somas.somaPaxTurismo;
                    tbldtpseqcomb.paxgratistran        = Somas.somaPaxGratis;
                    tbldtpseqcomb.paxchdtran           = Somas.somaPaxChd;
                    tbldtpseqcomb.paxinftran           = Somas.somaPaxInf;
                    tbldtpseqcomb.baglivretran         = Somas.somaBagLivrePeso;
                    tbldtpseqcomb.bagexcessotran       = Somas.somaBagExcessoPeso;
                    tbldtpseqcomb.cargapagatran        = Somas.somaCargaPagaPeso;
                    tbldtpseqcomb.cargagratistran      = Somas.somaCargaGratisPeso;
                    tbldtpseqcomb.baglivretranvol      = Somas.somaBagLivreVol;
                    tbldtpseqcomb.bagexcessotranvol    = Somas.somaBagExcessoVol;
                    tbldtpseqcomb.cargapagatranvol     = Somas.somaCargaPagaVol;
                    tbldtpseqcomb.cargagratistranvol   = Somas.somaCargaGratisVol;
                    tbldtpseqcomb.correioaotran        = Somas.somaCorreioAo;
                    tbldtpseqcomb.correiolctran        = Somas.somaCorreioLc;
                    tbldtpseqcomb.porao1tran           = Somas.somaPorao1;
                    tbldtpseqcomb.porao2tran           = Somas.somaPorao2;
                    tbldtpseqcomb.porao3tran           = Somas.somaPorao3;
                    tbldtpseqcomb.porao4tran           = Somas.somaPorao4;
                    tbldtpseqcomb.porao5tran           = Somas.somaPorao5;
                    tbldtpseqcomb.porao6tran           = Somas.somaPorao6;

                    this.dcObvarix.Refresh(RefreshMode.KeepCurrentValues, tbldtpseqcomb);
                    this.dcObvarix.SubmitChanges();
                } else {
                    // No target row exists yet, so a new one is built. The int keys are converted
                    // back to decimal for the target's key columns.
                    tbldtpseqcomb = new sig_diariotrechocomb();

                    tbldtpseqcomb.seqvoodia             = Convert.ToDecimal(D.seqVooDia);
                    tbldtpseqcomb.seqtrecho             = Convert.ToDecimal(D.seqTrecho);
                    tbldtpseqcomb.seqcombinada          = Convert.ToDecimal(D.seqCombinada);
                    tbldtpseqcomb.paxprimeiratran       = Somas.somaPaxPrimeira;
                    tbldtpseqcomb.paxeconomicatran      = Somas.somaPaxEconomica;
                    tbldtpseqcomb.paxespecialtran       = Somas.somaPaxEspecial;
                    tbldtpseqcomb.paxturismotran        = Somas.somaPaxTurismo;
                    tbldtpseqcomb.paxgratistran         = Somas.somaPaxGratis;
                    tbldtpseqcomb.paxchdtran            = Somas.somaPaxChd;
                    tbldtpseqcomb.paxinftran            = Somas.somaPaxInf;
                    tbldtpseqcomb.baglivretran          = Somas.somaBagLivrePeso;
                    tbldtpseqcomb.bagexcessotran        = Somas.somaBagExcessoPeso;
                    tbldtpseqcomb.cargapagatran         = Somas.somaCargaPagaPeso;
                    tbldtpseqcomb.cargagratistran       = Somas.somaCargaGratisPeso;
                    tbldtpseqcomb.baglivretranvol       = Somas.somaBagLivreVol;
                    tbldtpseqcomb.bagexcessotranvol     = Somas.somaBagExcessoVol;
                    tbldtpseqcomb.cargapagatranvol      = Somas.somaCargaPagaVol;
                    tbldtpseqcomb.cargagratistranvol    = Somas.somaCargaGratisVol;
                    tbldtpseqcomb.correioaotran         = Somas.somaCorreioAo;
                    tbldtpseqcomb.correiolctran         = Somas.somaCorreioLc;
                    tbldtpseqcomb.porao1tran            = Somas.somaPorao1;
                    tbldtpseqcomb.porao2tran            = Somas.somaPorao2;
                    tbldtpseqcomb.porao3tran            = Somas.somaPorao3;
                    tbldtpseqcomb.porao4tran            = Somas.somaPorao4;
                    tbldtpseqcomb.porao5tran            = Somas.somaPorao5;
                    tbldtpseqcomb.porao6tran            = Somas.somaPorao6;

                    // InsertOnSubmit only queues the row. The INSERT is sent by the following
                    // SubmitChanges.
                    this.dcObvarix.sig_diariotrechocombs.InsertOnSubmit(tbldtpseqcomb);
                    this.dcObvarix.SubmitChanges();
                }
            } else {
                // There are no transit rows for this key. An existing target row has its *tran
                // columns reset to zero so that stale totals do not remain. If the target row is
                // also missing, nothing is written.
                if (tbldtpseqcomb != null) {
                    tbldtpseqcomb.paxprimeiratran      = 0;
                    tbldtpseqcomb.paxeconomicatran     = 0;
                    tbldtpseqcomb.paxespecialtran      = 0;
                    tbldtpseqcomb.paxturismotran       = 0;
                    tbldtpseqcomb.paxgratistran        = 0;
                    tbldtpseqcomb.paxchdtran           = 0;
                    tbldtpseqcomb.paxinftran           = 0;
                    tbldtpseqcomb.baglivretran         = 0;
                    tbldtpseqcomb.bagexcessotran       = 0;
                    tbldtpseqcomb.cargapagatran        = 0;
                    tbldtpseqcomb.cargagratistran      = 0;
                    tbldtpseqcomb.baglivretranvol      = 0;
                    tbldtpseqcomb.bagexcessotranvol    = 0;
                    tbldtpseqcomb.cargapagatranvol     = 0;
                    tbldtpseqcomb.cargagratistranvol   = 0;
                    tbldtpseqcomb.correioaotran        = 0;
                    tbldtpseqcomb.correiolctran        = 0;
                    tbldtpseqcomb.porao1tran           = 0;
                    tbldtpseqcomb.porao2tran           = 0;
                    tbldtpseqcomb.porao3tran           = 0;
                    tbldtpseqcomb.porao4tran           = 0;
                    tbldtpseqcomb.porao5tran           = 0;
                    tbldtpseqcomb.porao6tran           = 0;

                    // Uses the same refresh-then-submit order as the update branch, so the zeroed
                    // values are saved against the current database state.
                    this.dcObvarix.Refresh(RefreshMode.KeepCurrentValues, tbldtpseqcomb);
                    this.dcObvarix.SubmitChanges();
                }
            }
        }
    }
}
