/*
 * Reads cargo rows through a LINQ to SQL data context that each instance creates in its
 * constructor and releases in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class CargoDAL : IDisposable
    {
        OBVARIXDataContext dcObvarix;

        public CargoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public List<sig_cargo> SelectCargoAll()
        {
            var query =
            from Cargo in dcObvarix.sig_cargos
            orderby Cargo.codcargo ascending
            select Cargo;

            // ToList runs the query at once, so the returned rows stay usable after Dispose.
            return query.ToList();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
