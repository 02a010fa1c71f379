using System;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class ReenvioSenhaBL : IDisposable
    {
        private TripulanteDAL objTripulanteDAL;
        private ReenvioSenhaDAL objReenvioSenhaDAL;

        /// <summary>
        /// Construtor
        /// </summary>
        public ReenvioSenhaBL() 
        {
            objTripulanteDAL = new TripulanteDAL();
            objReenvioSenhaDAL = new ReenvioSenhaDAL();
        }
       
        /// <summary>
        /// Método que recupera um tripulante
        /// </summary>
        /// <param name="usuario"></param>
        /// <param name="cpf"></param>
        /// <returns></returns>
        public sig_tripulante ObterTripulante(string usuario, string cpf)
        {
            return objTripulanteDAL.ObterTripulante(usuario, cpf);
        }

        /// <summary>
        /// Método para enviar o email
        /// </summary>
        /// <param name="tripulante"></param>
        public void EnviarEmail(sig_tripulante tripulante)
        {
            objReenvioSenhaDAL.EnviarEmail(tripulante);
        }

        /// <summary>
        /// Dispose Classes
        /// </summary>
        public void Dispose()
        {
            objTripulanteDAL.Dispose();
            objReenvioSenhaDAL.Dispose();
        }
    }
}
