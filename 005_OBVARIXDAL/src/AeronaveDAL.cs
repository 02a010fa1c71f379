/*
 * Looks up aircraft records, either the one for a given leg or all of them for listing, with every
 * query running on the one data context that the constructor creates and Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class AeronaveDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public AeronaveDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Aeronave que opera o trecho.
        /// </summary>
        public sig_aeronave SelectAeronave(int seqVooDia, int seqTrecho)
        {
            // Single throws unless exactly one sig_diariotrechos row matches this flight day and
            // leg pair.
            return dcObvarix.sig_diariotrechos.Where(DT => DT.seqvoodia == seqVooDia && DT.seqtrecho == seqTrecho)
                                              .Select(DT => DT.sig_aeronave).Single();
        }

        /// <summary>
        /// Todas as aeronaves, pelo prefixo reduzido (o texto das listas).
        /// </summary>
        public List<sig_aeronave> SelectAeronaveAll()
        {
            return dcObvarix.sig_aeronaves.OrderBy(a => a.prefixored).ToList();
        }

        public void Dispose()
        {
            // After this the instance's context cannot run further queries.
            dcObvarix.Dispose();
        }
    }
}
