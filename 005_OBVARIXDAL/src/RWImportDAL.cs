/*
 * Lists the flight legs flagged for recapture as DTOs. Each instance opens one data context in its
 * constructor and keeps it until Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    public class RWImportDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public RWImportDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Trechos marcados para recaptura ('R') pela importação e ainda não processados.
        /// </summary>
        public List<VoosRWImportDTO> SelectVoosRWImport()
        {
            // A leg matches when either of its two capture flags is 'R'. Results are sorted by
            // operation date, then flight number, then leg sequence. When nothing matches, an
            // empty list is returned.
            return (from DT in dcObvarix.sig_diariotrechos
                    where DT.flgcapturadec == 'R' || DT.flgcapturapou == 'R'
                    orderby DT.sig_diariovoo.dtoper, DT.sig_diariovoo.nrvoo, DT.seqtrecho
                    select new VoosRWImportDTO
                    {
                        SeqVooDia = DT.seqvoodia,
                        SeqTrecho = DT.seqtrecho,
                        DataOperacao = DT.sig_diariovoo.dtoper,
                        NumeroVoo = DT.sig_diariovoo.nrvoo,
                        CodIataAeroportoOrigem = DT.sig_aeroportoOrigem.codiata,
                        CodIataAeroportoDestino = DT.sig_aeroportoDestino.codiata
                    }).ToList();
        }

        #region IDisposable Members

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}
