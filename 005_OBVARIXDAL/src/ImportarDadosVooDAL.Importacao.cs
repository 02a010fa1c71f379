/*
 * Writes the processed totals of an imported flight file into the combined stages of a leg, their
 * sections and their connection-out transits. It inserts any section or transit row that does not
 * exist yet. Each input row is stored with its own SubmitChanges, and then recalculation runs in
 * order: combined stage, combined-stage sections, leg sections and leg totals. All of this work
 * uses the one data context created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    public partial class ImportarDadosVooDAL : IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Context created once per instance and used by every lookup, insert and submit in
        /// ImportarDadosVoo.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public ImportarDadosVooDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        #region ImportarDadosVoo

        /// <summary>
        /// Grava os totais do arquivo importado: a seção de cada combinada (passageiros e bagagem) e os
        /// trânsitos de cnx.-out com as suas seções; depois refaz os totais das combinadas, das seções
        /// e do trecho.
        /// </summary>
        public void ImportarDadosVoo(ImportarDadosVooProcessadosDsDTO dsDadosVooProc)
        {
            // Collects the combined stages touched by the import so that section and leg
            // recalculation run after all rows are written; both loops add to it.
            List<sig_diariotrechocomb> combinadas = new List<sig_diariotrechocomb>();

            foreach (ImportarDadosVooProcessadosDsDTO.dtCombinadaSecaoRow row in dsDadosVooProc.dtCombinadaSecao)
            {
                // Single throws when the input names a combined stage that does not exist; stages
                // are never created here, only sections and transits.
                sig_diariotrechocomb combinada = dcObvarix.sig_diariotrechocombs.Single(r =>
                    r.seqvoodia == row.SeqVooDia && r.seqtrecho == row.SeqTrecho && r.seqcombinada == row.SeqCombinada);

                // A bagagem da combinada inclui a da cnx.-in (trc), como na tela de combinadas.
                combinada.baglivre = row.BagLivre + row.BagLivreTrc;
                // For example, BagLivre 120 and BagLivreTrc 30 store baglivre 150, while bagtrc
                // keeps the 30 on its own.
                combinada.bagexcesso = row.BagExcesso + row.BagExcessoTrc;
                combinada.bagtrc = row.BagLivreTrc;
                combinada.bagexcessotrc = row.BagExcessoTrc;
                // Reloads the original values while keeping these assignments, so the later
                // SubmitChanges does not fail on a row changed elsewhere since it was loaded.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, combinada);

                sig_diariotrechocombsecao secao = dcObvarix.sig_diariotrechocombsecaos.SingleOrDefault(r =>
                    r.seqvoodia == row.SeqVooDia && r.seqtrecho == row.SeqTrecho && r.seqcombinada == row.SeqCombinada && r.secao == row.Secao);

                // Section rows are upserted by the full key of leg, stage and section; a new row
                // carries only the key until the counts below are set on it.
                if (secao == null)
                {
                    secao = new sig_diariotrechocombsecao { seqvoodia = row.SeqVooDia, seqtrecho = row.SeqTrecho, seqcombinada = row.SeqCombinada, secao = row.Secao };
                    dcObvarix.sig_diariotrechocombsecaos.InsertOnSubmit(secao);
                }
                else
                {
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, secao);
                }

                secao.paxadt = row.PaxAdt;
                secao.paxchd = row.PaxChd;
                secao.paxinf = row.PaxInf;
                secao.paxadttrc = row.PaxAdtTrc;
                secao.paxchdtrc = row.PaxChdTrc;
                secao.paxinftrc = row.PaxInfTrc;

                // Stores the stage baggage and the section counts before the stage recalculation
                // is called for this row.
                dcObvarix.SubmitChanges();

                AtualizarSigDiarioTrechoComb(combinada); // Soma os passageiros das seções na combinada
                combinadas.Add(combinada);
            }

            foreach (ImportarDadosVooProcessadosDsDTO.dtCnxOutRow row in dsDadosVooProc.dtCnxOut)
            {
                // A transit is identified by the stage plus the connection destination airport and
                // the connection flight number, so one stage can hold several transits.
                sig_diariotrechocombtran transito = dcObvarix.sig_diariotrechocombtrans.SingleOrDefault(r =>
                    r.seqvoodia == row.SeqVooDia && r.seqtrecho == row.SeqTrecho && r.seqcombinada == row.SeqCombinada &&
                    r.seqaeropdest == row.SeqAeropDestCnxOut && r.nrvoo == row.NumeroVooCnxOut);

                if (transito == null)
                {
                    transito = new sig_diariotrechocombtran { seqvoodia = row.SeqVooDia, seqtrecho = row.SeqTrecho, seqcombinada = row.SeqCombinada, seqaeropdest = row.SeqAeropDestCnxOut, nrvoo = row.NumeroVooCnxOut };
                    dcObvarix.sig_diariotrechocombtrans.InsertOnSubmit(transito);
                }
                else
                {
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, transito);
                }

                // paxeconomica counts adults and children together, and paxchd also stores the
                // children alone; for example, 10 adults and 2 children give paxeconomica 12 and
                // paxchd 2. Infants go only to paxinf.
                transito.paxeconomica = row.PaxAdt + row.PaxChd;
                transito.paxchd = row.PaxChd;
                transito.paxinf = row.PaxInf;
                transito.baglivre = row.BagLivre;
                transito.bagexcesso = row.BagExcesso;

                sig_diariotrechocombtransecao transitoSecao = dcObvarix.sig_diariotrechocombtransecaos.SingleOrDefault(r =>
                    r.seqvoodia == row.SeqVooDia && r.seqtrecho == row.SeqTrecho && r.seqcombinada == row.SeqCombinada &&
                    r.seqaeropdest == row.SeqAeropDestCnxOut && r.nrvoo == row.NumeroVooCnxOut && r.secao == row.Secao);

                if (transitoSecao == null)
                {
                    transitoSecao = new sig_diariotrechocombtransecao { seqvoodia = row.SeqVooDia, seqtrecho = row.SeqTrecho, seqcombinada = row.SeqCombinada, seqaeropdest = row.SeqAeropDestCnxOut, nrvoo = row.NumeroVooCnxOut, secao = row.Secao };
                    dcObvarix.sig_diariotrechocombtransecaos.InsertOnSubmit(transitoSecao);
                }
                else
                {
                    dcObvarix.Refresh(RefreshMode.KeepCurrentValues, transitoSecao);
                }

                transitoSecao.paxadt = row.PaxAdt;
                transitoSecao.paxchd = row.PaxChd;
                transitoSecao.paxinf = row.PaxInf;

                dcObvarix.SubmitChanges();

                AtualizarSigDiarioTrechoComb(transito); // Soma os trânsitos na combinada

                // The check compares seqcombinada alone; if no collected stage has that number,
                // the stage is fetched with Single and added.
                if (!combinadas.Any(c => c.seqcombinada == row.SeqCombinada))
                {
                    combinadas.Add(dcObvarix.sig_diariotrechocombs.Single(r => r.seqvoodia == row.SeqVooDia && r.seqtrecho == row.SeqTrecho && r.seqcombinada == row.SeqCombinada));
                }
            }

            foreach (sig_diariotrechocomb combinada in combinadas)
            {
                AtualizarSigDiarioTrechoCombSecao(combinada); // Soma as seções dos trânsitos nas seções da combinada
            }

            // As seções e os totais do trecho valem para todas as combinadas do trecho.
            if (combinadas.Count > 0)
            {
                // When both input tables are empty, the list stays empty and neither the leg
                // sections nor the leg totals are recalculated.
                AtualizarSigDiarioTrechoSecao(combinadas[0]);
                AtualizarSigDiarioTrecho(combinadas[0]);
            }
        }

        #endregion
    }
}
