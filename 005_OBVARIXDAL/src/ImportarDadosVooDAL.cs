/*
 * Recomputes the transit totals of one leg and combination of a daily flight. It sums every
 * sig_diariotrechocombtran row that shares the given record's three keys and writes those sums
 * into the matching sig_diariotrechocomb row. That row is created when missing, and its transit
 * columns are set to zero when no transit rows remain. All reads and writes go through the
 * dcObvarix data context, and SubmitChanges there also sends any other changes the context is
 * already tracking.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using System.Dynamic;
using OBVARIX.Common;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace OBVARIX.DAL
{
    public partial class ImportarDadosVooDAL : IDisposable
    {
        /// <summary>
        /// Only the record's seqvoodia, seqtrecho and seqcombinada are read; the record itself is
        /// not inserted or saved here. Each path ends in at most one SubmitChanges, and the path
        /// with neither transit rows nor a target row writes nothing.
        /// </summary>
        void AtualizarSigDiarioTrechoComb(sig_diariotrechocombtran transito)
        {

            // The three keys are copied into int locals, which the query below and the target
            // lookup then compare against.
            int seqVooDia = Convert.ToInt32(transito.seqvoodia);
            int seqTrecho = Convert.ToInt32(transito.seqtrecho);
            int seqCombinada = Convert.ToInt32(transito.seqcombinada);

            // The where clause already fixes all three grouping fields, so the query yields at
            // most one group. SingleOrDefault therefore returns the totals, or null when no
            // transit rows exist, and never sees two groups. Columns coalesced with ?? 0 count a
            // null as zero in the sum: baglivrevol values 5, null and 3 give somaBagLivreVol = 8.
            var Calc = (from DTCT in dcObvarix.sig_diariotrechocombtrans
                        where DTCT.seqvoodia == seqVooDia &&
                        DTCT.seqtrecho == seqTrecho &&
                        DTCT.seqcombinada == seqCombinada
                        group DTCT by new
                        {
                            // The grouping key is the same key the where clause filters on, so the
                            // group holds every matching transit row.
                            DTCT.seqvoodia,
                            DTCT.seqtrecho,
                            DTCT.seqcombinada,
                        } into grp
                        select new
                        {

                            somaPaxPrimeira = grp.Sum(o => o.paxprimeira),
                            somaPaxEconomica = grp.Sum(o => o.paxeconomica),
                            somaPaxEspecial = grp.Sum(o => o.paxespecial),
                            somaPaxTurismo = grp.Sum(o => o.paxturismo),
                            somaPaxGratis = grp.Sum(o => o.paxgratis),

                            somaBagLivrePeso = grp.Sum(o => o.baglivre),
                            somaBagExcessoPeso = grp.Sum(o => o.bagexcesso),
                            somaCargaPagaPeso = grp.Sum(o => o.cargapaga),
                            somaCargaGratisPeso = grp.Sum(o => o.cargagratis),

                            somaBagLivreVol = grp.Sum(o => o.baglivrevol ?? 0),
                            somaBagExcessoVol = grp.Sum(o => o.bagexcessovol ?? 0),
                            somaCargaPagaVol = grp.Sum(o => o.cargapagavol ?? 0),
                            somaCargaGratisVol = grp.Sum(o => o.cargagratisvol ?? 0),

                            somaCorreioAo = grp.Sum(o => o.correioao),
                            somaCorreioLc = grp.Sum(o => o.correiolc),

                            somaPaxChd = grp.Sum(o => o.paxchd ?? 0),
                            somaPaxInf = grp.Sum(o => o.paxinf ?? 0),
                            somaPorao1 = grp.Sum(o => o.porao1 ?? 0),
                            somaPorao2 = grp.Sum(o => o.porao2 ?? 0),
                            somaPorao3 = grp.Sum(o => o.porao3 ?? 0),
                            somaPorao4 = grp.Sum(o => o.porao4 ?? 0),
                            somaPorao5 = grp.Sum(o => o.porao5 ?? 0),
                            somaPorao6 = grp.Sum(o => o.porao6 ?? 0),
                        }).SingleOrDefault();

            // The target row is looked up by the same three keys. If two rows shared this key,
            // SingleOrDefault would throw instead of choosing one.
            var trechoComb = dcObvarix.sig_diariotrechocombs.SingleOrDefault(r => r.seqvoodia == seqVooDia && r.seqtrecho == seqTrecho && r.seqcombinada == seqCombinada);

            // Calc is null only when no transit row matched the key.
            if (Calc != null)
            {

                // The target exists, so its transit columns are overwritten with the new sums
                // rather than added to.
                if (trechoComb != null)
                {
                    trechoComb.paxprimeiratran = Calc.somaPaxPrimeira;
                    trechoComb.paxeconomicatran = Calc.somaPaxEconomica;
                    trechoComb.paxespecialtran = Calc.somaPaxEspecial;
                    trechoComb.paxturismotran = Calc.somaPaxTurismo;
                    trechoComb.paxgratistran = Calc.somaPaxGratis;
                    trechoComb.paxchdtran = Calc.somaPaxChd;
                    trechoComb.paxinftran = Calc.somaPaxInf;

                    trechoComb.baglivretran = Calc.somaBagLivrePeso;
                    trechoComb.bagexcessotran = Calc.somaBagExcessoPeso;
                    trechoComb.cargapagatran = Calc.somaCargaPagaPeso;
                    trechoComb.cargagratistran = Calc.somaCargaGratisPeso;

                    trechoComb.baglivretranvol = Calc.somaBagLivreVol;
                    trechoComb.bagexcessotranvol = Calc.somaBagExcessoVol;
                    trechoComb.cargapagatranvol = Calc.somaCargaPagaVol;
                    trechoComb.cargagratistranvol = Calc.somaCargaGratisVol;

                    trechoComb.correioaotran = Calc.somaCorreioAo;
                    trechoComb.correiolctran = Calc.somaCorreioLc;
                    trechoComb.porao1tran = Calc.somaPorao1;
                    trechoComb.porao2tran = Calc.somaPorao2;
                    trechoComb.porao3tran = Calc.somaPorao3;
                    trechoComb.porao4tran = Calc.somaPorao4;
                    trechoComb.porao5tran = Calc.somaPorao5;
                    trechoComb.porao6tran = Calc.somaPorao6;

                    // RefreshMode.KeepCurrentValues reloads the row's original values from the
                    // database but keeps the sums just assigned. The update that follows is then
                    // checked against the row as it stands now.
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, trechoComb);
                    dcObvarix.SubmitChanges();
                }
                else
                {
                    // A new target row gets the same three keys. Only the transit columns are
                    // filled, so its other columns keep the defaults of a new
                    // sig_diariotrechocomb.
                    trechoComb = new sig_diariotrechocomb();
                    trechoComb.seqvoodia = seqVooDia;
                    trechoComb.seqtrecho = seqTrecho;
                    trechoComb.seqcombinada = seqCombinada;

                    trechoComb.paxprimeiratran = Calc.somaPaxPrimeira;
                    trechoComb.paxeconomicatran = Calc.somaPaxEconomica;
                    trechoComb.paxespecialtran = Calc.somaPaxEspecial;
                    trechoComb.paxturismotran = Calc.somaPaxTurismo;
                    trechoComb.paxgratistran = Calc.somaPaxGratis;
                    trechoComb.paxchdtran = Calc.somaPaxChd;
                    trechoComb.paxinftran = Calc.somaPaxInf;

                    trechoComb.baglivretran = Calc.somaBagLivrePeso;
                    trechoComb.bagexcessotran = Calc.somaBagExcessoPeso;
                    trechoComb.cargapagatran = Calc.somaCargaPagaPeso;
                    trechoComb.cargagratistran = Calc.somaCargaGratisPeso;

                    trechoComb.baglivretranvol = Calc.somaBagLivreVol;
                    trechoComb.bagexcessotranvol = Calc.somaBagExcessoVol;
                    trechoComb.cargapagatranvol = Calc.somaCargaPagaVol;
                    trechoComb.cargagratistranvol = Calc.somaCargaGratisVol;

                    trechoComb.correioaotran = Calc.somaCorreioAo;
                    trechoComb.correiolctran = Calc.somaCorreioLc;
                    trechoComb.porao1tran = Calc.somaPorao1;
                    trechoComb.porao2tran = Calc.somaPorao2;
                    trechoComb.porao3tran = Calc.somaPorao3;
                    trechoComb.porao4tran = Calc.somaPorao4;
                    trechoComb.porao5tran = Calc.somaPorao5;
                    trechoComb.porao6tran = Calc.somaPorao6;

                    // The row is queued for insert, and SubmitChanges on the next line writes it
                    // together with anything else pending on the context.
                    dcObvarix.sig_diariotrechocombs.InsertOnSubmit(trechoComb);
                    dcObvarix.SubmitChanges();

                }

            }

            else
            {
                // With no transit rows, only an existing target row is touched. No row is created
                // just to hold zeros.
                if (trechoComb != null)
                {
                    // The totals are zeroed instead of deleting the row, so the row and its
                    // non-transit columns stay in place.
                    trechoComb.paxprimeiratran = 0;
                    trechoComb.paxeconomicatran = 0;
                    trechoComb.paxespecialtran = 0;
                    trechoComb.paxturismotran = 0;
                    trechoComb.paxgratistran = 0;
                    trechoComb.paxchdtran = 0;
                    trechoComb.paxinftran = 0;

                    trechoComb.baglivretran = 0;
                    trechoComb.bagexcessotran = 0;
                    trechoComb.cargapagatran = 0;
                    trechoComb.cargagratistran = 0;

                    trechoComb.baglivretranvol = 0;
                    trechoComb.bagexcessotranvol = 0;
                    trechoComb.cargapagatranvol = 0;
                    trechoComb.cargagratistranvol = 0;

                    trechoComb.correioaotran = 0;
                    trechoComb.correiolctran = 0;
                    trechoComb.porao1tran = 0;
                    trechoComb.porao2tran = 0;
                    trechoComb.porao3tran = 0;
                    trechoComb.porao4tran = 0;
                    trechoComb.porao5tran = 0;
                    trechoComb.porao6tran = 0;

                    // The same refresh as in the update branch keeps these zeros while taking the
                    // database's current values as the originals before submitting.
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, trechoComb);
                    dcObvarix.SubmitChanges();
                }
            }
        }
    }
}
