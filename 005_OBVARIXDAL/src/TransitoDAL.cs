/*
 * Recomputes the transit totals on a sig_diariotrechocomb row from all sig_diariotrechocombtrans
 * rows that share its key of seqvoodia, seqtrecho and seqcombinada. The passed-in row supplies
 * only that key, and the totals come from a grouped query against the database. When sums exist
 * they are written to the summary row, which is inserted if missing. When no transit rows match,
 * an existing summary row has its totals set to zero. Any branch that changes a row saves it with
 * SubmitChanges on dcObvarix before returning.
 */
using System;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL {
  public partial class TransitoDAL {
      /// <summary>
      /// The argument is used only for its key, so its own passenger, baggage and cargo values
      /// never reach the totals directly. Whatever rows for that key are in the database when the
      /// query runs are what get summed.
      /// </summary>
      private void AtualizarSigDiarioTrechoComb(sig_diariotrechocombtran transito) {
        // The three key parts are converted to int once so that both queries below compare against
        // the same plain values.
        var id = new {
          seqVooDia = Convert.ToInt32(transito.seqvoodia),
          seqTrecho = Convert.ToInt32(transito.seqtrecho),
          seqCombinada = Convert.ToInt32(transito.seqcombinada)
        };

        // Grouping by the same three columns the where clause fixes yields at most one group, so
        // SingleOrDefault either returns one row of sums or null when no transit rows match. For
        // example, two matching rows with paxeconomica 10 and 5 give somaPaxEconomica 15.
        var Trechotransitoconb =
        (from DTCT in dcObvarix.sig_diariotrechocombtrans
          where DTCT.seqvoodia == id.seqVooDia &&
                DTCT.seqtrecho == id.seqTrecho &&
                DTCT.seqcombinada == id.seqCombinada
          group DTCT by new {
            DTCT.seqvoodia,
            DTCT.seqtrecho,
            DTCT.seqcombinada
          }
            into grp
            select new {
              // Columns summed with ?? 0 can hold null, and a null counts as zero. For example,
              // porao1 values null and 200 give somaPorao1 200. The other columns are summed as
              // they are.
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
              somaPorao6 = grp.Sum(o => o.porao6 ?? 0)
            }).SingleOrDefault();

        // This loads the summary row that receives the totals. SingleOrDefault throws if more than
        // one row has this key, so the key is expected to be unique in sig_diariotrechocombs.
        var Trechotransito =
          dcObvarix.sig_diariotrechocombs.SingleOrDefault(
            r =>
            r.seqvoodia == id.seqVooDia &&
            r.seqtrecho == id.seqTrecho &&
            r.seqcombinada == id.seqCombinada);

        // A non-null result means at least one transit row exists, so its sums replace whatever
        // totals the summary row held.
        if (Trechotransitoconb != null) {
          if (Trechotransito != null) {
            Trechotransito.paxprimeiratran = Trechotransitoconb.somaPaxPrimeira;
            Trechotransito.paxeconomicatran = Trechotransitoconb.somaPaxEconomica;
            Trechotransito.paxespecialtran = Trechotransitoconb.somaPaxEspecial;
            Trechotransito.paxturismotran = Trechotransitoconb.somaPaxTurismo;
            Trechotransito.paxgratistran = Trechotransitoconb.somaPaxGratis;
            Trechotransito.paxchdtran = Trechotransitoconb.somaPaxChd;
            Trechotransito.paxinftran = Trechotransitoconb.somaPaxInf;
            Trechotransito.baglivretran = Trechotransitoconb.somaBagLivrePeso;
            Trechotransito.bagexcessotran = Trechotransitoconb.somaBagExcessoPeso;
            Trechotransito.cargapagatran = Trechotransitoconb.somaCargaPagaPeso;
            Trechotransito.cargagratistran = Trechotransitoconb.somaCargaGratisPeso;
            Trechotransito.baglivretranvol = Trechotransitoconb.somaBagLivreVol;
            Trechotransito.bagexcessotranvol = Trechotransitoconb.somaBagExcessoVol;
            Trechotransito.cargapagatranvol = Trechotransitoconb.somaCargaPagaVol;
            Trechotransito.cargagratistranvol = Trechotransitoconb.somaCargaGratisVol;
            Trechotransito.correioaotran = Trechotransitoconb.somaCorreioAo;
            Trechotransito.correiolctran = Trechotransitoconb.somaCorreioLc;
            Trechotransito.porao1tran = Trechotransitoconb.somaPorao1;
            Trechotransito.porao2tran = Trechotransitoconb.somaPorao2;
            Trechotransito.porao3tran = Trechotransitoconb.somaPorao3;
            Trechotransito.porao4tran = Trechotransitoconb.somaPorao4;
            Trechotransito.porao5tran = Trechotransitoconb.somaPorao5;
            Trechotransito.porao6tran = Trechotransitoconb.somaPorao6;

            // KeepCurrentValues reloads the row's original values from the database but keeps the
            // totals just assigned. The update is then checked against current database state
            // rather than the state at load time.
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, Trechotransito);

            dcObvarix.SubmitChanges();
          } else {
            // No summary row exists yet. A new one is built with the key and the sums, and its
            // other columns keep their defaults.
            Trechotransito = new sig_diariotrechocomb();

            Trechotransito.seqvoodia = id.seqVooDia;
            Trechotransito.seqtrecho = id.seqTrecho;
            Trechotransito.seqcombinada = id.seqCombinada;
            Trechotransito.paxprimeiratran = Trechotransitoconb.somaPaxPrimeira;
            Trechotransito.paxeconomicatran = Trechotransitoconb.somaPaxEconomica;
            Trechotransito.paxespecialtran = Trechotransitoconb.somaPaxEspecial;
            Trechotransito.paxturismotran = Trechotransitoconb.somaPaxTurismo;
            Trechotransito.paxgratistran = Trechotransitoconb.somaPaxGratis;
            Trechotransito.paxchdtran = Trechotransitoconb.somaPaxChd;
            Trechotransito.paxinftran = Trechotransitoconb.somaPaxInf;
            Trechotransito.baglivretran = Trechotransitoconb.somaBagLivrePeso;
            Trechotransito.bagexcessotran = Trechotransitoconb.somaBagExcessoPeso;
            Trechotransito.cargapagatran = Trechotransitoconb.somaCargaPagaPeso;
            Trechotransito.cargagratistran = Trechotransitoconb.somaCargaGratisPeso;
            Trechotransito.baglivretranvol = Trechotransitoconb.somaBagLivreVol;
            Trechotransito.bagexcessotranvol = Trechotransitoconb.somaBagExcessoVol;
            Trechotransito.cargapagatranvol = Trechotransitoconb.somaCargaPagaVol;
            Trechotransito.cargagratistranvol = Trechotransitoconb.somaCargaGratisVol;
            Trechotransito.correioaotran = Trechotransitoconb.somaCorreioAo;
            Trechotransito.correiolctran = Trechotransitoconb.somaCorreioLc;
            Trechotransito.porao1tran = Trechotransitoconb.somaPorao1;
            Trechotransito.porao2tran = Trechotransitoconb.somaPorao2;
            Trechotransito.porao3tran = Trechotransitoconb.somaPorao3;
            Trechotransito.porao4tran = Trechotransitoconb.somaPorao4;
            Trechotransito.porao5tran = Trechotransitoconb.somaPorao5;
            Trechotransito.porao6tran = Trechotransitoconb.somaPorao6;

            // InsertOnSubmit only queues the new row. SubmitChanges on the next line is what
            // writes it.
            dcObvarix.sig_diariotrechocombs.InsertOnSubmit(Trechotransito);
            dcObvarix.SubmitChanges();
          }
        } else {
          // No transit rows match the key, so an existing summary row is reset to zero instead of
          // keeping stale totals. If there is no summary row either, nothing is created or saved.
          if (Trechotransito != null) {
            Trechotransito.paxprimeiratran = 0;
            Trechotransito.paxeconomicatran = 0;
            Trechotransito.paxespecialtran = 0;
            Trechotransito.paxturismotran = 0;
            Trechotransito.paxgratistran = 0;
            Trechotransito.paxchdtran = 0;
            Trechotransito.paxinftran = 0;
            Trechotransito.baglivretran = 0;
            Trechotransito.bagexcessotran = 0;
            Trechotransito.cargapagatran = 0;
            Trechotransito.cargagratistran = 0;
            Trechotransito.baglivretranvol = 0;
            Trechotransito.bagexcessotranvol = 0;
            Trechotransito.cargapagatranvol = 0;
            Trechotransito.cargagratistranvol = 0;
            Trechotransito.correioaotran = 0;
            Trechotransito.correiolctran = 0;
            Trechotransito.porao1tran = 0;
            Trechotransito.porao2tran = 0;
            Trechotransito.porao3tran = 0;
            Trechotransito.porao4tran = 0;
            Trechotransito.porao5tran = 0;
            Trechotransito.porao6tran = 0;

            // As in the update branch, the zeros are kept while the original values are refreshed
            // from the database before saving.
            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, Trechotransito);
            dcObvarix.SubmitChanges();
          }
        }
      }
  }
}
