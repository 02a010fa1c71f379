/*
 * Sends plain-text notification e-mails through a single SMTP client and a single reusable message
 * built when the object is created. Each constructor resolves the server, login and password from
 * its arguments or from the application settings, and attaches credentials only when both login
 * and password are known. Each send method clears the recipients, sets and checks the sender,
 * splits one or more recipient strings on separators, and keeps only the entries that pass
 * isValidEmail. Any failure during a send, including the method's own checks, is rethrown as an
 * ApplicationException that wraps the original error.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;


namespace OBVARIX.Common
{
    /// <summary>
    /// Classe responsável pelo envio de e-mail do Sistema de [S].
    /// </summary>
    public class Email
    {
        /// <summary>
        /// One message is reused by every send method; its recipients are cleared at the start
        /// of each send.
        /// </summary>
        private MailMessage mensagem;
        /// <summary>
        /// Built by the constructor and reused for every send, so the server, port, SSL and
        /// credential choices made at construction apply to all later messages.
        /// </summary>
        private SmtpClient smtp;

        /// <summary>
        /// Construtor que utiliza os campos de configuração SmtpServer, SmtpServerLogin 
        /// e SmtpServerSenha pra construir a instância do objeto SmtpClient.
        /// </summary>
        public Email()
        {
            mensagem = new MailMessage();

            // A missing or empty SmtpServer setting stops construction with an
            // ApplicationException, so no instance exists without a server.
            String smtpServer = ConfigurationManager.AppSettings["SmtpServer"];
            if (String.IsNullOrEmpty(smtpServer))
                throw new ApplicationException("O servidor smtp não foi definido.");

            smtp = new SmtpClient(smtpServer);

            String smtpServerLogin = ConfigurationManager.AppSettings["SmtpServerLogin"];
            String smtpServerSenha = ConfigurationManager.AppSettings["SmtpServerSenha"];

            // Credentials are assigned only when both settings are non-empty; if either is
            // missing, no credentials are assigned here.
            if (!String.IsNullOrEmpty(smtpServerLogin) && !String.IsNullOrEmpty(smtpServerSenha))
            {
                NetworkCredential SMTPUserInfo = new NetworkCredential(smtpServerLogin, smtpServerSenha);
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = SMTPUserInfo;
            }
        }

        /// <summary>
        /// Each empty argument falls back to its own application setting independently, so an
        /// explicit server can be combined with a login and password taken from configuration.
        /// </summary>
        public Email(String smtpServer, String smtpServerLogin, String smtpServerSenha)
        {
            mensagem = new MailMessage();

            if (String.IsNullOrEmpty(smtpServer))
            {
                smtpServer = ConfigurationManager.AppSettings["SmtpServer"];
                if (String.IsNullOrEmpty(smtpServer))
                    throw new ApplicationException("O servidor smtp não foi definido.");
            }
            smtp = new SmtpClient(smtpServer);

            if (String.IsNullOrEmpty(smtpServerLogin))
                smtpServerLogin = ConfigurationManager.AppSettings["SmtpServerLogin"];

            if (String.IsNullOrEmpty(smtpServerSenha))
                smtpServerSenha = ConfigurationManager.AppSettings["SmtpServerSenha"];

            if (!(String.IsNullOrEmpty(smtpServerLogin)) && (!(String.IsNullOrEmpty(smtpServerSenha))))
            {
                NetworkCredential SMTPUserInfo = new NetworkCredential(smtpServerLogin, smtpServerSenha);
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = SMTPUserInfo;
            }
        }

        /// <summary>
        /// Same fallback rules as the three-argument constructor, with a port and an SSL switch
        /// added.
        /// </summary>
        public Email(String smtpServer, String smtpServerLogin, String smtpServerSenha, int smtpPort, bool enableSsl)
        {
            mensagem = new MailMessage();

            if (String.IsNullOrEmpty(smtpServer))
            {
                smtpServer = ConfigurationManager.AppSettings["SmtpServer"];
                if (String.IsNullOrEmpty(smtpServer))
                    throw new ApplicationException("O servidor smtp não foi definido.");
            }

            // Caso o SSL esteja habilitado, o SMTP é inicializado com a porta informada.
            if(enableSsl)
            {
                smtp = new SmtpClient(smtpServer, smtpPort);
                smtp.EnableSsl = true;
            }
            else
            {
                // With enableSsl false, smtpPort is not passed, so the client is created with only
                // the server name and the port argument has no effect.
                smtp = new SmtpClient(smtpServer);
            }

            if (String.IsNullOrEmpty(smtpServerLogin))
                smtpServerLogin = ConfigurationManager.AppSettings["SmtpServerLogin"];

            if (String.IsNullOrEmpty(smtpServerSenha))
                smtpServerSenha = ConfigurationManager.AppSettings["SmtpServerSenha"];

            if (!String.IsNullOrEmpty(smtpServerLogin) && !String.IsNullOrEmpty(smtpServerSenha))
            {
                NetworkCredential SMTPUserInfo = new NetworkCredential(smtpServerLogin, smtpServerSenha);
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = SMTPUserInfo;
            }
        }

        /// <summary>
        /// Recipients come from the origin airport list and from passeEmailTo, both in To, with the
        /// crew member in CC; the sender and destination fall back to the SolicitacaoPasse settings
        /// when empty.
        /// </summary>
        public void EnviarEmailPasse(String emailAeropOrig, String emailTripulante, String subject, String body, 
            String passeEmailFrom, String passeEmailTo)
        {
            try
            {
                #region DEFINIÇÃO DE PARÂMETROS

                // The message object is shared by all send methods, so the previous call's
                // recipients must be removed before new ones are added.
                mensagem.To.Clear();
                mensagem.CC.Clear();

                // Definição do e-mail de origem da solicitação de passe.
                if (string.IsNullOrEmpty(passeEmailFrom))
                    passeEmailFrom = ConfigurationManager.AppSettings["SolicitacaoPasseEmailFrom"];
                // A null sender, from an empty argument and a missing setting, makes isValidEmail
                // throw; the outer catch wraps that error like any other.
                if (isValidEmail(passeEmailFrom))
                {
                    MailAddress From = new MailAddress(passeEmailFrom);
                    mensagem.From = From;
                }
                else
                    throw new ApplicationException("O e-mail do remetente da solicitação de passe é inválido.");

                // Caso o paramento de configuração 'EnviaEmailAeropOrig' esteja com 'FALSE', o e-mail
                // do aeroporto de origem não será incluido na lista de destinatários do e-mail. 
                if (!String.IsNullOrEmpty(emailAeropOrig))
                {
                    String enviaEmailAeropOrig = ConfigurationManager.AppSettings["EnviaEmailAeropOrig"];
                    // The setting turns the airport copy off only when it reads FALSE in any
                    // letter case: missing, "false" and "False" compare as shown, so "false"
                    // excludes the airport and any other value, such as "no", keeps it.
                    if (String.IsNullOrEmpty(enviaEmailAeropOrig) || enviaEmailAeropOrig.ToUpper() != "FALSE")
                    {
                        // Repeated separators yield empty entries, for example a semicolon
                        // followed by a space gives one empty string between the two addresses;
                        // empty or malformed entries fail isValidEmail and are silently skipped.
                        String[] emailAeropOrigLst = emailAeropOrig.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                        foreach (String email in emailAeropOrigLst)
                        {
                            if (isValidEmail(email))
                                mensagem.To.Add(email);
                        }
                    }
                }

                // Definição do e-mail de destino da solicitação de passe.
                if (String.IsNullOrEmpty(passeEmailTo))
                    passeEmailTo = ConfigurationManager.AppSettings["SolicitacaoPasseEmailTo"];
                // If both the argument and the SolicitacaoPasseEmailTo setting are empty,
                // passeEmailTo is null here, and the resulting exception is wrapped by the outer
                // catch.
                String[] passeEmailToLst = passeEmailTo.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                foreach (String email in passeEmailToLst)
                {
                    if (isValidEmail(email))
                        mensagem.To.Add(email);
                }
                // The count also includes origin-airport addresses added above, so one valid
                // airport address satisfies this check even when passeEmailTo yields no valid
                // entry.
                if (mensagem.To.Count == 0)
                    throw new ApplicationException("O e-mail do destinatário da solicitação de passe é inválido.");

                // Caso o paramento de configuração 'EnviaEmailTripulante' esteja com 'FALSE', o e-mail
                // do tripulante não será incluido na lista de cópia do e-mail. 
                if (!String.IsNullOrEmpty(emailTripulante))
                {
                    String enviaEmailTripulante = ConfigurationManager.AppSettings["EnviaEmailTripulante"];
                    if (String.IsNullOrEmpty(enviaEmailTripulante) || enviaEmailTripulante.ToUpper() != "FALSE")
                    {
                        String[] emailTripulanteLst = emailTripulante.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                        foreach (String email in emailTripulanteLst)
                        {
                            if (isValidEmail(email))
                                mensagem.CC.Add(email);
                        }
                    }
                }

                // The body is sent as plain text; HTML passed in body arrives as literal markup.
                mensagem.IsBodyHtml = false;
                mensagem.Body = body;
                mensagem.Subject = subject;

                #endregion

                smtp.Send(mensagem);
            }
            catch (Exception e)
            {
                // The ApplicationExceptions thrown by the checks above also land here, so callers
                // always see this outer message with the specific reason in InnerException.
                throw new ApplicationException("Houve uma falha no envio do e-mail de solicitação de passe.", e);
            }
        }

        /// <summary>
        /// Sends only to the crew addresses, with no CC; the sender falls back to the
        /// ReenvioSenhaEmailFrom setting when the argument is empty.
        /// </summary>
        public void EnviarEmailReenvioSenha(String emailTripulante, String subject, String body,
            String senhaTripEmailFrom)
        {
            try
            {
                #region DEFINIÇÃO DE PARÂMETROS

                mensagem.To.Clear();
                // CC is cleared even though this method adds none, so copies set by an earlier
                // EnviarEmailPasse call are not sent again.
                mensagem.CC.Clear();

                // Definição do e-mail de origem do reenvio de senha de tripulante.
                if (string.IsNullOrEmpty(senhaTripEmailFrom))
                    senhaTripEmailFrom = ConfigurationManager.AppSettings["ReenvioSenhaEmailFrom"];
                if (isValidEmail(senhaTripEmailFrom))
                {
                    MailAddress From = new MailAddress(senhaTripEmailFrom);
                    mensagem.From = From;
                }
                else
                    throw new ApplicationException("O e-mail do remetente do reenvio de senha é inválido.");

                if (!String.IsNullOrEmpty(emailTripulante))
                {
                    String[] emailTripulanteLst = emailTripulante.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                    foreach (String email in emailTripulanteLst)
                    {
                        if (isValidEmail(email))
                            mensagem.To.Add(email);
                    }
                }
                // Reached with an empty list when emailTripulante is empty or has no entry that
                // passes validation.
                if (mensagem.To.Count == 0)
                    throw new ApplicationException("O e-mail do destinatário do reenvio de senha é inválido.");

                mensagem.IsBodyHtml = false;
                mensagem.Body = body;
                mensagem.Subject = subject;

                #endregion

                smtp.Send(mensagem);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Houve uma falha no envio do e-mail de reenvio de senha.", e);
            }
        }

        /// <summary>
        /// Unlike the two methods above, there is no configuration fallback for the sender or
        /// recipients; both must be supplied by the caller.
        /// </summary>
        public void EnviarEmailImportacaoDadosVoos(String importacaoDadosVoosEmailTo, String importacaoDadosVoosEmailFrom, String subject, String body)
        {
            try
            {
                #region DEFINIÇÃO DE PARÂMETROS

                mensagem.To.Clear();
                mensagem.CC.Clear();

                // Definição do e-mail de origem da mensagem de importação de dados dos voos.
                if (isValidEmail(importacaoDadosVoosEmailFrom))
                {
                    MailAddress From = new MailAddress(importacaoDadosVoosEmailFrom);
                    mensagem.From = From;
                }
                else
                    throw new ApplicationException("O e-mail do remetente da mensagem de importação de dados dos voos é inválido.");

                if (!String.IsNullOrEmpty(importacaoDadosVoosEmailTo))
                {
                    String[] emailtoLst = importacaoDadosVoosEmailTo.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                    foreach (String email in emailtoLst)
                    {
                        if (isValidEmail(email))
                            mensagem.To.Add(email);
                    }
                }
                if (mensagem.To.Count == 0)
                    throw new ApplicationException("O e-mail do destinatário da mensagem de importação de dados dos voos é inválido.");

                mensagem.IsBodyHtml = false;
                mensagem.Body = body;
                mensagem.Subject = subject;

                #endregion

                smtp.Send(mensagem);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Houve uma falha no envio do e-mail de importação de dados dos voos.", e);
            }
        }

        /// <summary>
        /// Same flow as the flight data import method: a caller-supplied sender, split and filtered
        /// recipients in To, no CC and a plain-text body.
        /// </summary>
        public void EnviarEmailMensagemDecolagem(String emailTo, String emailFrom, String subject, String body)
        {
            try
            {
                #region DEFINIÇÃO DE PARÂMETROS

                mensagem.To.Clear();
                mensagem.CC.Clear();

                // Definição do e-mail de origem da mensagem de decolagem.
                if (isValidEmail(emailFrom))
                {
                    MailAddress From = new MailAddress(emailFrom);
                    mensagem.From = From;
                }
                else
                    throw new ApplicationException("O e-mail do remetente da mensagem de decolagem é inválido.");

                if (!String.IsNullOrEmpty(emailTo))
                {
                    String[] emailtoLst = emailTo.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                    foreach (String email in emailtoLst)
                    {
                        if (isValidEmail(email))
                            mensagem.To.Add(email);
                    }
                }
                if (mensagem.To.Count == 0)
                    throw new ApplicationException("O e-mail do destinatário da mensagem de decolagem é inválido.");

                mensagem.IsBodyHtml = false;
                mensagem.Body = body;
                mensagem.Subject = subject;

                #endregion

                smtp.Send(mensagem);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Houve uma falha no envio do e-mail de mensagem de decolagem.", e);
            }
        }

        /// <summary>
        /// Same flow as EnviarEmailMensagemDecolagem, differing only in the error messages.
        /// </summary>
        public void EnviarEmailMensagemPouso(String emailTo, String emailFrom, String subject, String body)
        {
            try
            {
                #region DEFINIÇÃO DE PARÂMETROS

                mensagem.To.Clear();
                mensagem.CC.Clear();

                // Definição do e-mail de origem da mensagem de pouso.
                if (isValidEmail(emailFrom))
                {
                    MailAddress From = new MailAddress(emailFrom);
                    mensagem.From = From;
                }
                else
                    throw new ApplicationException("O e-mail do remetente da mensagem de pouso é inválido.");

                if (!String.IsNullOrEmpty(emailTo))
                {
                    String[] emailtoLst = emailTo.Split(new Char[] { ';', ' ', ',', '/', '\\', '|' });
                    foreach (String email in emailtoLst)
                    {
                        if (isValidEmail(email))
                            mensagem.To.Add(email);
                    }
                }
                if (mensagem.To.Count == 0)
                    throw new ApplicationException("O e-mail do destinatário da mensagem de pouso é inválido.");

                mensagem.IsBodyHtml = false;
                mensagem.Body = body;
                mensagem.Subject = subject;

                #endregion

                smtp.Send(mensagem);
            }
            catch (Exception e)
            {
                throw new ApplicationException("Houve uma falha no envio do e-mail de mensagem de pouso.", e);
            }
        }

        /// <summary>
        /// The anchors make the whole string match the pattern, so surrounding spaces or a trailing
        /// separator cause rejection; a null argument makes Regex.IsMatch throw
        /// ArgumentNullException instead of returning false.
        /// </summary>
        public static bool isValidEmail(String email)
        {
            // The local part starts and ends with a letter or digit, with hyphens, dots and word
            // characters allowed between them; after the at sign, one or more labels each end in a
            // dot, and the address ends in two to nine letters, so a domain without a dot fails.
            Regex er = new Regex(@"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
            return er.IsMatch(email);
        }
    }
}
