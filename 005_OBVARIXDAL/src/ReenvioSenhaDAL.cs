/*
 * Resets a crew member's password and mails the new one inside a single database transaction.
 * EnviarEmail opens the context's connection and starts the transaction. It takes a random
 * 15-character password from GerarSenha, which draws characters through Sortear. CriptografarSenha
 * pads and shifts that password into the form stored on the matching sig_tripulantes rows. The
 * SMTP settings in sig_parametros are used to build the Email object that sends the plain
 * password. The commit comes only after the send call returns, so any failure up to that point
 * rolls the row update back.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using OBVARIX.DataLinqLayer;
using OBVARIX.Common;
using OBVARIX.DTO;

namespace OBVARIX.DAL
{
    public class ReenvioSenhaDAL : IDisposable
    {
        /// <summary>
        /// This context is shared by every method of the instance, and EnviarEmail opens and closes
        /// its connection explicitly.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        public ReenvioSenhaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }       

        /// <summary>
        /// Rows are found by tripulante.seqtripulante, but the mail address and the name in the
        /// text come from the passed object, not from the reloaded rows.
        /// </summary>
        public void EnviarEmail(sig_tripulante tripulante)
        {
            System.Data.Common.DbTransaction transaction = null;
            
            try
            {
                //Fazer a conexão diretamente para que possamos usar o mesmo objecto de transação
                dcObvarix.Connection.Open();
                // Assigning the transaction to the context makes SubmitChanges and the later
                // parameter query run inside it. Without this, SubmitChanges would commit the
                // update on its own before the mail is sent.
                transaction = dcObvarix.Connection.BeginTransaction();
                dcObvarix.Transaction = transaction;

                //Gerar uma nova senha de 15 caracteres com números, letras e caracteres especiais
                string novaSenha = GerarSenha();
                //Completar a senha até uma quantidade fixa e
                //criptografar a senha
                string novaSenhaCriptografada = CriptografarSenha(novaSenha);
                //Atualizar a senha atual do Tripulante
                var reenvioTripulanteQuery = from t in dcObvarix.sig_tripulantes
                                             where t.seqtripulante
                                             ==
                                             tripulante.seqtripulante
                                             select t;
                // If no row has this key, the loop runs zero times and nothing is updated.
                foreach (sig_tripulante t in reenvioTripulanteQuery.ToList())
                {
                    t.senha = novaSenhaCriptografada;
                    //O sistema obriga o Tripulante a realizar a alteração de senha na próxima vez que 
                    //ele acessar o sistema
                    t.flgaltera = 'S';
                    // KeepCurrentValues reloads the table's values as originals while keeping the
                    // new senha and flgaltera. The update's concurrency check therefore compares
                    // against the current row, and SubmitChanges writes it within the open
                    // transaction.
                    dcObvarix.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, t);
                    dcObvarix.SubmitChanges();                    
                }
                
                //Buscar todos os campos da configuração do SMTP utilizado para envio de mensagens
                var smtpQuery = (from param in dcObvarix.sig_parametros
                                 select new
                                 {
                                     // These fields come from the first row of sig_parametros.
                                     // First throws when the table is empty, which reaches the
                                     // catch and rolls back the password change.
                                     param.smtpserver,
                                     param.smtpserverlogin,
                                     param.smtpserversenha,
                                     param.smtpport,
                                     param.smtpsecure,
                                     param.senhatripemailfrom
                                 }).First();

                //Gerar o conteúdo do email que será enviado ao Tripulante
                string conteudoEmail = GerarConteudoEmailReenvioSenha(tripulante, novaSenha);
                string assuntoEmail = GerarAssuntoEmailReenvioSenha();

                OBVARIX.Common.Email email;
                // The port and secure-connection constructor is chosen only when smtpsecure and
                // smtpport are both set and smtpsecure reads "S" in any case. For example, 's'
                // with port 587 gives the secure form, while 'N' or a null port falls back to the
                // three-argument constructor.
                if (smtpQuery.smtpsecure != null)
                {
                    if (smtpQuery.smtpport != null)
                    {
                        if(smtpQuery.smtpsecure.Value.ToString().ToUpper().Equals("S"))
                        {
                            email = new OBVARIX.Common.Email(smtpQuery.smtpserver, smtpQuery.smtpserverlogin, smtpQuery.smtpserversenha, Convert.ToInt32(smtpQuery.smtpport.Value), true);                            
                        }
                        else
                        {
                            email = new OBVARIX.Common.Email(smtpQuery.smtpserver, smtpQuery.smtpserverlogin, smtpQuery.smtpserversenha);
                        }
                    }
                    else
                    {
                        email = new OBVARIX.Common.Email(smtpQuery.smtpserver, smtpQuery.smtpserverlogin, smtpQuery.smtpserversenha);
                    }
                }
                else
                {
                    email = new OBVARIX.Common.Email(smtpQuery.smtpserver, smtpQuery.smtpserverlogin, smtpQuery.smtpserversenha);
                }

                //Passando os parametros pra funcao de envio do e-mail
                email.EnviarEmailReenvioSenha(tripulante.email, assuntoEmail, conteudoEmail, smtpQuery.senhatripemailfrom);
                                
                //Se o envio de email for OK, finalizar as ações do banco
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The transaction is still null when Open or BeginTransaction fails, so rollback
                // is skipped; in every case the exception is rethrown to the caller.
                if (transaction != null)
                {
                    //Se ocorrer alguma exceção, cancelar as ações do banco
                    transaction.Rollback();
                }
                throw ex;
            }
            finally
            {
                //Fechar a conexão
                if (dcObvarix.Connection.State == System.Data.ConnectionState.Open)
                {
                    // This runs after success and failure alike, and the state check skips the
                    // close when Open itself never succeeded.
                    dcObvarix.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The body carries the plain password and the crew member's nomeguerra, laid out with
        /// blank lines from Environment.NewLine.
        /// </summary>
        private string GerarConteudoEmailReenvioSenha(sig_tripulante tripulante, string novaSenha)
        {
            StringBuilder conteudoEmail = new StringBuilder();
            conteudoEmail.Append("OBVARIX").Append(Environment.NewLine).Append(Environment.NewLine);
            conteudoEmail.Append("O Tripulante abaixo solicitou o envio de uma nova senha para acessar o sistema.").Append(Environment.NewLine).Append(Environment.NewLine);
            conteudoEmail.Append("Nome de Guerra: ").Append(tripulante.nomeguerra).Append(Environment.NewLine).Append(Environment.NewLine);
            conteudoEmail.Append("Nova Senha: ").Append(novaSenha).Append(Environment.NewLine);
            return conteudoEmail.ToString();
        }
        
        private string GerarAssuntoEmailReenvioSenha()
        {
            StringBuilder assuntoEmail = new StringBuilder();
            assuntoEmail.Append("OBVARIX - Reenvio de Senha");
            return assuntoEmail.ToString();
        }

        /// <summary>
        /// The fixed layout is two lowercase letters, a special character, two uppercase letters, a
        /// special character, a three-digit number and a special character. Five characters from
        /// randomly chosen lists follow, giving something like "ab!CD#472%" plus five more, 15
        /// characters in all.
        /// </summary>
        private string GerarSenha()
        {
            string[] listaDeCaracteres = { "abcdefghijklmnopqrstuvwxyz",
                                             "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                                             "0123456789",
                                             "!#$%&*" };

            using (RandomNumberGenerator r = RandomNumberGenerator.Create())
            {
                StringBuilder novaSenha = new StringBuilder();

                novaSenha.Append(listaDeCaracteres[0][Sortear(r, 0, listaDeCaracteres[0].Length)]);
                novaSenha.Append(listaDeCaracteres[0][Sortear(r, 0, listaDeCaracteres[0].Length)]);
                novaSenha.Append(listaDeCaracteres[3][Sortear(r, 0, listaDeCaracteres[3].Length)]);
                novaSenha.Append(listaDeCaracteres[1][Sortear(r, 0, listaDeCaracteres[1].Length)]);
                novaSenha.Append(listaDeCaracteres[1][Sortear(r, 0, listaDeCaracteres[1].Length)]);
                novaSenha.Append(listaDeCaracteres[3][Sortear(r, 0, listaDeCaracteres[3].Length)]);
                // With bounds 100 and 999 the draw gives 100 through 998, so exactly three digits
                // are always added.
                novaSenha.Append(Sortear(r, 100, 999));
                novaSenha.Append(listaDeCaracteres[3][Sortear(r, 0, listaDeCaracteres[3].Length)]);

                for (int i = 0; i < 5; i++)
                {
                    // A list is picked first and then a character within it. A given special
                    // character therefore has a 1 in 6 chance inside its list, against 1 in 26 for
                    // a given letter.
                    int listaAtual = Sortear(r, 0, listaDeCaracteres.Length);
                    novaSenha.Append(listaDeCaracteres[listaAtual][Sortear(r, 0, listaDeCaracteres[listaAtual].Length)]);
                }

                return novaSenha.ToString();
            }
        }

        //Sorteia um número entre minimo (inclusive) e maximo (exclusive)
        private static int Sortear(RandomNumberGenerator gerador, int minimo, int maximo)
        {
            // An empty or reversed range returns minimo without drawing any bytes.
            if (maximo <= minimo)
            {
                return minimo;
            }

            // The width is computed in long so maximo - minimo cannot overflow int.
            ulong intervalo = (ulong)((long)maximo - minimo);
            ulong total = 4294967296UL;
            // The limit is the largest multiple of intervalo not above 2^32, and values at or
            // above it are drawn again so the modulo reaches each result equally. For intervalo
            // 26, 2^32 % 26 is 22, so the top 22 of the 2^32 values are rejected.
            ulong limite = total - (total % intervalo);
            byte[] bytes = new byte[4];
            ulong valor;
            do
            {
                // Each try fills all four bytes from the cryptographic generator, and BitConverter
                // reads them as one unsigned 32-bit value.
                gerador.GetBytes(bytes);
                valor = BitConverter.ToUInt32(bytes, 0);
            }
            while (valor >= limite);

            // Since intervalo is at most 2^32 and valor is below the limit, valor % intervalo
            // falls in [0, intervalo), and the result stays in [minimo, maximo).
            return (int)(minimo + (long)(valor % intervalo));
        }

        /// <summary>
        /// The password is padded to 20 characters and each character code is shifted by a fixed
        /// offset. Characters past the twentieth are dropped, so GerarSenha's 15-character output
        /// is always padded, never cut.
        /// </summary>
        private string CriptografarSenha(string senha)
        {
            string senhaCompletada = senha;
            int complementElemento = 70;
            while (senhaCompletada.Length < 20)
            {
                // Padding starts at character code 70 and rises by one each time. A 15-character
                // input gets codes 70 through 74 appended.
                senhaCompletada = senhaCompletada + Convert.ToChar(complementElemento).ToString();
                complementElemento = complementElemento + 1;
            }
            
            StringBuilder senhaCriptografada = new StringBuilder();

            // The offsets run +1, -2, +3, -4, +5, -1, +2, -3, +4, -5, twice over positions 0 to
            // 19. For example, 'a' (97) at position 0 becomes 98, 'b', and is then upper-cased.
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[0]) + 1));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[1]) - 2));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[2]) + 3));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[3]) - 4));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[4]) + 5));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[5]) - 1));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[6]) + 2));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[7]) - 3));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[8]) + 4));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[9]) - 5));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[10]) + 1));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[11]) - 2));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[12]) + 3));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[13]) - 4));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[14]) + 5));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[15]) - 1));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[16]) + 2));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[17]) - 3));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[18]) + 4));
            senhaCriptografada.Append(Convert.ToChar(Convert.ToInt32(senhaCompletada[19]) - 5));

            // Comparing a typed password with this stored form requires applying the same padding,
            // shifts and final upper-casing to it.
            return senhaCriptografada.ToString().ToUpper();
        }
                
        #region IDisposable Members

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}
