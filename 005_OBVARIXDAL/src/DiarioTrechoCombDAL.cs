using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Consultas das etapas combinadas (sig_diariotrechocomb) de um trecho, usadas na importação dos dados do voo.
    /// </summary>
    public class DiarioTrechoCombDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public DiarioTrechoCombDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Códigos IATA dos destinos das combinadas do trecho.
        /// </summary>
        public string[] SelectAeropDestCombinadas(int seqVooDia, int seqTrecho)
        {
            return (from DTC in dcObvarix.sig_diariotrechocombs
                    where DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho
                    orderby DTC.seqcombinada
                    select DTC.sig_aeroportoDestino.codiata).ToArray();
        }

        /// <summary>
        /// Código IATA do destino da combinada.
        /// </summary>
        public string SelectAeropDestComb(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return (from DTC in dcObvarix.sig_diariotrechocombs
                    where DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho && DTC.seqcombinada == seqCombinada
                    select DTC.sig_aeroportoDestino.codiata).SingleOrDefault();
        }

        public List<sig_diariotrechocomb> SelectCombinadas(int seqVooDia, int seqTrecho)
        {
            return dcObvarix.sig_diariotrechocombs.Where(DTC => DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho)
                                                  .OrderBy(DTC => DTC.seqcombinada).ToList();
        }

        /// <summary>
        /// Sequência da combinada do trecho cujo destino tem este código IATA, ou null.
        /// </summary>
        public decimal? SelectSeqCombinada(int seqVooDia, int seqTrecho, string codIataAeropDest)
        {
            return (from DTC in dcObvarix.sig_diariotrechocombs
                    where DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho && DTC.sig_aeroportoDestino.codiata == codIataAeropDest
                    select (decimal?)DTC.seqcombinada).FirstOrDefault();
        }

        /// <summary>
        /// Sequência da combinada do trecho cujo destino é a origem de um trecho do voo de conexão
        /// (nroVooCnxOut na mesma data de operação), ou null.
        /// </summary>
        public decimal? SelectSeqCombinadaCnxOut(int seqVooDia, int seqTrecho, DateTime dataOperacao, decimal nroVooCnxOut)
        {
            DateTime data = dataOperacao.Date;

            return (from DTC in dcObvarix.sig_diariotrechocombs
                    where DTC.seqvoodia == seqVooDia && DTC.seqtrecho == seqTrecho &&
                          (from DT in dcObvarix.sig_diariotrechos
                           where DT.sig_diariovoo.nrvoo == nroVooCnxOut && DT.sig_diariovoo.dtoper == data
                           select DT.seqaeroporig).Contains(DTC.seqaeropdest)
                    orderby DTC.seqcombinada
                    select (decimal?)DTC.seqcombinada).FirstOrDefault();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
