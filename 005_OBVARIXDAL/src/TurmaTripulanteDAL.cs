using System;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class TurmaTripulanteDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public TurmaTripulanteDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }  

        /// <summary>
        /// Saves the enrollment at once. A failed submit throws and nothing is stored.
        /// </summary>
        public void Gravar(sig_turmatripulante participante)
        {
            dcObvarix.sig_turmatripulantes.InsertOnSubmit(participante);
            dcObvarix.SubmitChanges();
        }
    }
}
