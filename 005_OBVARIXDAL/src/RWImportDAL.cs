using System;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    public class RWImportDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public RWImportDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        #region IDisposable Members

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}
