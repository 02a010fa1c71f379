/*
 * Reads the SMTP settings (server, login, password, port and secure flag) from sig_parametros into
 * an EmailDTO. It uses a data context that the instance creates in its constructor and releases in
 * Dispose.
 */
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;
using System.Linq;


namespace OBVARIX.DAL
{
    /// <summary>
    /// Classe de acesso a dados do E-mail
    /// </summary>
    public class EmailDAL : IDisposable
    {
        #region Propriedades

        private OBVARIXDataContext dcObvarix;

        #endregion Propriedades

        #region Construtor

        /// <summary>
        /// Construtor
        /// </summary>
        public EmailDAL()
        { 
            this.dcObvarix = new OBVARIXDataContext();
        }

        #endregion Construtor

        /// <summary>
        /// Obtém os parametros para o envio de email.
        /// </summary>
        public EmailDTO ObterParametrosEnvioEmail()
        {
            // Only the first row returned is used, and no ordering is applied. First throws
            // InvalidOperationException when sig_parametros has no rows.
            EmailDTO email = (from param in dcObvarix.sig_parametros
                              select new EmailDTO
                              {
                                  SmtpServer = param.smtpserver,
                                  SmtpServerLogin = param.smtpserverlogin,
                                  SmtpServerSenha = param.smtpserversenha,
                                  SmtpPort = param.smtpport,
                                  SmtpSecure = param.smtpsecure
                              }).First();
            return email;
        }

        #region Dispose

        /// <summary>
        /// Call this after the query. The shared context cannot be used once it is released.
        /// </summary>
        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion Dispose
    }
}
