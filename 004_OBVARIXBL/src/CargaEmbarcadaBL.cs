/*
 * Serves the carried-cargo report by passing the same filter (a date range, an origin and an
 * optional flight number) to DiarioTrechoDAL for three views: the flight list, a synthetic dataset
 * and an analytic dataset. The single DAL lives as long as the object and is released in Dispose.
 */
using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class CargaEmbarcadaBL : IDisposable
    {
        private DiarioTrechoDAL objDiarioTrechoDAL;
        public CargaEmbarcadaBL()
        {
            objDiarioTrechoDAL = new DiarioTrechoDAL();
        }
        /// <summary>
        /// A null nrVoo is passed through unchanged, and the DAL decides how it filters.
        /// </summary>
        public List<VoosDTO> SelectVoosCargaEmbarcada(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            return objDiarioTrechoDAL.SelectVoosCargaEmbarcada(periodoDe, periodoAte, origem, nrVoo);
        }
        public CargaEmbarcadaSinteticoDsDTO SelectEtapasCombinadasSintetico(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            return objDiarioTrechoDAL.SelectEtapasCombinadasSintetico(periodoDe, periodoAte, origem, nrVoo);
        }
        public CargaEmbarcadaAnaliticoDsDTO SelectEtapasCombinadasAnalitico(DateTime periodoDe, DateTime periodoAte, string origem, int? nrVoo)
        {
            return objDiarioTrechoDAL.SelectEtapasCombinadasAnalitico(periodoDe, periodoAte, origem, nrVoo);
        }
        public void Dispose()
        {
            objDiarioTrechoDAL.Dispose();
        }
    }
}
