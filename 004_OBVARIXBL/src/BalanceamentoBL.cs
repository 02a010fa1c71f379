/*
 * Exposes balance data by forwarding to two DALs: envelope points for an aircraft prefix, and
 * stored balance points for a daily flight, leg and edition number. Nothing is filtered or
 * computed here. Both DALs are created in the constructor and released together in Dispose.
 */
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;
using System.Collections.Generic;

namespace OBVARIX.BL
{
    public class BalanceamentoBL : IDisposable
    {
        private AeronaveEnvelopeDAL objAeronaveEnvelopeDAL;
        private DiarioTrechoDispatchPasseioCgDAL objDiarioTrechoDispatchPasseioCgDAL;

        public BalanceamentoBL()
        {
            objAeronaveEnvelopeDAL = new AeronaveEnvelopeDAL();
            objDiarioTrechoDispatchPasseioCgDAL = new DiarioTrechoDispatchPasseioCgDAL();
        }

        public List<sig_aeronaveenvelope> SelectAeronaveEnvelope(string prefixo)
        {
            return objAeronaveEnvelopeDAL.SelectAeronaveEnvelope(prefixo);
        }

        public List<sig_diariotrechodispatchpasseiocg> SelectPontosBalanceamento(int seqVooDia, int seqTrecho, string numEdicao)
        {
            return objDiarioTrechoDispatchPasseioCgDAL.SelectPontosBalanceamento(seqVooDia, seqTrecho, numEdicao);
        }

        public void Dispose()
        {
            objAeronaveEnvelopeDAL.Dispose();
            objDiarioTrechoDispatchPasseioCgDAL.Dispose();
        }
    }
}
