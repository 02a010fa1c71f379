using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public partial class TransitoDAL : IDisposable
    {
        #region Propriedades

        private OBVARIXDataContext dcObvarix;

        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public TransitoDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        #region Consultas

        /// <summary>
        /// Lista os trânsitos (cnx.-out) da etapa combinada, com os nomes de coluna que a grade de trânsitos lê.
        /// </summary>
        public IQueryable SelectTransito(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return from DTCT in dcObvarix.sig_diariotrechocombtrans
                   where DTCT.seqvoodia == seqVooDia && DTCT.seqtrecho == seqTrecho && DTCT.seqcombinada == seqCombinada
                   orderby DTCT.nrvoo
                   select new
                   {
                       SEQ_AEROP_DESTINO = DTCT.seqaeropdest,
                       COD_IATA_AEROP_DEST = DTCT.sig_aeroportoDestino.codiata,
                       NUMERO_VOO = DTCT.nrvoo,
                       PAX_ECONOMICA = DTCT.paxeconomica,
                       PAX_GRATIS = DTCT.paxgratis,
                       PAX_CHD = DTCT.paxchd ?? 0,
                       PAX_INF = DTCT.paxinf ?? 0,
                       BAG_LIVRE = DTCT.baglivre,
                       BAG_EXCESSO = DTCT.bagexcesso,
                       CARGA_PAGA = DTCT.cargapaga,
                       CARGA_GRATIS = DTCT.cargagratis
                   };
        }

        public sig_diariotrechocombtran SelectTransito(int seqVooDia, int seqTrecho, int seqCombinada, int seqAeropDest, int numeroVoo)
        {
            return dcObvarix.sig_diariotrechocombtrans.Single(DTCT => DTCT.seqvoodia == seqVooDia && DTCT.seqtrecho == seqTrecho &&
                DTCT.seqcombinada == seqCombinada && DTCT.seqaeropdest == seqAeropDest && DTCT.nrvoo == numeroVoo);
        }

        public List<sig_diariotrechocombtransecao> SelectTransitoSecoes(int seqVooDia, int seqTrecho, int seqCombinada, int seqAeropDest, int numeroVoo)
        {
            return dcObvarix.sig_diariotrechocombtransecaos.Where(DTCTS => DTCTS.seqvoodia == seqVooDia && DTCTS.seqtrecho == seqTrecho &&
                DTCTS.seqcombinada == seqCombinada && DTCTS.seqaeropdest == seqAeropDest && DTCTS.nrvoo == numeroVoo)
                .OrderBy(DTCTS => DTCTS.secao).ToList();
        }

        /// <summary>
        /// Aeroporto de destino do trecho.
        /// </summary>
        public sig_aeroporto SelectAeroportoDestino(int seqVooDia, int seqTrecho)
        {
            return dcObvarix.sig_diariotrechos.Where(DT => DT.seqvoodia == seqVooDia && DT.seqtrecho == seqTrecho)
                                              .Select(DT => DT.sig_aeroportoDestino).Single();
        }

        #endregion

        #region Gravação

        /// <summary>
        /// Grava o trânsito com as suas seções (os passageiros do trânsito são a soma das seções) e
        /// refaz os totais da combinada, das seções e do trecho. Tudo numa transação, que só é
        /// confirmada se a capacidade da aeronave não foi excedida (como em GravarEtapaCombinadaSecoes).
        /// </summary>
        /// <returns>Mensagens de capacidade excedida; vazia quando gravou.</returns>
        public List<string> GravarTransitoSecoes(List<sig_diariotrechocombtransecao> listaSecoes, sig_diariotrechocombtran transito)
        {
            // A verificação da combinada lê o trecho por este mesmo contexto, dentro da transação.
            sig_diariotrechocomb combinada = dcObvarix.sig_diariotrechocombs.Single(r =>
                r.seqvoodia == transito.seqvoodia && r.seqtrecho == transito.seqtrecho && r.seqcombinada == transito.seqcombinada);
            return new CombinadaDAL(dcObvarix).GravarVerificandoCapacidade(combinada, () => GravarDadosTransito(listaSecoes, transito));
        }

        private void GravarDadosTransito(List<sig_diariotrechocombtransecao> listaSecoes, sig_diariotrechocombtran transito)
        {
            transito.paxeconomica = listaSecoes.Sum(s => s.paxadt + s.paxchd);
            transito.paxchd = listaSecoes.Sum(s => s.paxchd);
            transito.paxinf = listaSecoes.Sum(s => s.paxinf);
            transito.paxgratis = listaSecoes.Sum(s => s.paxpad);

            sig_diariotrechocombtran registro = dcObvarix.sig_diariotrechocombtrans.SingleOrDefault(r =>
                r.seqvoodia == transito.seqvoodia && r.seqtrecho == transito.seqtrecho && r.seqcombinada == transito.seqcombinada &&
                r.seqaeropdest == transito.seqaeropdest && r.nrvoo == transito.nrvoo);

            if (registro != null)
            {
                registro.paxeconomica = transito.paxeconomica;
                registro.paxchd = transito.paxchd;
                registro.paxinf = transito.paxinf;
                registro.paxgratis = transito.paxgratis;
                registro.baglivre = transito.baglivre;
                registro.bagexcesso = transito.bagexcesso;
                registro.cargapaga = transito.cargapaga;
                registro.cargagratis = transito.cargagratis;
                registro.baglivrevol = transito.baglivrevol;
                registro.bagexcessovol = transito.bagexcessovol;
                registro.cargapagavol = transito.cargapagavol;
                registro.cargagratisvol = transito.cargagratisvol;
                registro.porao1 = transito.porao1;
                registro.porao2 = transito.porao2;
                registro.porao3 = transito.porao3;
                registro.porao4 = transito.porao4;

                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, registro);
            }
            else
            {
                dcObvarix.sig_diariotrechocombtrans.InsertOnSubmit(transito);
            }
            dcObvarix.SubmitChanges();

            // As seções gravadas do trânsito são trocadas pela lista nova.
            ExcluirSecoes(transito);
            dcObvarix.sig_diariotrechocombtransecaos.InsertAllOnSubmit(listaSecoes);
            dcObvarix.SubmitChanges();

            AtualizarTotais(transito);
        }

        /// <summary>
        /// Exclui o trânsito e as suas seções e refaz os totais.
        /// </summary>
        public void Excluir(sig_diariotrechocombtran transito)
        {
            ExcluirSecoes(transito);

            sig_diariotrechocombtran registro = dcObvarix.sig_diariotrechocombtrans.SingleOrDefault(r =>
                r.seqvoodia == transito.seqvoodia && r.seqtrecho == transito.seqtrecho && r.seqcombinada == transito.seqcombinada &&
                r.seqaeropdest == transito.seqaeropdest && r.nrvoo == transito.nrvoo);

            if (registro != null)
            {
                dcObvarix.sig_diariotrechocombtrans.DeleteOnSubmit(registro);
                dcObvarix.SubmitChanges();
            }

            AtualizarTotais(transito);
        }

        private void ExcluirSecoes(sig_diariotrechocombtran transito)
        {
            List<sig_diariotrechocombtransecao> secoes = dcObvarix.sig_diariotrechocombtransecaos.Where(r =>
                r.seqvoodia == transito.seqvoodia && r.seqtrecho == transito.seqtrecho && r.seqcombinada == transito.seqcombinada &&
                r.seqaeropdest == transito.seqaeropdest && r.nrvoo == transito.nrvoo).ToList();

            if (secoes.Count > 0)
            {
                dcObvarix.sig_diariotrechocombtransecaos.DeleteAllOnSubmit(secoes);
                dcObvarix.SubmitChanges();
            }
        }

        private void AtualizarTotais(sig_diariotrechocombtran transito)
        {
            AtualizarSigDiarioTrechoComb(transito); // Soma os trânsitos na combinada
            AtualizarSigDiarioTrechoCombSecao(transito); // Soma as seções dos trânsitos nas seções da combinada
            AtualizarSigDiarioTrechoSecao(transito); // Soma as seções das combinadas nas seções do trecho
            AtualizarSigDiarioTrecho(transito); // Soma as combinadas no trecho
        }

        #endregion
    }
}
