using System;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Classe que contém as regras de negócio e operações no banco de dados, relativos a E-mail.
    /// </summary>
    public class EmailBL : IDisposable
    {
        private EmailDAL objEmailDAL;

        /// <summary>
        /// One EmailDAL per instance, released by Dispose.
        /// </summary>
        public EmailBL()
        {
            objEmailDAL = new EmailDAL();
        }

        /// <summary>
        /// Método para obter os dados do email.
        /// </summary>
        /// <returns>Classe EmailDTO com dados do email.</returns>
        public EmailDTO ObterParametrosEnvioEmail()
        {
            return objEmailDAL.ObterParametrosEnvioEmail();
        }

        /// <summary>
        /// Dispose Classes
        /// </summary>
        public void Dispose()
        {
            objEmailDAL.Dispose();
        }

    }
}
