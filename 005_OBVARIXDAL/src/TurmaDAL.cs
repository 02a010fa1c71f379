using System;
using System.Data.SqlTypes;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Owns its own data context, separate from TripulanteDAL, so entities cannot be shared between
    /// the two.
    /// </summary>
    public class TurmaDAL:IDisposable
    {
        OBVARIXDataContext dcObvarix;
        public TurmaDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
        public void Gravar(sig_turma turma)
        {
            // A seqturma of zero marks a new class. Any other value must already exist, or First
            // throws before anything is saved.
            if (turma.seqturma == 0)
            {
                // Insert
                turma.hrinicio = new DateTime(1900, 1, 1, turma.hrinicio.Hour, turma.hrinicio.Minute, 0);
                // Only hour and minute are kept, on a fixed date. For example, 14:35:50 on any day
                // becomes 1900-01-01 14:35:00.
                turma.hrfim = new DateTime(1900, 1, 1, turma.hrfim.Hour, turma.hrfim.Minute, 0);
                dcObvarix.sig_turmas.InsertOnSubmit(turma);
            }
            else
            {
                sig_turma original = dcObvarix.sig_turmas.Where(n => n.seqturma == turma.seqturma).First();
                original.seqaeroporto = turma.seqaeroporto;
                original.seqatividade = turma.seqatividade;
                original.dtinicio = turma.dtinicio;
                original.hrinicio = turma.hrinicio;
                original.dtfim = turma.dtfim;
                original.hrfim = turma.hrfim;
                original.observacao = turma.observacao;
                // Keeps hour and minute only, overriding the plain copies above, so updates store
                // the same form as inserts.
                original.hrinicio = new DateTime(1900, 1, 1, turma.hrinicio.Hour, turma.hrinicio.Minute, 0); 
                original.hrfim = new DateTime(1900, 1, 1, turma.hrfim.Hour, turma.hrfim.Minute, 0);
            }
            dcObvarix.SubmitChanges();
        }
        public void ExcluirTurma(int id)
        {
            // First throws if the class is missing, before any delete is queued. Enrolments and
            // the class go in one SubmitChanges.
            sig_turma turma = dcObvarix.sig_turmas.Where(n => n.seqturma == id).First();
            foreach (sig_turmatripulante tt in dcObvarix.sig_turmatripulantes.Where(n => n.seqturma == id))
            {
                dcObvarix.sig_turmatripulantes.DeleteOnSubmit(tt);
            }
            dcObvarix.sig_turmas.DeleteOnSubmit(turma);

            dcObvarix.SubmitChanges();
        }
        public void ExcluirTurmaTripulante(int idTurma, int idTripulante)
        {
            // Throws if the crew member is not enrolled in that class.
            sig_turmatripulante turmaTp = dcObvarix.sig_turmatripulantes.Where(n => n.seqturma == idTurma && n.seqtripulante == idTripulante).First();

            dcObvarix.sig_turmatripulantes.DeleteOnSubmit(turmaTp);

            dcObvarix.SubmitChanges();
        }
        public bool ExisteParticipanteTurma(int idTurma, int idTripulante)
        {
            return dcObvarix.sig_turmatripulantes.Where(n => n.seqturma == idTurma && n.seqtripulante == idTripulante).FirstOrDefault() == null;
        }

        public bool ExisteParticipanteTurmaHorarioConfiltante(int idTurma, int idTripulante)
        {
            var vtest = from tu in dcObvarix.sig_turmas
                        join tt in dcObvarix.sig_turmatripulantes on tu.seqturma equals tt.seqturma 
                        where tu.seqturma == idTurma && tt.seqtripulante == idTripulante
                        select tu;

            return true;
        }
    }
}
