/*
 * Reads the section rows of every combined stage of one flight leg through a private data context,
 * ordered by combined stage and then by section, so the rows of one stage sit next to each other
 * in the list. Dispose releases the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class DiarioTrechoCombSecaoDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public DiarioTrechoCombSecaoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Seções de todas as combinadas do trecho.
        /// </summary>
        public List<sig_diariotrechocombsecao> SelectCombinadasSecao(int seqVooDia, int seqTrecho)
        {
            return dcObvarix.sig_diariotrechocombsecaos.Where(DTCS => DTCS.seqvoodia == seqVooDia && DTCS.seqtrecho == seqTrecho)
                                                       .OrderBy(DTCS => DTCS.seqcombinada).ThenBy(DTCS => DTCS.secao).ToList();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
