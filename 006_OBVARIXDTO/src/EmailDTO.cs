/*
 * Holds SMTP connection settings as plain properties; SmtpPort and SmtpSecure are nullable, so
 * either may be absent.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class EmailDTO
    {
        public string SmtpServer { get; set; }

        public string SmtpServerLogin { get; set; }

        public string SmtpServerSenha { get; set; }

        public decimal? SmtpPort { get; set; }

        public char? SmtpSecure { get; set; }
    }
}
