using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Airport lists used when releasing crew presentation.
    /// </summary>
    public class LiberaApresentTripBL : IDisposable
    {
        AeroportoDAL objAeroportoDAL;

        /// <summary>
        /// Construtor
        /// </summary>
        public LiberaApresentTripBL() 
        {
            objAeroportoDAL = new AeroportoDAL();
        }

        /// <summary>
        /// Método que retorna uma lista de aeroportos
        /// </summary>
        /// <returns></returns>
        public List<sig_aeroporto> SelectAeroportoAll()
        {
            return objAeroportoDAL.SelectAeroportoAll();
        }

        /// <summary>
        /// Método que retorna uma lista de aeroportos DTO
        /// </summary>
        /// <returns></returns>
        public List<AeroportoDTO> SelectAeroportoDtoAll()
        {
            return objAeroportoDAL.SelectAeroportoDtoAll();
        }

        /// <summary>
        /// Dispose Classes
        /// </summary>
        public void Dispose()
        {
            objAeroportoDAL.Dispose();
        }
    }
}
