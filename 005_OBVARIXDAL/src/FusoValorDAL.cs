using OBVARIX.DataLinqLayer;
using System;


namespace OBVARIX.DAL
{
    /// <summary>
    /// Classe de acesso a dados.
    /// </summary>
    public class FusoValorDAL : IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Only holds a data context, which is created in the constructor and released by Dispose.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        #endregion

        public FusoValorDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        #region Dispose

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}
