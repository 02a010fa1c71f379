using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class RWImportBL : IDisposable
    {
        private RWImportDAL objRWImportDAL;

        public RWImportBL()
        {
            objRWImportDAL = new RWImportDAL();
        }

        /// <summary>
        /// Método que retorna os Voos não processados
        /// </summary>
        /// <returns></returns>
        public List<VoosRWImportDTO> SelectVoosRWImport()
        {
            return objRWImportDAL.SelectVoosRWImport();
        }

        /// <summary>
        /// Dispose Classes
        /// </summary>
        public void Dispose()
        {
            objRWImportDAL.Dispose();
        }

    }
}
