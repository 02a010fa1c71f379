/*
 * Queries, saves and deletes training classes (sig_turma) and their crew participants
 * (sig_turmatripulante) through a LINQ to SQL data context owned by each instance. Listing adds
 * optional filters to a query and passes it to a shared projection that adds airport code,
 * activity description and participant count, so filtering and projection run as one database
 * query. Gravar inserts or updates a class and stores its times on a fixed base date. Deleting a
 * class also removes its participant rows. Two checks tell whether a crew member is already in a
 * class, or in another class that overlaps it in time.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class TurmaDAL:IDisposable
    {
        /// <summary>
        /// Gravar and the delete methods load entities through this shared context so that its
        /// SubmitChanges sees their changes.
        /// </summary>
        OBVARIXDataContext dcObvarix;
        public TurmaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
        /// <summary>
        /// Turmas que começam no período. Aeroporto e atividade (sequências, como texto) e nome de
        /// guerra, cargo e base (cidade) de um participante filtram quando preenchidos.
        /// </summary>
        public List<TurmaDTO> SelectTurmaAll(DateTime periodoDe, DateTime periodoAte, string nomeGuerra, string aeroporto, string atividade, string codCargo, string seqCidade)
        {
            // Only the day parts of the arguments are used, so a class on either boundary day is
            // included as long as its dtinicio carries no time of day.
            DateTime de = periodoDe.Date;
            DateTime ate = periodoAte.Date;
            // A single instant is used for both currency checks below, so the cargo filter and the
            // base filter test the same moment.
            DateTime agora = DateTime.Now;

            IQueryable<sig_turma> query = dcObvarix.sig_turmas.Where(T => T.dtinicio >= de && T.dtinicio <= ate);

            if (!string.IsNullOrEmpty(aeroporto))
            {
                // Convert.ToDecimal throws FormatException on non-numeric text, and the exception
                // reaches the caller.
                decimal seqAeroporto = Convert.ToDecimal(aeroporto);
                query = query.Where(T => T.seqaeroporto == seqAeroporto);
            }

            if (!string.IsNullOrEmpty(atividade))
            {
                decimal seqAtividade = Convert.ToDecimal(atividade);
                query = query.Where(T => T.seqatividade == seqAtividade);
            }

            if (!string.IsNullOrEmpty(nomeGuerra))
            {
                // Keeps classes with at least one participant whose nomeguerra equals the
                // argument, ignoring case. The filters are combined with AND, but each one may be
                // met by a different participant.
                query = query.Where(T => dcObvarix.sig_turmatripulantes.Any(TT => TT.seqturma == T.seqturma &&
                    dcObvarix.sig_tripulantes.Any(TR => TR.seqtripulante == TT.seqtripulante && TR.nomeguerra.ToUpper() == nomeGuerra.ToUpper())));
            }

            if (!string.IsNullOrEmpty(codCargo))
            {
                // The participant's cargo must be current: it started at or before now and has not
                // ended before now. A null dtfim means the cargo is open-ended.
                query = query.Where(T => dcObvarix.sig_turmatripulantes.Any(TT => TT.seqturma == T.seqturma &&
                    dcObvarix.sig_tripcargos.Any(TC => TC.seqtripulante == TT.seqtripulante && TC.codcargo == codCargo && TC.dtinicio <= agora && (TC.dtfim == null || TC.dtfim >= agora))));
            }

            if (!string.IsNullOrEmpty(seqCidade))
            {
                decimal seqCidadeBase = Convert.ToDecimal(seqCidade);
                // Applies the same currency rule as the cargo filter to the participant's base
                // city assignment.
                query = query.Where(T => dcObvarix.sig_turmatripulantes.Any(TT => TT.seqturma == T.seqturma &&
                    dcObvarix.sig_tripbases.Any(TB => TB.seqtripulante == TT.seqtripulante && TB.seqcidade == seqCidadeBase && TB.dtinicio <= agora && (TB.dtfim == null || TB.dtfim >= agora))));
            }

            // Nothing runs until ToList. Ordering by date and then by time keeps classes on the
            // same day in start-time order.
            return MontarTurmas(query.OrderBy(T => T.dtinicio).ThenBy(T => T.hrinicio)).ToList();
        }

        /// <summary>
        /// First throws when the class does not exist.
        /// </summary>
        public TurmaDTO SelectTurma(int id)
        {
            return MontarTurmas(dcObvarix.sig_turmas.Where(T => T.seqturma == id)).First();
        }

        private IQueryable<TurmaDTO> MontarTurmas(IQueryable<sig_turma> turmas)
        {
            // Returns a query rather than results, so callers can still narrow it before it runs.
            // Airport and activity are null when no row matches, and the count is zero for a class
            // without participants.
            return from T in turmas
                   select new TurmaDTO
                   {
                       SeqTurma = T.seqturma,
                       InicioData = T.dtinicio,
                       InicioHora = T.hrinicio,
                       FimData = T.dtfim,
                       FimHora = T.hrfim,
                       SeqAeroporto = T.seqaeroporto,
                       Aeroporto = dcObvarix.sig_aeroportos.Where(A => A.seqaeroporto == T.seqaeroporto).Select(A => A.codiata).FirstOrDefault(),
                       SeqAtividade = T.seqatividade,
                       Atividade = dcObvarix.sig_atividades.Where(A => A.seqatividade == T.seqatividade).Select(A => A.descricao).FirstOrDefault(),
                       Observacao = T.observacao,
                       QuantidadesParticipantes = dcObvarix.sig_turmatripulantes.Count(TT => TT.seqturma == T.seqturma)
                   };
        }

        public void Gravar(sig_turma turma)
        {
            // A seqturma of zero marks a new class. Any other value must exist, because First
            // throws otherwise.
            if (turma.seqturma == 0)
            {
                // Insert
                turma.hrinicio = new DateTime(1900, 1, 1, turma.hrinicio.Hour, turma.hrinicio.Minute, 0);
                // Start and end times keep only hour and minute on the base date set in the code.
                // For example, 14:35:20 on any day is stored as that base date at 14:35:00.
                turma.hrfim = new DateTime(1900, 1, 1, turma.hrfim.Hour, turma.hrfim.Minute, 0);
                dcObvarix.sig_turmas.InsertOnSubmit(turma);
            }
            else
            {
                // Loading the row through the context makes it tracked, so the assignments below
                // become an update on SubmitChanges.
                sig_turma original = dcObvarix.sig_turmas.Where(n => n.seqturma == turma.seqturma).First();
                original.seqaeroporto = turma.seqaeroporto;
                original.seqatividade = turma.seqatividade;
                original.dtinicio = turma.dtinicio;
                original.hrinicio = turma.hrinicio;
                original.dtfim = turma.dtfim;
                original.hrfim = turma.hrfim;
                original.observacao = turma.observacao;
                // Replaces the raw times copied above with the same hour-and-minute normalisation
                // used on insert.
                original.hrinicio = new DateTime(1900, 1, 1, turma.hrinicio.Hour, turma.hrinicio.Minute, 0); 
                original.hrfim = new DateTime(1900, 1, 1, turma.hrfim.Hour, turma.hrfim.Minute, 0);
            }
            // One SubmitChanges covers both branches and runs as a single transaction.
            dcObvarix.SubmitChanges();
        }
        public void ExcluirTurma(int id)
        {
            // First throws when the class is missing, before any deletion is queued.
            sig_turma turma = dcObvarix.sig_turmas.Where(n => n.seqturma == id).First();
            // The participant rows are queued for deletion along with the class, so none is left
            // pointing at it. All deletes are submitted together.
            foreach (sig_turmatripulante tt in dcObvarix.sig_turmatripulantes.Where(n => n.seqturma == id))
            {
                dcObvarix.sig_turmatripulantes.DeleteOnSubmit(tt);
            }
            dcObvarix.sig_turmas.DeleteOnSubmit(turma);

            dcObvarix.SubmitChanges();
        }
        public void ExcluirTurmaTripulante(int idTurma, int idTripulante)
        {
            // First throws when the crew member is not in the class.
            sig_turmatripulante turmaTp = dcObvarix.sig_turmatripulantes.Where(n => n.seqturma == idTurma && n.seqtripulante == idTripulante).First();

            dcObvarix.sig_turmatripulantes.DeleteOnSubmit(turmaTp);

            dcObvarix.SubmitChanges();
        }
        public bool NaoExisteParticipanteTurma(int idTurma, int idTripulante)
        {
            // Returns true when no participant row links this crew member to this class.
            return dcObvarix.sig_turmatripulantes.Where(n => n.seqturma == idTurma && n.seqtripulante == idTripulante).FirstOrDefault() == null;
        }

        /// <summary>
        /// False quando o tripulante já está em outra turma cujo início e fim (data mais hora) se
        /// sobrepõem aos desta; uma turma que termina quando a outra começa não conflita.
        /// </summary>
        public bool NaoExisteParticipanteTurmaHorarioConflitante(int idTurma, int idTripulante)
        {
            // First throws when the class does not exist.
            sig_turma turma = dcObvarix.sig_turmas.Where(n => n.seqturma == idTurma).First();
            // Date and time are stored in separate columns, so each full instant is the date part
            // of one plus the time of day of the other.
            DateTime inicio = turma.dtinicio.Date + turma.hrinicio.TimeOfDay, fim = turma.dtfim.Date + turma.hrfim.TimeOfDay;
            var vtest = from tu in dcObvarix.sig_turmas
                        join tt in dcObvarix.sig_turmatripulantes on tu.seqturma equals tt.seqturma 
                        where tu.seqturma != idTurma && tt.seqtripulante == idTripulante && tu.dtinicio <= turma.dtfim && tu.dtfim >= turma.dtinicio
                        select tu;

            // AsEnumerable moves the date-plus-time comparison into memory. Take this class as
            // 08:00–12:00. Another class from 12:00 to 14:00 on the same day fails 12:00 < 12:00,
            // so there is no conflict. One from 11:00 to 13:00 passes both 11:00 < 12:00 and 13:00
            // > 08:00, so it conflicts.
            return !vtest.AsEnumerable().Any(tu => tu.dtinicio.Date + tu.hrinicio.TimeOfDay < fim && tu.dtfim.Date + tu.hrfim.TimeOfDay > inicio);
        }
    }
}
