/*
 * Lists the cities tied to base rows, using one data context per instance that Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;
using System.Data.Linq;

namespace OBVARIX.DAL
{
    public class CidadeDAL : IDisposable
    {
        OBVARIXDataContext dcObvarix;

        public CidadeDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public List<sig_cidade> SelectBaseCidadeAll()
        {
            // The inner join on seqcidade keeps only cities matched by a base row, and a city
            // matched by two bases appears twice because nothing removes duplicates.
            var query =
            from Base in dcObvarix.sig_basetrips
            join Cidade in dcObvarix.sig_cidades
            on Base.seqcidade equals Cidade.seqcidade 
            orderby Cidade.nomecidade ascending 
            select Cidade;

            return query.ToList();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
