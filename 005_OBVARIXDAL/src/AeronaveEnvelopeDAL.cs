/*
 * Reads one aircraft's envelope rows from the OBVARIX LINQ data context, filtered by prefix. Each
 * instance opens its own context and Dispose releases it, so query results should be taken before
 * disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class AeronaveEnvelopeDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public AeronaveEnvelopeDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Metodo responsável por retorna os envelopes de uma aeronave passando prefixo
        /// </summary>
        public List<sig_aeronaveenvelope> SelectAeronaveEnvelope(string prefixo)
        {
            try
            {

                // Rows are sorted by envelope, then ordem, so each envelope's points come out
                // together and in sequence. ToList runs the query right away, while the context is
                // still open.
                var lstAeronaveEnvelope = (from aeronaveEnvelope in dcObvarix.sig_aeronaveenvelopes
                                           where aeronaveEnvelope.prefixo == prefixo
                                           orderby aeronaveEnvelope.envelope, aeronaveEnvelope.ordem
                                           select aeronaveEnvelope).ToList();
                return lstAeronaveEnvelope;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        public void Dispose()
        {
            // Closes the context opened in the constructor. Any query made after this point has no
            // live context.
            this.dcObvarix.Dispose();
        }
    }
}
