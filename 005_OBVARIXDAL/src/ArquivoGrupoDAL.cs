/*
 * Reads file-group rows through a LINQ to SQL data context that each instance creates and owns;
 * callers must dispose the instance to free it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;

using System.Data.SqlTypes;


namespace OBVARIX.DAL
{
    public class ArquivoGrupoDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

               
        public ArquivoGrupoDAL()
        {
            dcObvarix = new OBVARIXDataContext();       
        }
        //RETORNA TODOS OS GRUPOS
        public List<sig_arquivogrupo> SelectArquivoGrupoAll()
        {
            // Sorted by group name; ToList runs the query at once, so the returned list does not
            // depend on the context.
            return (from ArqGrupo in dcObvarix.sig_arquivogrupos
                    orderby ArqGrupo.nomegrupo
                    select ArqGrupo).ToList();
        }

        public void Dispose()
        {
             dcObvarix.Dispose();
        }

    }
}
