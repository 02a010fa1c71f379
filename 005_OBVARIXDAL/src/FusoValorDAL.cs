/*
 * Finds the time-zone value that applies to a flight day. It reads the origin airport's time zone
 * and the operation date of the flight's first segment, then picks the sig_fusovalor range that
 * covers that date.
 */
using OBVARIX.DataLinqLayer;
using System;
using System.Linq;


namespace OBVARIX.DAL
{
    /// <summary>
    /// Classe de acesso a dados.
    /// </summary>
    public class FusoValorDAL : IDisposable
    {
        #region Propriedades

        private OBVARIXDataContext dcObvarix;

        #endregion

        public FusoValorDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        #region Consultas

        /// <summary>
        /// Fuso do aeroporto de origem do voo (primeiro trecho) vigente na data de operação, ou null.
        /// </summary>
        public sig_fusovalor SelectFusoValorBySeqVooDia(int seqVooDia)
        {
            // The lowest seqtrecho is the first segment, and only its codfuso and dtoper are
            // carried forward.
            var trecho = (from DT in dcObvarix.sig_diariotrechos
                          where DT.seqvoodia == seqVooDia
                          orderby DT.seqtrecho
                          select new { DT.sig_aeroportoOrigem.codfuso, DT.sig_diariovoo.dtoper }).FirstOrDefault();

            // A flight with no segments yields null.
            if (trecho == null)
                return null;

            // A null dtfim means the range is open-ended. If several ranges cover dtoper, the one
            // with the latest dtinicio wins; if none does, the result is null.
            return (from FV in dcObvarix.sig_fusovalors
                    where FV.codfuso == trecho.codfuso && FV.dtinicio <= trecho.dtoper && (FV.dtfim == null || FV.dtfim >= trecho.dtoper)
                    orderby FV.dtinicio descending
                    select FV).FirstOrDefault();
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}
