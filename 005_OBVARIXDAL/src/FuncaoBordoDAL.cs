/*
 * Loads every on-board function row, sorted by its description text, through a data context the
 * instance owns. Callers dispose the DAL to release that context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.Common;
using System.Data;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class FuncaoBordoDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public FuncaoBordoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        public List<sig_funcaobordo> SelectAll()
        {
            //select * from sig_funcaobordo
            return dcObvarix.sig_funcaobordos.OrderBy(f => f.descrfuncaobordo).ToList();
        }
    }
}
