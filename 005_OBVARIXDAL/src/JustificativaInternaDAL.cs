/*
 * Reads the internal justifications that are not blocked and whose parent justification type is
 * not 'B', ordered by id. Each one is mapped to a DTO whose label joins the id and the
 * description, for display lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    public class JustificativaInternaDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public JustificativaInternaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public List<JustificativaInternaDTO> SelectJustificativaInterna()
        {
            return dcObvarix.sig_justifinternas
            .Where(SJI => SJI.flgbloqueado == 'N' &&
                          SJI.sig_justificativa.tipojustificativa != 'B')
            .OrderBy(o => o.idjustifinterna)
            .Select(SJI => new JustificativaInternaDTO
            {
                IdJustifInterna = SJI.idjustifinterna,
                Id_Descricao_JustifInterna = SJI.idjustifinterna + " - " + SJI.descrjustifinterna
            }).ToList();
        }
        public void Dispose()
        {
            // Releases the data context created in the constructor.
            dcObvarix.Dispose();
        }
    }
}
