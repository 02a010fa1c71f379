/*
 * Returns all trip function rows sorted by description, through a data context owned by the
 * instance and released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
   public class FuncaoTripDAL : IDisposable
    {
        OBVARIXDataContext dcObvarix;

        public FuncaoTripDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        public List<sig_funcaotrip> SelectAll()
        {
            var query =
           from f in dcObvarix.sig_funcaotrips
           orderby f.descrfuncaotrip
           select f;

            // ToList loads the rows now, so they can be used after the context is disposed.
            return query.ToList();
        }
    }
}
