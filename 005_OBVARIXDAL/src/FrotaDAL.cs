/*
 * Loads the fleet rows whose flgfrotaempresa is 'S', ordered by codfrota, through a data context
 * each instance creates for itself. Dispose releases that context, so dispose the DAL once its
 * results are in hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.Common;
using System.Data;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class FrotaDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public FrotaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public List<sig_frota> SelectFrotaEmpresaAll()
        {
            //select * from sig_frota where flgfrotaempresa = 'S'
            return dcObvarix.sig_frotas.Where(Frota => Frota.flgfrotaempresa == 'S').OrderBy(Frota => Frota.codfrota).ToList();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
