using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using System;

namespace OBVARIX.DAL
{
    public class PaisDAL : IDisposable
    {
        /// <summary>
        /// Retorna todos os países com seus dados (Código do país, ID do país, Nome e Nacionalidade)
        /// </summary>
        /// <returns>Lista de países</returns>
        public List<sig_pais> ObterPaises()
        {
            var consulta = from n in context.sig_pais
                           select n;

            // The sort is part of the query, so the database orders the countries by name before
            // ToList runs.
            return consulta.OrderBy(n => n.nomepais).ToList();
        }


        OBVARIXDataContext context;

        public PaisDAL()
        {
            context = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
