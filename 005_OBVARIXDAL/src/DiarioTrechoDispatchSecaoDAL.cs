/*
 * Saves and reads the dispatch data for one flight leg, identified by a flight-day sequence and a
 * leg sequence: passenger counts per section and the loads of four holds. Saving runs in one
 * transaction on the data context's connection. It deletes the leg's existing section rows,
 * inserts the new ones and inserts or updates the hold row. It then queries those same tables to
 * compare the totals with the aircraft's capacity. Any capacity message rolls the whole save back,
 * so rows are kept only when both checks pass. One data context, created per instance and released
 * by Dispose, serves every method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using System.Data.Linq;
using System.Data;
using System.Data.Common;

namespace OBVARIX.DAL
{
    public partial class DiarioTrechoDispatchSecaoDAL : IDisposable
    {
        /// <summary>
        /// Data context created in the constructor and owned by this instance; every query and save
        /// goes through it.
        /// </summary>
        private OBVARIXDataContext dcObvarix;
        public DiarioTrechoDispatchSecaoDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// SELECIONA LISTA DE SECOES DE ACORDO COM O VOO/DIA E TRECHO
        /// </summary>
        /// <param name="seqVooDia">Vôo dia da etapa que o usuário cadastrou</param>
        /// <param name="seqTrecho">Trecho que o usuário cadastrou</param>
        /// <returns></returns>
        public List<sig_diariotrechodispatchsecao> SelectDadosSecoes(int seqVooDia, int seqTrecho)
        {
            try
            {
                // Filters on both keys and sorts by section number, so callers get the sections in
                // order; a leg with no rows gives an empty list.
                return dcObvarix.sig_diariotrechodispatchsecaos.Where(DTDS => DTDS.seqvoodia == seqVooDia && DTDS.seqtrecho == seqTrecho).OrderBy(DTDS => DTDS.secao).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public sig_diariotrechodispatchporao SelectDadosPoroes(int seqVooDia, int seqTrecho)
        {
            try
            {
                // SingleOrDefault gives null when the leg has no hold row and throws if more than
                // one row matches; the catch rethrows that exception.
                return dcObvarix.sig_diariotrechodispatchporaos.Where(DTDP => DTDP.seqvoodia == seqVooDia && DTDP.seqtrecho == seqTrecho).SingleOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Salvar os dados do dispatch
        /// </summary>
        /// <param name="listaSecoes">Passa a lista de seções</param>
        /// <returns></returns>
        public List<string> GravarEtapaDispatchSecoes(List<sig_diariotrechodispatchsecao> listaSecoes, sig_diariotrechodispatchporao trechoDispatchPorao)
        {
            DbTransaction transaction = null;

            try
            {
                // The connection is opened here so that every SubmitChanges and query below runs
                // on it and in the transaction set on the context; the finally block closes it.
                dcObvarix.Connection.Open();
                transaction = dcObvarix.Connection.BeginTransaction();
                dcObvarix.Transaction = transaction;

                // Deleting before inserting makes the new list replace the leg's sections instead
                // of adding to them; the leg keys come from the hold object, not from the section
                // list.
                ExcluirSecoes(trechoDispatchPorao);

                GravarDadosSecoesPax(listaSecoes); // Grava os dados do cadastro das seções
                GravarDadosPorao(trechoDispatchPorao); // Grava os dados do cadastro dos porões da aeronave

                List<string> listaMensagens = new List<string>();

                // Both checks run after the writes and inside the transaction, so their queries
                // read the rows just saved rather than the old ones.
                listaMensagens.AddRange(VerificarCapacidadeAeronave(trechoDispatchPorao)); // Verifica a capacidade de passageiro e carga da aeronave
                listaMensagens.AddRange(VerificarCapacidadeAeronavePorSecao(trechoDispatchPorao)); // Verifica a capacidade de passageiro e carga da aeronave por seção

                // Any message undoes the delete and both writes, and an empty list means the save
                // was committed. Example: 112 counted passengers against a capacity of 110 rolls
                // everything back and returns one message.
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
                // Rolls back only once BeginTransaction has run; if Open fails, transaction is
                // still null and the exception is just rethrown.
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

        private void ExcluirSecoes(sig_diariotrechodispatchporao trechoDispatchPorao)
        {
            List<sig_diariotrechodispatchsecao> listaSecoes = dcObvarix.sig_diariotrechodispatchsecaos.Where(SDTDS =>
                SDTDS.seqvoodia == trechoDispatchPorao.seqvoodia &&
                SDTDS.seqtrecho == trechoDispatchPorao.seqtrecho).ToList();

            // Skips the submit when nothing matched; if the new list is empty, the leg is left
            // with no sections.
            if (listaSecoes.Count > 0)
            {
                dcObvarix.sig_diariotrechodispatchsecaos.DeleteAllOnSubmit(listaSecoes);
                dcObvarix.SubmitChanges();
            }
        }

        private void GravarDadosSecoesPax(List<sig_diariotrechodispatchsecao> listaSecoes)
        {
            // Grava a lista de seções
            dcObvarix.sig_diariotrechodispatchsecaos.InsertAllOnSubmit(listaSecoes);
            // With an empty list nothing is queued, so this submit writes no rows.
            dcObvarix.SubmitChanges();
        }

        private void GravarDadosPorao(sig_diariotrechodispatchporao trechoDispatchPorao)
        {
            // When an existing hold row is found, the four hold values and the dispatch time are
            // copied onto it; otherwise the passed object itself is inserted and becomes tracked
            // by this context.
            sig_diariotrechodispatchporao vDiarioTrechoDispatchPorao = dcObvarix.sig_diariotrechodispatchporaos.SingleOrDefault(r =>
                    r.seqvoodia == trechoDispatchPorao.seqvoodia &&
                    r.seqtrecho == trechoDispatchPorao.seqtrecho);

            if (vDiarioTrechoDispatchPorao != null)
            {
                vDiarioTrechoDispatchPorao.porao1 = trechoDispatchPorao.porao1;
                vDiarioTrechoDispatchPorao.porao2 = trechoDispatchPorao.porao2;
                vDiarioTrechoDispatchPorao.porao3 = trechoDispatchPorao.porao3;
                vDiarioTrechoDispatchPorao.porao4 = trechoDispatchPorao.porao4;
                vDiarioTrechoDispatchPorao.dthrdispatch = trechoDispatchPorao.dthrdispatch;

                // KeepCurrentValues reloads the row's database values as its originals but keeps
                // the values just assigned, so the submit writes them as an update.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, vDiarioTrechoDispatchPorao);
                dcObvarix.SubmitChanges();
            }
            else
            {
                dcObvarix.sig_diariotrechodispatchporaos.InsertOnSubmit(trechoDispatchPorao);
                dcObvarix.SubmitChanges();
            }
        }

        private List<string> VerificarCapacidadeAeronave(sig_diariotrechodispatchporao trechoDispatchPorao)
        {
            int vSeqVooDia = Convert.ToInt32(trechoDispatchPorao.seqvoodia);
            int vSeqTrecho = Convert.ToInt32(trechoDispatchPorao.seqtrecho);

            // Busca a Capac_Pasx e Capac_CGA correspondente ao trecho selecionado pelo usuário
            var vDataCapac = (from DT in dcObvarix.sig_diariotrechos
                              where DT.seqvoodia == vSeqVooDia && DT.seqtrecho == vSeqTrecho
                              select new
                              {
                                  // Single throws when the leg row is missing or duplicated; the
                                  // save's catch receives that exception and rolls back.
                                  Capac_Pax = DT.sig_aeronave.capac_pax,
                                  Capac_CGA = DT.sig_aeronave.capac_cga
                              }).Single();

            // Busca a soma dos porões correspondente ao trecho que usuário selecionou
            var vSomaPoroes = (from DTDP in dcObvarix.sig_diariotrechodispatchporaos
                               where DTDP.seqvoodia == vSeqVooDia && DTDP.seqtrecho == vSeqTrecho
                               select new
                               {
                                   // The four holds are added inside the query. Because the hold
                                   // row was just written, this returns one sum, for example 500 +
                                   // 300 + 200 + 0 = 1000.
                                   somaPorao = DTDP.porao1 + DTDP.porao2 + DTDP.porao3 + DTDP.porao4
                               }).SingleOrDefault();

            // Busca a soma dos passageiros de acordo com a seção do trecho que usuário selecionou
            var vSomaPaxSecao = (from DTDS in dcObvarix.sig_diariotrechodispatchsecaos
                                 where DTDS.seqvoodia == vSeqVooDia && DTDS.seqtrecho == vSeqTrecho
                                 group DTDS by new
                                 {
                                     // Grouping on keys the filter has already fixed yields one
                                     // group with the totals, or no group when the leg has no
                                     // section rows, which makes the result null.
                                     SVD = DTDS.seqvoodia,
                                     ST = DTDS.seqtrecho
                                 } into grp
                                 select new
                                 {
                                     somaPaxAdt = grp.Sum(o => o.paxadt),
                                     somaPaxChd = grp.Sum(o => o.paxchd),
                                     somaPaxInf = grp.Sum(o => o.paxinf),
                                     somaPaxPad = grp.Sum(o => o.paxpad),
                                     somaPaxDhc = grp.Sum(o => o.paxdhc),
                                 }).SingleOrDefault();

            // Cria lista de mensagem
            List<string> listaMensagens = new List<string>();

            // Verifica a quantidade de passageiros por seção
            if (vSomaPaxSecao != null)
            {
                // Only adults, children and the pad count are compared with seat capacity; the
                // infant and deadhead sums are computed but not compared. Example: 100 + 10 + 2 =
                // 112 > 110 adds a message.
                if ((vSomaPaxSecao.somaPaxAdt + vSomaPaxSecao.somaPaxChd + vSomaPaxSecao.somaPaxPad) > vDataCapac.Capac_Pax)
                {
                    listaMensagens.Add("A capacidade de passageiros foi excedida. Capacidade Máxima: " +
                                        vDataCapac.Capac_Pax.ToString());
                }
            }
            
            // Verifica a quantidade de carga por porões
            if (vSomaPoroes != null)
            {
                // A null cargo capacity skips the check, so any hold load passes. Example: holds
                // totalling 1000 against a capacity of 900 add one message.
                if (vDataCapac.Capac_CGA != null)
                {
                    if (vSomaPoroes.somaPorao > vDataCapac.Capac_CGA.Value)
                    {
                        listaMensagens.Add("A capacidade de carga foi excedida. Capacidade Máxima: " +
                            vDataCapac.Capac_CGA.Value.ToString());
                    }
                }
            }

            return listaMensagens;
        }

        /// <summary>
        /// Verifica, seção a seção, se os passageiros (adultos, crianças e pad, como na verificação
        /// do total) excedem a capacidade da seção da aeronave (sig_secaoarm).
        /// </summary>
        private List<string> VerificarCapacidadeAeronavePorSecao(sig_diariotrechodispatchporao trechoDispatchPorao)
        {
            int vSeqVooDia = Convert.ToInt32(trechoDispatchPorao.seqvoodia);
            int vSeqTrecho = Convert.ToInt32(trechoDispatchPorao.seqtrecho);

            // The leg's aircraft prefix selects which section capacity rows apply; Single throws
            // if the leg row is missing or duplicated.
            string vPrefixo = (from DT in dcObvarix.sig_diariotrechos
                               where DT.seqvoodia == vSeqVooDia && DT.seqtrecho == vSeqTrecho
                               select DT.sig_aeronave.prefixo).Single();

            // This is an inner join, so a dispatch section with no sig_secaoarm row for this
            // prefix and section number drops out and is not checked.
            var vSecoes = (from DTDS in dcObvarix.sig_diariotrechodispatchsecaos
                           join SA in dcObvarix.sig_secaoarms on DTDS.secao equals SA.secao
                           where DTDS.seqvoodia == vSeqVooDia && DTDS.seqtrecho == vSeqTrecho && SA.prefixo == vPrefixo
                           orderby DTDS.secao
                           select new
                           {
                               DTDS.secao,
                               somaPax = DTDS.paxadt + DTDS.paxchd + DTDS.paxpad,
                               SA.capac_pax
                           }).ToList();

            List<string> listaMensagens = new List<string>();

            foreach (var vSecao in vSecoes)
            {
                if (vSecao.somaPax > vSecao.capac_pax)
                {
                    // The section number is turned into a letter by adding it to character code
                    // 64, so section 1 is reported as 'A' and section 3 as 'C'.
                    listaMensagens.Add("[Setor " + Convert.ToChar(64 + Convert.ToInt32(vSecao.secao)) + "] A capacidade de passageiros da seção foi excedida. Capacidade Máxima: " +
                                        vSecao.capac_pax.ToString());
                }
            }

            return listaMensagens;
        }

        public void Dispose()
        {
            // Releases the context created in the constructor; every method of this instance
            // depends on it.
            dcObvarix.Dispose();
        }
    }
}
