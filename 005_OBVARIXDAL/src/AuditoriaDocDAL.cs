/*
 * Saves document audit records through an owned LINQ to SQL context, stamping each with the
 * current local time and keeping its key as given.
 */
using System;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class AuditoriaDocDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

               
        public AuditoriaDocDAL()
        {
            dcObvarix = new OBVARIXDataContext();       
        }
        
        public void Insert(sig_auditoriadoc regAuditoriaDocNovo)
        {
            regAuditoriaDocNovo.dthralteracao = DateTime.Now;

            dcObvarix.sig_auditoriadocs.InsertOnSubmit(regAuditoriaDocNovo);
            // SubmitChanges writes the row at once, so each Insert is saved separately.
            dcObvarix.SubmitChanges();
        }



        public void Dispose()
        {
             dcObvarix.Dispose();
        }


    }
}
