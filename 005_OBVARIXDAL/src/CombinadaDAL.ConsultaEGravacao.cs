using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Classe de acesso ao banco de dados das etapas combinadas (sig_diariotrechocomb) e de suas seções.
    /// </summary>
    public partial class CombinadaDAL : IDisposable
    {
        #region Propriedades

        private OBVARIXDataContext dcObvarix;

        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public CombinadaDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Construtor sobre o contexto (e a transação) de outra classe, para a verificação de capacidade.
        /// </summary>
        internal CombinadaDAL(OBVARIXDataContext dcObvarix)
        {
            this.dcObvarix = dcObvarix;
        }

        #region Consultas

        /// <summary>
        /// Lista as etapas combinadas do trecho, com os nomes de coluna que a grade de combinadas lê.
        /// </summary>
        public IQueryable SelectEtapasCombinadas(int seqVooDia, int seqTrecho)
        {
            return from DTC in dcObvarix.sig_diariotrechocombs
                   where DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho
                   orderby DTC.seqcombinada
                   select new
                   {
                       SEQ_COMBINADA = DTC.seqcombinada,
                       SEQ_AEROP_DESTINO = DTC.seqaeropdest,
                       COD_IATA_AEROP_DEST = DTC.sig_aeroportoDestino.codiata,
                       NOME_AEROP_DEST = DTC.sig_aeroportoDestino.nomeaeroporto,
                       NUMERO_VOO = DTC.sig_diariovoo.nrvoo,
                       DATA_OPERACAO = DTC.sig_diariovoo.dtoper,
                       PAX_ECONOMICA = DTC.paxeconomica,
                       PAX_PAD = DTC.paxpad ?? 0,
                       PAX_DHC = DTC.paxdhc ?? 0,
                       PAX_TRC = DTC.paxtrc,
                       PAX_CHD = DTC.paxchd ?? 0,
                       PAX_INF = DTC.paxinf ?? 0,
                       BAG_LIVRE = DTC.baglivre,
                       BAG_EXCESSO = DTC.bagexcesso,
                       CARGA_PAGA = DTC.cargapaga,
                       CARGA_GRATIS = DTC.cargagratis,
                       PAX_ECONOMICA_TRAN = DTC.paxeconomicatran ?? 0,
                       PAX_GRATIS_TRAN = DTC.paxgratistran,
                       PAX_CHD_TRAN = DTC.paxchdtran ?? 0,
                       PAX_INF_TRAN = DTC.paxinftran ?? 0,
                       BAG_LIVRE_TRAN = DTC.baglivretran,
                       BAG_EXCESSO_TRAN = DTC.bagexcessotran,
                       CARGA_PAGA_TRAN = DTC.cargapagatran,
                       CARGA_GRATIS_TRAN = DTC.cargagratistran
                   };
        }

        public sig_diariotrechocomb SelectEtapaCombinada(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return dcObvarix.sig_diariotrechocombs.Single(DTC => DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho && DTC.seqcombinada == seqCombinada);
        }

        public List<sig_diariotrechocombsecao> SelectEtapaCombinadaSecoes(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return dcObvarix.sig_diariotrechocombsecaos.Where(DTCS => DTCS.seqvoodia == seqVooDia && DTCS.seqtrecho == seqTrecho && DTCS.seqcombinada == seqCombinada)
                                                       .OrderBy(DTCS => DTCS.secao).ToList();
        }

        /// <summary>
        /// Aeroporto de destino da etapa combinada.
        /// </summary>
        public sig_aeroporto SelectAeroportoDestino(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return SelectEtapaCombinada(seqVooDia, seqTrecho, seqCombinada).sig_aeroportoDestino;
        }

        #endregion

        #region GravarEtapaCombinadaSecoes

        /// <summary>
        /// Grava a etapa combinada com as suas seções e as informações adicionais do trecho, refaz os
        /// totais da combinada, das seções e do trecho e grava a auditoria. Tudo numa transação, que só
        /// é confirmada se a capacidade da aeronave não foi excedida.
        /// </summary>
        /// <returns>Mensagens de capacidade excedida; vazia quando gravou.</returns>
        public List<string> GravarEtapaCombinadaSecoes(List<sig_diariotrechocombsecao> listaSecoes, sig_diariotrechocomb combinada, sig_diariotrecho infAdic, int seqUsuarioAerop)
        {
            return GravarVerificandoCapacidade(combinada, () =>
            {
                GravarDadosCombinada(combinada);
                GravarDadosSecoes(listaSecoes, combinada);

                AtualizarSigDiarioTrechoCombSecao(combinada); // Refaz os totais de trânsito das seções
                AtualizarSigDiarioTrechoComb(combinada); // Soma os passageiros das seções na combinada
                AtualizarSigDiarioTrechoSecao(combinada); // Soma as seções das combinadas nas seções do trecho
                AtualizarSigDiarioTrecho(combinada); // Soma as combinadas no trecho

                GravarInformacoesAdicionais(infAdic);
                GravarDadosTabelaAuditoria(listaSecoes, combinada, seqUsuarioAerop);
            });
        }

        /// <summary>
        /// Roda a gravação numa transação, que só é confirmada se a capacidade da aeronave no trecho
        /// da combinada não foi excedida.
        /// </summary>
        /// <returns>Mensagens de capacidade excedida; vazia quando gravou.</returns>
        internal List<string> GravarVerificandoCapacidade(sig_diariotrechocomb combinada, Action gravar)
        {
            DbTransaction transaction = null;

            try
            {
                dcObvarix.Connection.Open();
                transaction = dcObvarix.Connection.BeginTransaction();
                dcObvarix.Transaction = transaction;

                gravar();

                List<string> listaMensagens = VerificarCapacidadeAeronave(combinada);

                if (listaMensagens.Count == 0)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }

                return listaMensagens;
            }
            catch (Exception ex)
            {
                if (transaction != null) { transaction.Rollback(); }
                throw ex;
            }
            finally
            {
                if (dcObvarix.Connection.State == ConnectionState.Open)
                {
                    dcObvarix.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Copia para a combinada gravada os pesos, volumes e porões digitados.
        /// </summary>
        private void GravarDadosCombinada(sig_diariotrechocomb combinada)
        {
            sig_diariotrechocomb registro = dcObvarix.sig_diariotrechocombs.Single(r =>
                r.seqvoodia == combinada.seqvoodia && r.seqtrecho == combinada.seqtrecho && r.seqcombinada == combinada.seqcombinada);

            registro.baglivre = combinada.baglivre;
            registro.bagexcesso = combinada.bagexcesso;
            registro.bagtrc = combinada.bagtrc;
            registro.bagexcessotrc = combinada.bagexcessotrc;
            registro.cargapaga = combinada.cargapaga;
            registro.cargagratis = combinada.cargagratis;
            registro.cargatrc = combinada.cargatrc;
            registro.cargagratistrc = combinada.cargagratistrc;
            registro.baglivrevol = combinada.baglivrevol;
            registro.bagexcessovol = combinada.bagexcessovol;
            registro.baglivretrcvol = combinada.baglivretrcvol;
            registro.bagexcessotrcvol = combinada.bagexcessotrcvol;
            registro.cargapagavol = combinada.cargapagavol;
            registro.cargagratisvol = combinada.cargagratisvol;
            registro.cargapagatrcvol = combinada.cargapagatrcvol;
            registro.cargagratistrcvol = combinada.cargagratistrcvol;
            registro.porao1 = combinada.porao1;
            registro.porao2 = combinada.porao2;
            registro.porao3 = combinada.porao3;
            registro.porao4 = combinada.porao4;
            registro.porao5 = combinada.porao5;
            registro.porao6 = combinada.porao6;

            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, registro);
            dcObvarix.SubmitChanges();
        }

        /// <summary>
        /// As seções gravadas da combinada são trocadas pela lista nova.
        /// </summary>
        private void GravarDadosSecoes(List<sig_diariotrechocombsecao> listaSecoes, sig_diariotrechocomb combinada)
        {
            List<sig_diariotrechocombsecao> secoesGravadas = dcObvarix.sig_diariotrechocombsecaos.Where(r =>
                r.seqvoodia == combinada.seqvoodia && r.seqtrecho == combinada.seqtrecho && r.seqcombinada == combinada.seqcombinada).ToList();

            if (secoesGravadas.Count > 0)
            {
                dcObvarix.sig_diariotrechocombsecaos.DeleteAllOnSubmit(secoesGravadas);
                dcObvarix.SubmitChanges();
            }

            dcObvarix.sig_diariotrechocombsecaos.InsertAllOnSubmit(listaSecoes);
            dcObvarix.SubmitChanges();
        }

        /// <summary>
        /// Grava no trecho as informações adicionais (atendimentos especiais, malotes, agente,
        /// supervisor, observação e combustível).
        /// </summary>
        private void GravarInformacoesAdicionais(sig_diariotrecho infAdic)
        {
            sig_diariotrecho trecho = dcObvarix.sig_diariotrechos.Single(r => r.seqvoodia == infAdic.seqvoodia && r.seqtrecho == infAdic.seqtrecho);

            trecho.atendespec = infAdic.atendespec;
            trecho.malote = infAdic.malote;
            trecho.agente = infAdic.agente;
            trecho.supervisor = infAdic.supervisor;
            trecho.observacaomvt = infAdic.observacaomvt;
            trecho.combustivel = infAdic.combustivel;

            dcObvarix.Refresh(RefreshMode.KeepCurrentValues, trecho);
            dcObvarix.SubmitChanges();
        }

        #endregion
    }
}
