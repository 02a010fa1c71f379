/*
 * Validates, records and cancels rows of sig_trippasses through one OBVARIXDataContext held for
 * the instance's lifetime, and mails a notice about each insert or cancellation. Insert first runs
 * VerificarPermissaoSolicitarPasse, whose chained checks stop at the first failure, so it yields
 * at most one message, and only an empty list lets the insert go ahead. Insert and CancelarPasse
 * open the connection, start a transaction on the context, write the row, read the SMTP settings
 * from the first sig_parametros row, send the mail and only then commit, rolling back and
 * rethrowing on any exception. Dispose disposes the shared context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBVARIX.DataLinqLayer;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Linq;
using OBVARIX.Common;

namespace OBVARIX.DAL
{
    public partial class TripPasseDAL : IDisposable
    {
        /// <summary>
        /// Shared by every method of the instance; queries outside Insert and CancelarPasse let the
        /// context open and close the connection itself.
        /// </summary>
        private OBVARIXDataContext dcObvarix;

        public TripPasseDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Returns the rows for one seqtripulante whose dtoper is at or after dtOper, oldest first;
        /// callers get an empty list both when nothing matches and when the query throws.
        /// </summary>
        public List<sig_trippasse> SelectTripPasse(DateTime dtOper, decimal seqTripulante)
        {
            try
            {
                return dcObvarix.sig_trippasses
                              .Where(t => t.dtoper >= dtOper &&
                                          t.seqtripulante == seqTripulante)
                              .OrderBy(t => t.dtoper)
                              .ToList();
            }
            catch { return new List<sig_trippasse>(); }
        }

        /// <summary>
        /// Returns the validation messages; an empty list means the row was inserted, committed and
        /// mailed, while a non-empty list means nothing was written.
        /// </summary>
        public List<string> Insert(sig_trippasse tripPasse)
        {
            string codCargo;
            // codCargo is only filled from the current tripcargo row when validation gets past the
            // blocked-flag check, which is the only case that reaches the insert below.
            List<string> ValidationMessages = VerificarPermissaoSolicitarPasse(tripPasse, out codCargo);

            if (ValidationMessages.Count == 0)
            {
                DbTransaction transacao = null;
                try
                {
                    // The connection is opened explicitly so the transaction below spans the
                    // insert, the parameter read and the mail send.
                    dcObvarix.Connection.Open();
                    transacao = dcObvarix.Connection.BeginTransaction();
                    // Assigning the transaction to the context makes SubmitChanges and the
                    // following queries run inside it.
                    dcObvarix.Transaction = transacao;

                    //Obtém a próxima seqpasse
                    decimal seqPasse = 0;
                    // The next seqpasse is the current maximum plus one, or 1 when the table is
                    // empty; for example, existing values 4, 7 and 9 give 10.
                    if (dcObvarix.sig_trippasses.Count() > 0)
                    {
                        seqPasse = dcObvarix.sig_trippasses.Select(t => t.seqpasse).Max();
                    }
                    tripPasse.seqpasse = seqPasse + 1;

                    tripPasse.dtpasse = DateTime.Now;
                    dcObvarix.sig_trippasses.InsertOnSubmit(tripPasse);
                    // The row is written inside the open transaction, so a failure in the mail
                    // steps below still undoes it.
                    dcObvarix.SubmitChanges();

                    //Obtendo dados do e-mail e conteúdo para envio
                    var dadosEmail = dcObvarix.sig_parametros
                                            .Select(param => new
                                            {
                                                param.smtpserver,
                                                param.smtpserverlogin,
                                                param.smtpserversenha,
                                                param.smtpport,
                                                param.smtpsecure,
                                                param.passeemailfrom,
                                                param.passeemailto
                                            })
                                            .First();

                    // Body and subject read the origin airport, destination airport and crew
                    // navigation properties of the new row, so these must resolve to existing
                    // records.
                    string conteudoEmail = GerarConteudoEmailSolicitacaoPasse(tripPasse, codCargo);
                    string assuntoEmail = GerarAssuntoEmailSolicitacaoPasse(tripPasse, codCargo);

                    //recupera o leitor smtp ja incluindo a porta de acesso
                    OBVARIX.Common.Email email = null;
                    // The port-and-secure constructor is used only when smtpsecure is set to S
                    // (any case) and smtpport has a value; otherwise the server, login and
                    // password constructor is used.
                    if (dadosEmail.smtpsecure != null && dadosEmail.smtpport != null && dadosEmail.smtpsecure.Value.ToString().ToUpper().Equals("S"))
                        email = new OBVARIX.Common.Email(dadosEmail.smtpserver, dadosEmail.smtpserverlogin, dadosEmail.smtpserversenha, Convert.ToInt32(dadosEmail.smtpport.Value), true);
                    else
                        email = new OBVARIX.Common.Email(dadosEmail.smtpserver, dadosEmail.smtpserverlogin, dadosEmail.smtpserversenha);

                    //Enviando solicitação
                    email.EnviarEmailPasse(tripPasse.sig_aeroportoOrigem.email,
                                           tripPasse.sig_tripulante.email,
                                           assuntoEmail, conteudoEmail,
                                           dadosEmail.passeemailfrom,
                                           dadosEmail.passeemailto);

                    // Commit comes after the send, so the row only persists if the mail call
                    // returned without throwing.
                    transacao.Commit();
                }
                catch (Exception ex)
                {
                    // transacao is still null when the failure happened while opening the
                    // connection or beginning the transaction, so there is nothing to roll back.
                    if (transacao != null)
                    {
                        transacao.Rollback();
                    }

                    throw ex;
                }
                finally
                {
                    // Closes the connection on every path, including the rethrow, but only if it
                    // actually got opened.
                    if (dcObvarix.Connection.State == System.Data.ConnectionState.Open)
                        dcObvarix.Connection.Close();
                }
            }

            return ValidationMessages;
        }

        /// <summary>
        /// Checks run in order: blocked flag or recently hired non-technical role, then monthly
        /// quota, then blocking activities on the flight day; the first failing check adds its
        /// message and the rest are skipped.
        /// </summary>
        private List<string> VerificarPermissaoSolicitarPasse(sig_trippasse tripPasse, out string codCargo)
        {
            List<string> tMessages = new List<string>();
            codCargo = string.Empty;
            decimal? qtdPasse;

            // When TripulantePasseBloqueado is true the second call is skipped, codCargo stays
            // empty and qtdPasse is never read.
            if (TripulantePasseBloqueado(tripPasse) ||
                TripulanteNaoTecnicoRecemContratado(tripPasse, out codCargo, out qtdPasse))
            {
                tMessages.Add("O tripulante não pode solicitar passe.");
            }
            else if (QtdPassesExcedido(tripPasse, qtdPasse))
            {
                tMessages.Add("O tripulante não pode mais solicitar passes para o mês especificado.");
            }
            else if (AtividadeTripBloqueiaPasse(tripPasse))
            {
                tMessages.Add("O tripulante possui atividades que não permitem solicitação de passe no dia especificado.");
            }

            return tMessages;
        }

        /// <summary>
        /// True only when the crew row exists and its flgpasse is N in either case; a missing row
        /// or a null flag lets the request continue.
        /// </summary>
        private bool TripulantePasseBloqueado(sig_trippasse tripPasse)
        {
            sig_tripulante trip = dcObvarix.sig_tripulantes.Where(t => t.seqtripulante == tripPasse.seqtripulante)
                                                         .SingleOrDefault();
            if (trip != null)
            {
                if (trip.flgpasse != null && trip.flgpasse.Value.ToString().ToUpper().Equals("N"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Devolve o cargo vigente e a sua quantidade de passes por mês. É true para tripulante de
        /// cargo não técnico admitido há menos meses do que o tempo de carteira (tmpcarteira) dos parâmetros.
        /// </summary>
        private bool TripulanteNaoTecnicoRecemContratado(sig_trippasse tripPasse, out string codCargo, out decimal? qtdPasse)
        {
            // Null when the crew member has no tripcargo row covering the current moment, in which
            // case no cargo is found and the method returns false with a null qtdPasse.
            codCargo = ObterCodCargoTripulante(tripPasse.seqtripulante);

            string cargoTripulante = codCargo;
            sig_cargo cargo = dcObvarix.sig_cargos.Where(c => c.codcargo == cargoTripulante).SingleOrDefault();
            qtdPasse = cargo != null ? cargo.qtdpasse : null;

            // Technical roles and unknown roles are never treated as recently hired.
            if (cargo == null || cargo.flgtecnico.ToString().ToUpper().Equals("S"))
            {
                return false;
            }

            decimal? tmpCarteira = dcObvarix.sig_parametros.Select(p => p.tmpcarteira).First();
            DateTime dtAdmissao = dcObvarix.sig_tripulantes.Where(t => t.seqtripulante == tripPasse.seqtripulante).Select(t => t.dtadmissao).Single();

            // Example: with tmpcarteira 6 and admission four months ago, admission plus six months
            // still lies two months in the future, so the result is true and the request is
            // refused; a null tmpcarteira always gives false.
            return tmpCarteira.HasValue && dtAdmissao.AddMonths(Convert.ToInt32(tmpCarteira.Value)) > DateTime.Now;
        }

        /// <summary>
        /// É true quando a jornada corrente do tripulante no dia do voo tem atividade que não permite
        /// passe (flgpasse = 'N').
        /// </summary>
        private bool AtividadeTripBloqueiaPasse(sig_trippasse tripPasse)
        {
            // dtjornada is compared with the date part only, so the time of day in dtoper does not
            // affect which jornada matches.
            DateTime dia = tripPasse.dtoper.Date;

            // Only the jornada flagged as current for that crew member and day counts; programacao
            // rows with a null seqatividade never match the nullable join and so never block.
            return (from prog in dcObvarix.sig_programacaos
                    join jorn in dcObvarix.sig_jornadas on prog.seqjornada equals jorn.seqjornada
                    join ativ in dcObvarix.sig_atividades on prog.seqatividade equals (decimal?)ativ.seqatividade
                    where jorn.seqtripulante == tripPasse.seqtripulante && jorn.dtjornada == dia && jorn.flgcorrente == 'S' &&
                          ativ.flgpasse == 'N'
                    select prog).Any();
        }

        private bool QtdPassesExcedido(sig_trippasse tripPasse, decimal? qtdPasse)
        {
            // A role without a configured qtdpasse, or no role at all, has no monthly limit.
            if (!qtdPasse.HasValue)
            {
                return false;
            }

            // Steps back to day 1 of dtoper's month keeping its time of day; for dtoper on day 17
            // at 14:30 the start is day 1 at 14:30, and the end is one month later minus a day,
            // the month's last day at 14:30.
            DateTime dtInicio = tripPasse.dtoper.AddDays(-(tripPasse.dtoper.Day - 1));
            DateTime dtFim = dtInicio.AddMonths(1).AddDays(-1);

            // Counts non-cancelled rows of the same crew member in that window, so cancelling a
            // row frees a slot for the month.
            decimal cont = dcObvarix.sig_trippasses
                                  .Where(tp => tp.seqtripulante == tripPasse.seqtripulante &&
                                               tp.dtcancelado == null &&
                                               tp.dtoper >= dtInicio && tp.dtoper <= dtFim)
                                  .Select(tp => 0)
                                  .Count();

            // The request being checked is not yet stored, so reaching the limit already blocks
            // it; with qtdpasse 2 and two active rows this month the third is refused.
            return (cont >= qtdPasse);
        }

        /// <summary>
        /// Plain-text body with each field on its own line and the flight date as dd/MM/yyyy.
        /// </summary>
        private string GerarConteudoEmailSolicitacaoPasse(sig_trippasse tripPasse, string codCargo)
        {
            StringBuilder conteudo = new StringBuilder();
            conteudo.Append("Enviado por: Diretoria de Operações").Append(Environment.NewLine).Append(Environment.NewLine);
            conteudo.Append("O Tripulante abaixo está autorizado a viajar como Tripulante Extra.").Append(Environment.NewLine).Append(Environment.NewLine);
            conteudo.Append("Cargo: ").Append(codCargo).Append(Environment.NewLine);
            conteudo.Append("Nome de Guerra: ").Append(tripPasse.sig_tripulante.nomeguerra).Append(Environment.NewLine).Append(Environment.NewLine);
            conteudo.Append("Número do Voo: ").Append(tripPasse.nrvoo.ToString()).Append(Environment.NewLine);
            conteudo.Append("Trecho: De: ").Append(tripPasse.sig_aeroportoOrigem.codiata);
            conteudo.Append("    Para: ").Append(tripPasse.sig_aeroportoDestino.codiata).Append(Environment.NewLine);
            conteudo.Append("Data do Voo: ").Append(tripPasse.dtoper.ToString("dd/MM/yyyy")).Append(Environment.NewLine);

            return conteudo.ToString();
        }

        /// <summary>
        /// Produces origin codiata, the fixed authorisation text, codCargo and nomeguerra joined by
        /// " - ".
        /// </summary>
        private string GerarAssuntoEmailSolicitacaoPasse(sig_trippasse tripPasse, string codCargo)
        {
            StringBuilder assunto = new StringBuilder();
            assunto.Append(tripPasse.sig_aeroportoOrigem.codiata);
            assunto.Append(" - Autorização Passe Tripulante Extra - ");
            assunto.Append(codCargo).Append(" - ");
            assunto.Append(tripPasse.sig_tripulante.nomeguerra);
            return assunto.ToString();
        }

        /// <summary>
        /// Single throws when no row has this seqpasse, which is then rolled back and rethrown like
        /// any other failure.
        /// </summary>
        public void CancelarPasse(int seqPasse)
        {
            DbTransaction transacao = null;
            try
            {
                dcObvarix.Connection.Open();
                transacao = dcObvarix.Connection.BeginTransaction();
                dcObvarix.Transaction = transacao;

                var passe = dcObvarix.sig_trippasses.Single(r => r.seqpasse == seqPasse);
                passe.dtcancelado = DateTime.Now;

                // KeepCurrentValues reloads the row's database values as the tracked originals
                // while keeping the new dtcancelado, so the update is checked against what the row
                // holds now.
                dcObvarix.Refresh(RefreshMode.KeepCurrentValues, passe);
                dcObvarix.SubmitChanges();

                //Buscando os dados do e-mail e obter o tripulante do passe
                var dadosEmail = dcObvarix.sig_parametros
                                        .Select(param => new
                                        {
                                            param.smtpserver,
                                            param.smtpserverlogin,
                                            param.smtpserversenha,
                                            param.smtpport,
                                            param.smtpsecure,
                                            param.passeemailfrom,
                                            param.passeemailto
                                        })
                                        .First();

                // The role is looked up again at cancel time, so the mail shows the crew member's
                // current role rather than the one in force when the row was inserted.
                string codCargo = ObterCodCargoTripulante(passe.seqtripulante);

                string conteudoEmail = GerarConteudoEmailCancelamentoPasse(passe, codCargo);
                string assuntoEmail = GerarAssuntoEmailCancelamentoPasse(passe, codCargo);

                //recupera o leitor smtp ja incluindo a porta de acesso
                OBVARIX.Common.Email email = null;
                if (dadosEmail.smtpsecure != null && dadosEmail.smtpport != null && dadosEmail.smtpsecure.Value.ToString().ToUpper().Equals("S"))
                    email = new OBVARIX.Common.Email(dadosEmail.smtpserver, dadosEmail.smtpserverlogin, dadosEmail.smtpserversenha, Convert.ToInt32(dadosEmail.smtpport.Value), true);
                else
                    email = new OBVARIX.Common.Email(dadosEmail.smtpserver, dadosEmail.smtpserverlogin, dadosEmail.smtpserversenha);

                //Enviando cancelamento
                email.EnviarEmailPasse(passe.sig_aeroportoOrigem.email,
                                       passe.sig_tripulante.email,
                                       assuntoEmail, conteudoEmail,
                                       dadosEmail.passeemailfrom,
                                       dadosEmail.passeemailto);

                // As in Insert, the cancellation is only committed after the notice was sent.
                transacao.Commit();
            }
            catch (Exception ex)
            {
                if (transacao != null)
                {
                    transacao.Rollback();
                }

                throw ex;
            }
            finally
            {
                if (dcObvarix.Connection.State == System.Data.ConnectionState.Open)
                    dcObvarix.Connection.Close();
            }
        }

        /// <summary>
        /// Picks the codcargo whose tripcargo period covers now, with a null dtfim meaning still
        /// open; SingleOrDefault returns null when none covers now and throws when more than one
        /// does.
        /// </summary>
        private string ObterCodCargoTripulante(decimal seqTripulante)
        {
            var ret = (
                         from trip in dcObvarix.sig_tripulantes
                         join tripCargo in dcObvarix.sig_tripcargos
                                     on trip.seqtripulante equals tripCargo.seqtripulante
                         where trip.seqtripulante == seqTripulante &&
                               tripCargo.dtinicio <= DateTime.Now &&
                         (tripCargo.dtfim == null || tripCargo.dtfim >= DateTime.Now)
                         select tripCargo.codcargo
                      ).SingleOrDefault();

            return ret;
        }

        /// <summary>
        /// Same layout as the request body, with only the second sentence changed to announce the
        /// cancellation.
        /// </summary>
        private string GerarConteudoEmailCancelamentoPasse(sig_trippasse tripPasse, string codCargo)
        {
            StringBuilder conteudo = new StringBuilder();
            conteudo.Append("Enviado por: Diretoria de Operações").Append(Environment.NewLine).Append(Environment.NewLine);
            conteudo.Append("O Tripulante abaixo está cancelando o passe solicitado.").Append(Environment.NewLine).Append(Environment.NewLine);
            conteudo.Append("Cargo: ").Append(codCargo).Append(Environment.NewLine);
            conteudo.Append("Nome de Guerra: ").Append(tripPasse.sig_tripulante.nomeguerra).Append(Environment.NewLine).Append(Environment.NewLine);
            conteudo.Append("Número do Voo: ").Append(tripPasse.nrvoo.ToString()).Append(Environment.NewLine);
            conteudo.Append("Trecho: De: ").Append(tripPasse.sig_aeroportoOrigem.codiata);
            conteudo.Append("    Para: ").Append(tripPasse.sig_aeroportoDestino.codiata).Append(Environment.NewLine);
            conteudo.Append("Data do Voo: ").Append(tripPasse.dtoper.ToString("dd/MM/yyyy")).Append(Environment.NewLine);

            return conteudo.ToString();
        }

        /// <summary>
        /// Same shape as the request subject, using the cancellation text between origin and role.
        /// </summary>
        private string GerarAssuntoEmailCancelamentoPasse(sig_trippasse tripPasse, string codCargo)
        {
            StringBuilder assunto = new StringBuilder();
            assunto.Append(tripPasse.sig_aeroportoOrigem.codiata);
            assunto.Append(" - Cancelamento Passe Tripulante Extra - ");
            assunto.Append(codCargo).Append(" - ");
            assunto.Append(tripPasse.sig_tripulante.nomeguerra);
            return assunto.ToString();
        }

        /// <summary>
        /// Disposes the shared context, after which none of the query or write methods can run.
        /// </summary>
        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
