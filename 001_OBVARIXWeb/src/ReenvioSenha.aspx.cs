/*
 * Handles a password-resend request. On the send button it trims the user and CPF fields and
 * collects validation errors. It then looks up the crew member through objReenvioSenhaBL and
 * checks that the stored email field holds at least one address accepted by Email.isValidEmail.
 * Only then does it ask the same object to send the email. Every failure, including caught
 * exceptions with their inner-exception chain, is reported as a single JavaScript alert built by
 * MostrarMensagemErro.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;
using OBVARIX.Common;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.Web.Lib;

namespace OBVARIX.Web
{
    public partial class ReenvioSenha : System.Web.UI.Page
    {
        #region [ CAMPOS ]

        /// <summary>
        /// Created with the page instance and used for both the crew lookup and the email send.
        /// </summary>
        private ReenvioSenhaBL objReenvioSenhaBL = new ReenvioSenhaBL();

        #endregion

        #region [ EVENTOS ]

        protected void Page_Load(object sender, EventArgs e)
        {
            txtUsuario.Focus();
        }
        
        protected void btnEnviar_Click(object sender, EventArgs e)
        {
            List<String> mensagemErro = new List<String>();

            try
            {
                string usuario = txtUsuario.Text.Trim();
                string cpf = txtCpf.Text.Trim();

                if (string.IsNullOrEmpty(usuario))
                {
                    mensagemErro.Add("Preencha o campo Usuário, por favor.");
                    txtUsuario.Focus();
                }   

                if (string.IsNullOrEmpty(cpf))
                {
                    mensagemErro.Add("Preencha o campo CPF, por favor.");
                    // A count of 1 here means the user field was filled, so focus moves to CPF
                    // only when CPF is the first missing field.
                    if (mensagemErro.Count == 1)
                    {
                        txtCpf.Focus();
                    } 
                }

                // Stops before any lookup while a required field is empty.
                if (mensagemErro.Count > 0)
                {
                    MostrarMensagemErro(mensagemErro);
                    return;
                }

                //Verificando informações do tripulante
                sig_tripulante tripulante = objReenvioSenhaBL.ObterTripulante(usuario, cpf);
                // The three lookup failures share one text and differ only in the bracketed code,
                // which identifies the cause.
                if (tripulante == null)
                {
                    mensagemErro.Add("Não foi possível fazer o envio da senha para o usuário desejado. [27]");
                }
                else if (string.IsNullOrEmpty(tripulante.email))
                {
                    mensagemErro.Add("Não foi possível fazer o envio da senha para o usuário desejado. [43]");
                }
                else
                {
                    bool nenhumEmailValido = true;

                    string[] listaEmail = tripulante.email.Split(new char[] { ';', ' ', ',', '/', '\\', '|' });

                    // There is no break, so one valid entry anywhere in the list is enough to
                    // clear the flag.
                    foreach (string email in listaEmail)
                    {
                        if (Email.isValidEmail(email))
                        {
                            nenhumEmailValido = false;
                        }
                    }

                    if (nenhumEmailValido)
                    {
                        mensagemErro.Add("Não foi possível fazer o envio da senha para o usuário desejado. [59]");
                    }
                }

                if (mensagemErro.Count > 0)
                {
                    MostrarMensagemErro(mensagemErro);
                    return;
                }

                //Enviando email
                objReenvioSenhaBL.EnviarEmail(tripulante);

                // Reached only when EnviarEmail returned without throwing.
                MostrarMensagem("A nova senha foi enviada com sucesso.");
            }
            catch (Exception ex)
            {
                mensagemErro.Add("Não foi possível fazer o envio da senha para o usuário desejado. [81]");
                mensagemErro.Add(ex.Message);
                // Appends messages from the outermost exception inward, so the alert shows the
                // whole chain in order.
                while (ex.InnerException != null)
                {
                    mensagemErro.Add(ex.InnerException.Message);
                    ex = ex.InnerException;
                }

                MostrarMensagemErro(mensagemErro);
            }
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            Response.Redirect("ASP/Default.asp");
        }
        
        #endregion

        #region [ MÉTODOS ]

        private void MostrarMensagem(string mensagem)
        {
            StringBuilder alerta = new StringBuilder();
            alerta.Append("alert('");
            // Escapes single quotes so the text cannot end the JavaScript string literal early.
            // For example, d'água becomes d\'água.
            alerta.Append(mensagem.Replace("'", "\\'"));
            alerta.Append("');");

            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", alerta.ToString(), true);
        }

        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder alerta = new StringBuilder();
            alerta.Append("alert('");

            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                {
                    // The C# literal is a backslash followed by n, which the JavaScript string
                    // turns into a line break inside the alert.
                    alerta.Append("\\n");
                }

                alerta.Append(erros[i].Replace("'", "\\'"));
            }

            alerta.Append("');");

            // Uses a key different from MostrarMensagem, so an error alert and a success alert
            // register separately.
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", alerta.ToString(), true);
        }

        #endregion
    }
}
