using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Forwards monthly flight hour queries for one crew member and year to the DAL.
    /// </summary>
    public class HorasVooMensaisBL : IDisposable
    {
        private HorasVooMensaisDAL objHorasVooMensaisDAL;

        public HorasVooMensaisBL()
        {
            objHorasVooMensaisDAL = new HorasVooMensaisDAL();
        }

        /// <summary>
        /// Método para obter as horas de voos dos anos passados (vigente e anterior).
        /// </summary>
        /// <param name="seqTripulante"></param>
        /// <param name="ano"></param>
        /// <returns></returns>
        public List<HorasVooMensaisDTO> ObterHorasVooMensais(decimal seqTripulante, int ano, bool obterHorasPublicadas)
        {
            return objHorasVooMensaisDAL.ObterHorasVooMensais(seqTripulante, ano, obterHorasPublicadas);
        }

        /// <summary>
        /// Método para obter as horas de voos que estão no mês fechado ainda não publicado.
        /// </summary>
        /// <param name="seqTripulante"></param>
        /// <param name="ano"></param>
        /// <returns></returns>
        public List<HorasVooMensaisDTO> ObterHorasVooMensaisFechado(decimal seqTripulante, int ano, bool obterHorasPublicadas)
        {
            return objHorasVooMensaisDAL.ObterHorasVooMensaisFechado(seqTripulante, ano, obterHorasPublicadas);
        }

        public void Dispose()
        {
            objHorasVooMensaisDAL.Dispose();
        }
    }
}
