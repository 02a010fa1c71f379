/*
 * Reads activity rows through a LINQ to SQL data context owned by each instance. One method lists
 * filtered activities, another fetches one activity by key, and Dispose releases the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;

using System.Data.SqlTypes;


namespace OBVARIX.DAL
{
    public class AtividadeDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;
        public AtividadeDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public List<sig_atividade> SelectAtividadeAll() 
        {
            try
            {
            // Keeps only rows whose flgbloqueado equals 78 and whose codtipoatividade is "CURSO",
            // ordered by description; ToList runs the query before returning.
            return (from atividade in dcObvarix.sig_atividades
                    orderby atividade.descricao
                    where (atividade.flgbloqueado == 78) && (atividade.codtipoatividade == "CURSO")
                    select atividade).ToList();
             }
            catch (Exception ex)
            {
                throw ex;
            }
                
        }

        public sig_atividade SelectAtividade(decimal id)
        {
            // Returns null when no row has this seqatividade.
            return dcObvarix.sig_atividades.Where(n => n.seqatividade == id).FirstOrDefault();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

    }
}
