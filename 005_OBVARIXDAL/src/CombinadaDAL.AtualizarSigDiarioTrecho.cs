/*
 * Recomputes the load totals of one leg of a daily flight from the combined-leg rows and saves
 * them through the shared dcObvarix data context. It selects every combined row of the same flight
 * day that starts at or before the given leg and is still aboard on it. It sums their passenger,
 * baggage, cargo, mail and hold figures in the database. It then overwrites the matching
 * sig_diariotrecho row with those sums and submits.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System.Data.Linq;
using System.Data.OleDb;

namespace OBVARIX.DAL
{
    public partial class CombinadaDAL : IDisposable
    {
        /// <summary>
        /// Only seqvoodia and seqtrecho of the argument are read; the totals come from the rows
        /// stored in sig_diariotrechocombs for that flight day.
        /// </summary>
        internal void AtualizarSigDiarioTrecho(sig_diariotrechocomb combinada)
        {
            int seqVooDia = Convert.ToInt32(combinada.seqvoodia);
            int seqTrecho = Convert.ToInt32(combinada.seqtrecho);

            // A combined row counts when it starts at or before the target leg and the first leg
            // at or after its start that lands at its destination is the target leg or a later
            // one. Example with target leg 2: a row starting on leg 1 whose destination is first
            // reached on leg 3 is counted (3 >= 2); with target leg 4 it is not (3 < 4).
            var somacombinadas = (from DTC in dcObvarix.sig_diariotrechocombs
                                 where
                                 DTC.seqvoodia == seqVooDia &&
                                 DTC.seqtrecho <= seqTrecho &&
                                 (from DT in dcObvarix.sig_diariotrechos
                                  where
                                  DT.seqvoodia == DTC.seqvoodia &&
                                  DT.seqaeropdest == DTC.seqaeropdest &&
                                  DT.seqtrecho >= DTC.seqtrecho
                                  select DT.seqtrecho).Min() >= seqTrecho
                                 group DTC by new { SVD = DTC.seqvoodia } into grp

                               select new
                               {
                                    // Each sum adds the local value and its transit ("tran")
                                    // counterpart; nullable columns use ?? 0 so a missing value
                                    // counts as zero instead of dropping the row from the total.
                                    somaPaxEconomica = grp.Sum(o => o.paxeconomica + (o.paxeconomicatran ?? 0))
                                   ,somaPaxPad = grp.Sum(o => o.paxgratis + o.paxgratistran)
                                   ,somaPaxGratis = grp.Sum(o => o.paxgratis + o.paxgratistran)
                                   ,somaPaxDhc = grp.Sum(o => o.paxdhc ?? 0)
                                   ,somaPaxCs = grp.Sum(o => o.paxcs ?? 0)
                                   ,somaPaxCsRes = grp.Sum(o => o.paxcsres ?? 0)
                                   ,somaBagLivrePeso = grp.Sum(o => o.baglivre + o.baglivretran)
                                   ,somaBagExcessoPeso = grp.Sum(o => o.bagexcesso + o.bagexcessotran)
                                   ,somaCargaPagaPeso = grp.Sum(o => o.cargapaga + o.cargapagatran)
                                   ,somaCargaGratisPeso = grp.Sum(o => o.cargagratis + o.cargagratistran)
                                   ,somaBagLivreVol = grp.Sum(o => (o.baglivrevol ?? 0) + (o.baglivretranvol ?? 0))
                                   ,somaBagExcessoVol = grp.Sum(o => (o.bagexcessovol ?? 0) + (o.bagexcessotranvol ?? 0))
                                   ,somaCargaPagaVol = grp.Sum(o => (o.cargapagavol ?? 0) + (o.cargapagatranvol ?? 0))
                                   ,somaCargaGratisVol = grp.Sum(o => (o.cargagratisvol ?? 0) + (o.cargagratistranvol ?? 0))
                                   ,somaCorreioAo = grp.Sum(o => o.correioao + o.correioaotran)
                                   ,somaCorreioLc = grp.Sum(o => o.correiolc + o.correiolctran)
                                   ,somaPaxChd = grp.Sum(o => (o.paxchd ?? 0) + (o.paxchdtran ?? 0))
                                   ,somaPaxInf = grp.Sum(o => (o.paxinf ?? 0) + (o.paxinftran ?? 0))
                                   ,somaPorao1 = grp.Sum(o => (o.porao1 ?? 0) + (o.porao1tran ?? 0))
                                   ,somaPorao2 = grp.Sum(o => (o.porao2 ?? 0) + (o.porao2tran ?? 0))
                                   ,somaPorao3 = grp.Sum(o => (o.porao3 ?? 0) + (o.porao3tran ?? 0))
                                   ,somaPorao4 = grp.Sum(o => (o.porao4 ?? 0) + (o.porao4tran ?? 0))
                                   ,somaPorao5 = grp.Sum(o => (o.porao5 ?? 0) + (o.porao5tran ?? 0))
                                   ,somaPorao6 = grp.Sum(o => (o.porao6 ?? 0) + (o.porao6tran ?? 0))
                               }).SingleOrDefault();

            // Every selected row shares the same seqvoodia, so grouping yields at most one group.
            // The result is null only when no combined row qualifies, and the leg is then left
            // untouched.
            if (somacombinadas != null)
            {
                // The leg is located by flight day and leg number; the sums replace its stored
                // values rather than being added to them.
                var DTtoUpdate = dcObvarix.sig_diariotrechos.SingleOrDefault(r => r.seqvoodia == seqVooDia &&
                                r.seqtrecho == seqTrecho);

                // paxpago and paxeconomica both receive the economy sum, which includes transit
                // economy passengers.
                DTtoUpdate.paxpago = somacombinadas.somaPaxEconomica;
                DTtoUpdate.paxeconomica = somacombinadas.somaPaxEconomica;
                DTtoUpdate.paxpad = somacombinadas.somaPaxPad;
                DTtoUpdate.paxgratis = somacombinadas.somaPaxGratis;
                DTtoUpdate.paxdhc = somacombinadas.somaPaxDhc;
                DTtoUpdate.paxcs = somacombinadas.somaPaxCs;
                DTtoUpdate.paxcsres = somacombinadas.somaPaxCsRes;
                DTtoUpdate.baglivre = somacombinadas.somaBagLivrePeso;
                DTtoUpdate.bagexcesso = somacombinadas.somaBagExcessoPeso;
                DTtoUpdate.cargapaga = somacombinadas.somaCargaPagaPeso;
                DTtoUpdate.cargagratis = somacombinadas.somaCargaGratisPeso;
                DTtoUpdate.baglivrevol = somacombinadas.somaBagLivreVol;
                DTtoUpdate.bagexcessovol = somacombinadas.somaBagExcessoVol;
                DTtoUpdate.cargapagavol = somacombinadas.somaCargaPagaVol;
                DTtoUpdate.cargagratisvol = somacombinadas.somaCargaGratisVol;
                DTtoUpdate.paxchd = somacombinadas.somaPaxChd;
                DTtoUpdate.paxinf = somacombinadas.somaPaxInf;
                DTtoUpdate.porao1 = somacombinadas.somaPorao1;
                DTtoUpdate.porao2 = somacombinadas.somaPorao2;
                DTtoUpdate.porao3 = somacombinadas.somaPorao3;
                DTtoUpdate.porao4 = somacombinadas.somaPorao4;
                DTtoUpdate.porao5 = somacombinadas.somaPorao5;
                DTtoUpdate.porao6 = somacombinadas.somaPorao6;

                // Refresh with KeepCurrentValues reloads the row's database state but keeps the
                // values just assigned. This makes the concurrency check in SubmitChanges compare
                // against current data while still writing the new totals.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, DTtoUpdate);
                dcObvarix.SubmitChanges();
            }
        }
    }
}
