/*
 * Stores audit records through an owned LINQ to SQL context, giving each one a new key and the
 * current local time before saving it at once.
 */
using System;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class AuditoriaDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

               
        public AuditoriaDAL()
        {
            dcObvarix = new OBVARIXDataContext();       
        }
        
        public void Insert(sig_auditoria regAuditoriaNovo)
        {
            // The new key is the largest existing seqauditoria plus one, so a max of 41 gives 42;
            // the leading 0 makes an empty table give 1.
            int seqAudtoria = Convert.ToInt32(new decimal[] {0}.Concat(from Auditoria in dcObvarix.sig_auditorias
                                    select Auditoria.seqauditoria).Max()) + 1;

            regAuditoriaNovo.seqauditoria = seqAudtoria;
            regAuditoriaNovo.dthralteracao = DateTime.Now;

            dcObvarix.sig_auditorias.InsertOnSubmit(regAuditoriaNovo);
            dcObvarix.SubmitChanges();
        }



        public void Dispose()
        {
             dcObvarix.Dispose();
        }


    }
}
