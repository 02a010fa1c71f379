/*
 * Recomputes the load totals of one flight leg from the combined-segment rows that pass over that
 * leg, and writes them back to the leg. AtualizarSigDiarioTrecho reads the flight-day and leg
 * numbers from the given combined row. It sums every stored combined row of that flight-day whose
 * span covers the leg. It then issues one parameterized UPDATE on the matching sig_diariotrecho
 * row through the shared dcObvarix context.
 */
using System;
using System.Text;
using System.Data.Linq;
using System.Linq;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public partial class ImportarDadosVooDAL : IDisposable
    {
        #region Métodos modularizados

        /// <summary>
        /// Only seqvoodia and seqtrecho of combinada are read; its load values count only through
        /// the rows the query reads from the table.
        /// </summary>
        private void AtualizarSigDiarioTrecho(sig_diariotrechocomb combinada)
        {
            // Both keys pass through Convert.ToInt32 and are held as decimal; the same two values
            // filter the query and become the last two parameters of the UPDATE.
            decimal SVD = Convert.ToInt32(combinada.seqvoodia);
            decimal ST = Convert.ToInt32(combinada.seqtrecho);

            System.Data.Linq.Table<sig_diariotrechocomb> TGrupoCombinadaTrecho = dcObvarix.sig_diariotrechocombs;

            // A combined row is kept when it starts at or before leg ST and the first leg at or
            // after its start that lands at its destination airport is ST or later, so its span
            // covers ST. Example with ST = 2: a row starting at leg 1 whose destination is reached
            // at leg 3 gives Min() = 3 >= 2 and is summed; a row starting at leg 1 whose
            // destination is reached at leg 1 gives Min() = 1 and is skipped. Grouping by the
            // already fixed seqvoodia yields at most one group, so SingleOrDefault returns null
            // when nothing matches.
            var GrupoCombinadaTrecho = TGrupoCombinadaTrecho
                                    .Where(DTC => DTC.seqvoodia == SVD
                                    && DTC.seqtrecho <= ST
                                    && dcObvarix.sig_diariotrechos
                                        .Where(DT => DT.seqvoodia == DTC.seqvoodia
                                        && DT.seqaeropdest == DTC.seqaeropdest
                                        && DT.seqtrecho >= DTC.seqtrecho)
                                        .Select(DT => DT.seqtrecho)
                                        .Min() >= ST)
                                    .GroupBy(DTC => new { SVD = DTC.seqvoodia })
                                    .Select(grp => new
                                    {
                                        somaPaxEconomica = grp.Sum(o => o.paxeconomica + (o.paxeconomicatran ?? 0)),
                                        somaPaxPad = grp.Sum(o => o.paxgratis + o.paxgratistran),
                                        somaPaxGratis = grp.Sum(o => o.paxgratis + o.paxgratistran),
                                        somaPaxDhc = grp.Sum(o => o.paxdhc ?? 0),
                                        somaPaxCs = grp.Sum(o => o.paxcs ?? 0),
                                        somaPaxCsRes = grp.Sum(o => o.paxcsres ?? 0),
                                        somaBagLivrePeso = grp.Sum(o => o.baglivre + o.baglivretran),
                                        somaBagExcessoPeso = grp.Sum(o => o.bagexcesso + o.bagexcessotran),
                                        somaCargaPagaPeso = grp.Sum(o => o.cargapaga + o.cargapagatran),
                                        somaCargaPagaExp = grp.Sum(o => o.cargapagaexp ?? 0),
                                        somaCargaGratisPeso = grp.Sum(o => o.cargagratis + o.cargagratistran),
                                        somaBagLivreVol = grp.Sum(o => (o.baglivrevol ?? 0) + (o.baglivretranvol ?? 0)),
                                        somaBagExcessoVol = grp.Sum(o => (o.bagexcessovol ?? 0) + (o.bagexcessotranvol ?? 0)),
                                        somaCargaPagaVol = grp.Sum(o => (o.cargapagavol ?? 0) + (o.cargapagatranvol ?? 0)),
                                        somaCargaGratisVol = grp.Sum(o => (o.cargagratisvol ?? 0) + (o.cargagratistranvol ?? 0)),
                                        somaCorreioAo = grp.Sum(o => o.correioao + o.correioaotran),
                                        somaCorreioLc = grp.Sum(o => o.correiolc + o.correiolctran),
                                        somaPaxChd = grp.Sum(o => (o.paxchd ?? 0) + (o.paxchdtran ?? 0)),
                                        somaPaxInf = grp.Sum(o => (o.paxinf ?? 0) + (o.paxinftran ?? 0)),
                                        somaPorao1 = grp.Sum(o => (o.porao1 ?? 0) + (o.porao1tran ?? 0)),
                                        somaPorao2 = grp.Sum(o => (o.porao2 ?? 0) + (o.porao2tran ?? 0)),
                                        somaPorao3 = grp.Sum(o => (o.porao3 ?? 0) + (o.porao3tran ?? 0)),
                                        somaPorao4 = grp.Sum(o => (o.porao4 ?? 0) + (o.porao4tran ?? 0)),
                                        somaPorao5 = grp.Sum(o => (o.porao5 ?? 0) + (o.porao5tran ?? 0)),
                                        somaPorao6 = grp.Sum(o => (o.porao6 ?? 0) + (o.porao6tran ?? 0))
                                    }).SingleOrDefault();


            // With no covering rows the leg is left untouched rather than zeroed.
            if (GrupoCombinadaTrecho != null)
            {
                StringBuilder sqlUpdate = new StringBuilder();

                // The {n} placeholders are not string-formatted here; DataContext.ExecuteCommand
                // turns each one into a command parameter, matched by position to the arguments
                // below.
                sqlUpdate.Append(@"UPDATE sig_diariotrecho SET paxpago = {0}");
                sqlUpdate.Append(@", paxeconomica = {1}");
                sqlUpdate.Append(@", paxpad = {2}");
                sqlUpdate.Append(@", paxgratis = {3}");
                sqlUpdate.Append(@", paxdhc = {4}");
                sqlUpdate.Append(@", paxcs = {5}");
                sqlUpdate.Append(@", paxcsres = {6}");
                sqlUpdate.Append(@", baglivre = {7}");
                sqlUpdate.Append(@", bagexcesso = {8}");
                sqlUpdate.Append(@", cargapaga = {9}");
                sqlUpdate.Append(@", cargapagaexp = {10}");
                sqlUpdate.Append(@", cargagratis = {11}");
                sqlUpdate.Append(@", baglivrevol = {12}");
                sqlUpdate.Append(@", bagexcessovol = {13}");
                sqlUpdate.Append(@", cargapagavol = {14}");
                sqlUpdate.Append(@", cargagratisvol = {15}");
                sqlUpdate.Append(@", paxchd = {16}");
                sqlUpdate.Append(@", paxinf = {17}");
                sqlUpdate.Append(@", porao1 = {18}");
                sqlUpdate.Append(@", porao2 = {19}");
                sqlUpdate.Append(@", porao3 = {20}");
                sqlUpdate.Append(@", porao4 = {21}");
                // Both capture flags are set to the literal 'R' on every update.
                sqlUpdate.Append(@", flgcapturadec = 'R'");
                sqlUpdate.Append(@", flgcapturapou = 'R'");
                // {22} and {23} take SVD and ST, so only the leg the sums were computed for is
                // changed.
                sqlUpdate.Append(@" WHERE seqvoodia = {22}");
                sqlUpdate.Append(@" AND seqtrecho = {23}");

                // somaPaxEconomica fills both {0} (paxpago) and {1} (paxeconomica); the argument
                // order must stay aligned with the placeholder numbers, since a shifted argument
                // writes its value into the wrong column.
                dcObvarix.ExecuteCommand(sqlUpdate.ToString(),
                    GrupoCombinadaTrecho.somaPaxEconomica,
                    GrupoCombinadaTrecho.somaPaxEconomica,
                    GrupoCombinadaTrecho.somaPaxPad,
                    GrupoCombinadaTrecho.somaPaxGratis,
                    GrupoCombinadaTrecho.somaPaxDhc,
                    GrupoCombinadaTrecho.somaPaxCs,
                    GrupoCombinadaTrecho.somaPaxCsRes,
                    GrupoCombinadaTrecho.somaBagLivrePeso,
                    GrupoCombinadaTrecho.somaBagExcessoPeso,
                    GrupoCombinadaTrecho.somaCargaPagaPeso,
                    GrupoCombinadaTrecho.somaCargaPagaExp,
                    GrupoCombinadaTrecho.somaCargaGratisPeso,
                    GrupoCombinadaTrecho.somaBagLivreVol,
                    GrupoCombinadaTrecho.somaBagExcessoVol,
                    GrupoCombinadaTrecho.somaCargaPagaVol,
                    GrupoCombinadaTrecho.somaCargaGratisVol,
                    GrupoCombinadaTrecho.somaPaxChd,
                    GrupoCombinadaTrecho.somaPaxInf,
                    GrupoCombinadaTrecho.somaPorao1,
                    GrupoCombinadaTrecho.somaPorao2,
                    GrupoCombinadaTrecho.somaPorao3,
                    GrupoCombinadaTrecho.somaPorao4,
                    SVD,
                    ST);
                // ExecuteCommand has already run the UPDATE; SubmitChanges then sends any other
                // changes pending on the dcObvarix context.
                dcObvarix.SubmitChanges();
            }
        }


        #endregion
    }
}
