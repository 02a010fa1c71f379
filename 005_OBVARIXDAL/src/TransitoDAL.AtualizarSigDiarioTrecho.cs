/*
 * Recomputes the totals stored on one sig_diariotrechos row from the sig_diariotrechocombs rows
 * that count toward it, then saves them through the shared dcObvarix context. The method reads
 * both tables first, then overwrites, inserts or zeroes the target row, so the saved totals always
 * mirror the query result at the moment it ran. Each branch that changes data calls SubmitChanges
 * itself, and any other pending changes in dcObvarix are submitted along with it.
 */
using System;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.Common;
using System.Data.Linq;

namespace OBVARIX.DAL
{
    public partial class TransitoDAL : IDisposable
    {

        /// <summary>
        /// The row to update is identified by the seqvoodia and seqtrecho of the passed record.
        /// Other fields of transito are not read.
        /// </summary>
        private void AtualizarSigDiarioTrecho(sig_diariotrechocombtran transito)
        {
            // Both keys are converted to int once so the queries below compare against plain ints.
            // Convert.ToInt32 yields 0 for a null value and throws on text that is not a valid
            // integer.
            var obj = new
            {
                seqVooDia = Convert.ToInt32(transito.seqvoodia),
                seqTrecho = Convert.ToInt32(transito.seqtrecho)
            };

            // A sig_diariotrechocombs row is counted for target seqtrecho t when its own seqtrecho
            // s is at most t, and the first sig_diariotrechos row from s onward with the same
            // seqaeropdest has a seqtrecho of at least t. Take rows 1 (dest B), 2 (dest C), 3
            // (dest D) and a combination row with s = 1 and dest C. The smallest matching
            // seqtrecho is 2. For t = 2 the row is counted because 1 <= 2 and 2 >= 2. For t = 3 it
            // is not, because 2 < 3. Grouping only by seqvoodia, which the filter already fixes,
            // gives at most one group. SingleOrDefault therefore returns null when no row
            // qualifies.
            var q = (from DTC in dcObvarix.sig_diariotrechocombs
                     where DTC.seqvoodia == obj.seqVooDia
                               && DTC.seqtrecho <= obj.seqTrecho
                               && (from DT in dcObvarix.sig_diariotrechos
                                   where DT.seqvoodia == DTC.seqvoodia
                                         && DT.seqaeropdest == DTC.seqaeropdest
                                         && DT.seqtrecho >= DTC.seqtrecho
                                   select DT.seqtrecho).Min() >= obj.seqTrecho
                     group DTC by new { SVD = DTC.seqvoodia } into grp
                     select new
                     {
                         // Nullable columns are coalesced to 0 before adding, so a missing value
                         // adds nothing instead of nulling the whole sum. The pax, bag, carga and
                         // correio weight columns are added without coalescing.
                         somaPaxEconomica = grp.Sum(o => o.paxeconomica + (o.paxeconomicatran ?? 0)),
                         somaPaxPad = grp.Sum(o => o.paxgratis + (o.paxgratistran)),
                         somaPaxGratis = grp.Sum(o => o.paxgratis + (o.paxgratistran)),
                         somaPaxDhc = grp.Sum(o => o.paxdhc ?? 0),
                         somaPaxCs = grp.Sum(o => o.paxcs ?? 0),
                         somaPaxCsRes = grp.Sum(o => o.paxcsres ?? 0),
                         somaBagLivrePeso = grp.Sum(o => o.baglivre + (o.baglivretran)),
                         somaBagExcessoPeso = grp.Sum(o => o.bagexcesso + (o.bagexcessotran)),
                         somaCargaPagaPeso = grp.Sum(o => o.cargapaga + (o.cargapagatran)),
                         somaCargaGratisPeso = grp.Sum(o => o.cargagratis + (o.cargagratistran)),
                         somaBagLivreVol = grp.Sum(o => (o.baglivrevol ?? 0) + (o.baglivretranvol ?? 0)),
                         somaBagExcessoVol = grp.Sum(o => (o.bagexcessovol ?? 0) + (o.bagexcessotranvol ?? 0)),
                         somaCargaPagaVol = grp.Sum(o => (o.cargapagavol ?? 0) + (o.cargapagatranvol ?? 0)),
                         somaCargaGratisVol = grp.Sum(o => (o.cargagratisvol ?? 0) + (o.cargagratistranvol ?? 0)),
                         somaCorreioAo = grp.Sum(o => o.correioao + (o.correioaotran)),
                         somaCorreioLc = grp.Sum(o => o.correiolc + (o.correiolctran)),
                         somaPaxChd = grp.Sum(o => (o.paxchd ?? 0) + (o.paxchdtran ?? 0)),
                         somaPaxInf = grp.Sum(o => (o.paxinf ?? 0) + (o.paxinftran ?? 0)),
                         somaPorao1 = grp.Sum(o => (o.porao1 ?? 0) + (o.porao1tran ?? 0)),
                         somaPorao2 = grp.Sum(o => (o.porao2 ?? 0) + (o.porao2tran ?? 0)),
                         somaPorao3 = grp.Sum(o => (o.porao3 ?? 0) + (o.porao3tran ?? 0)),
                         somaPorao4 = grp.Sum(o => (o.porao4 ?? 0) + (o.porao4tran ?? 0)),
                         somaPorao5 = grp.Sum(o => (o.porao5 ?? 0) + (o.porao5tran ?? 0)),
                         somaPorao6 = grp.Sum(o => (o.porao6 ?? 0) + (o.porao6tran ?? 0))
                     }).SingleOrDefault();

            // SingleOrDefault throws if more than one row shares this seqvoodia and seqtrecho
            // pair.
            var diarioTrecho = (from r in dcObvarix.sig_diariotrechos
                                where r.seqvoodia == obj.seqVooDia
                                    && r.seqtrecho == obj.seqTrecho
                                select r).SingleOrDefault();

            // The code has four outcomes. With sums and an existing row, the row is overwritten.
            // With sums and no row, a row is inserted. With no sums and an existing row, the row
            // is zeroed. With neither, nothing is written.
            if (q != null)
            {
                if (diarioTrecho != null)
                {
                    // paxpago and paxeconomica both receive the same somaPaxEconomica total.
                    diarioTrecho.paxpago = q.somaPaxEconomica;
                    diarioTrecho.paxeconomica = q.somaPaxEconomica;
                    diarioTrecho.paxpad = q.somaPaxPad;
                    diarioTrecho.paxgratis = q.somaPaxGratis;
                    diarioTrecho.paxdhc = q.somaPaxDhc;
                    diarioTrecho.paxcs = q.somaPaxCs;
                    diarioTrecho.paxcsres = q.somaPaxCsRes;
                    diarioTrecho.baglivre = q.somaBagLivrePeso;
                    diarioTrecho.bagexcesso = q.somaBagExcessoPeso;
                    diarioTrecho.cargapaga = q.somaCargaPagaPeso;
                    diarioTrecho.cargagratis = q.somaCargaGratisPeso;
                    diarioTrecho.baglivrevol = q.somaBagLivreVol;
                    diarioTrecho.bagexcessovol = q.somaBagExcessoVol;
                    diarioTrecho.cargapagavol = q.somaCargaPagaVol;
                    diarioTrecho.cargagratisvol = q.somaCargaGratisVol;
                    diarioTrecho.paxchd = q.somaPaxChd;
                    diarioTrecho.paxinf = q.somaPaxInf;
                    diarioTrecho.porao1 = q.somaPorao1;
                    diarioTrecho.porao2 = q.somaPorao2;
                    diarioTrecho.porao3 = q.somaPorao3;
                    diarioTrecho.porao4 = q.somaPorao4;
                    diarioTrecho.porao5 = q.somaPorao5;
                    diarioTrecho.porao6 = q.somaPorao6;


                    // KeepCurrentValues reloads the database state as the entity's original values
                    // while keeping the sums just assigned. The update's concurrency check then
                    // compares against what is in the database now, not against what was read
                    // above.
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, diarioTrecho);
                    dcObvarix.SubmitChanges();
                }
                else
                {
                    // The new row gets only its keys and the totals. Any other column keeps the
                    // default of the generated class.
                    diarioTrecho = new sig_diariotrecho();
                    diarioTrecho.seqvoodia = obj.seqVooDia;
                    diarioTrecho.seqtrecho = obj.seqTrecho;
                    diarioTrecho.paxpago = q.somaPaxEconomica;
                    diarioTrecho.paxeconomica = q.somaPaxEconomica;
                    diarioTrecho.paxpad = q.somaPaxPad;
                    diarioTrecho.paxgratis = q.somaPaxGratis;
                    diarioTrecho.paxdhc = q.somaPaxDhc;
                    diarioTrecho.paxcs = q.somaPaxCs;
                    diarioTrecho.paxcsres = q.somaPaxCsRes;
                    diarioTrecho.baglivre = q.somaBagLivrePeso;
                    diarioTrecho.bagexcesso = q.somaBagExcessoPeso;
                    diarioTrecho.cargapaga = q.somaCargaPagaPeso;
                    diarioTrecho.cargagratis = q.somaCargaGratisPeso;
                    diarioTrecho.baglivrevol = q.somaBagLivreVol;
                    diarioTrecho.bagexcessovol = q.somaBagExcessoVol;
                    diarioTrecho.cargapagavol = q.somaCargaPagaVol;
                    diarioTrecho.cargagratisvol = q.somaCargaGratisVol;
                    diarioTrecho.paxchd = q.somaPaxChd;
                    diarioTrecho.paxinf = q.somaPaxInf;
                    diarioTrecho.porao1 = q.somaPorao1;
                    diarioTrecho.porao2 = q.somaPorao2;
                    diarioTrecho.porao3 = q.somaPorao3;
                    diarioTrecho.porao4 = q.somaPorao4;
                    diarioTrecho.porao5 = q.somaPorao5;
                    diarioTrecho.porao6 = q.somaPorao6;

                    // InsertOnSubmit only queues the row in dcObvarix. Nothing reaches the
                    // database until the SubmitChanges call that follows.
                    dcObvarix.sig_diariotrechos.InsertOnSubmit(diarioTrecho);

                    dcObvarix.SubmitChanges();
                }
            }
            else if (diarioTrecho != null)
            {
                // No combination row covers this seqtrecho any more, so every total is reset to 0
                // rather than left holding stale sums. The row itself is kept.
                diarioTrecho.paxpago = 0;
                diarioTrecho.paxeconomica = 0;
                diarioTrecho.paxpad = 0;
                diarioTrecho.paxgratis = 0;
                diarioTrecho.paxdhc = 0;
                diarioTrecho.paxcs = 0;
                diarioTrecho.paxcsres = 0;
                diarioTrecho.baglivre = 0;
                diarioTrecho.bagexcesso = 0;
                diarioTrecho.cargapaga = 0;
                diarioTrecho.cargagratis = 0;
                diarioTrecho.baglivrevol = 0;
                diarioTrecho.bagexcessovol = 0;
                diarioTrecho.cargapagavol = 0;
                diarioTrecho.cargagratisvol = 0;
                diarioTrecho.paxchd = 0;
                diarioTrecho.paxinf = 0;
                diarioTrecho.porao1 = 0;
                diarioTrecho.porao2 = 0;
                diarioTrecho.porao3 = 0;
                diarioTrecho.porao4 = 0;
                diarioTrecho.porao5 = 0;
                diarioTrecho.porao6 = 0;

                // The same refresh as in the update branch lets the zeroed values pass the
                // concurrency check even if the row changed since it was read.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, diarioTrecho);
                dcObvarix.SubmitChanges();
            }
        }

    }
}
