/*
 * Serves the class (turma) screens. It searches, loads, saves and deletes classes, manages
 * participants, and supplies lookup lists of activities, airports, aircraft, crew, board
 * functions, roles and base cities. Each method forwards to one of nine DALs, which are all
 * created in the constructor and released in Dispose. IncluirParticipante saves directly, without
 * its own duplicate or schedule-conflict check; those checks are separate methods.
 */
using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    public class TurmasBL : IDisposable
    {
        private AeroportoDAL objAeroportoDAL;
        private AeronaveDAL objAeronaveDAL;
        private AtividadeDAL objAtividadeDAL;
        private TurmaDAL objTurmaDAL;
        private TurmaTripulanteDAL objTurmaTripulanteDAL;
        private TripulanteDAL objTripulanteDAL;
        private FuncaoBordoDAL objFuncaoBordoDAL;
        private CidadeDAL objCidadeDAL;
        private CargoDAL objCargoDAL;

        public TurmasBL()
        {
            objAtividadeDAL = new AtividadeDAL();
            objAeroportoDAL = new AeroportoDAL();
            objAeronaveDAL = new AeronaveDAL();
            objTurmaDAL = new TurmaDAL();
            objTurmaTripulanteDAL = new TurmaTripulanteDAL();
            objTripulanteDAL = new TripulanteDAL();
            objFuncaoBordoDAL = new FuncaoBordoDAL();
            objCidadeDAL = new CidadeDAL();
            objCargoDAL = new CargoDAL();
        }

        /// <summary>
        /// Every filter is a string, including seqCidade, and goes to SelectTurmaAll unchanged,
        /// together with the date bounds.
        /// </summary>
        public List<TurmaDTO> SelectTurmas(DateTime periodoDe, DateTime periodoAte, string nomeGuerra, string aeroporto, string atividade, string codCargo, string seqCidade)
        {
            return objTurmaDAL.SelectTurmaAll(periodoDe, periodoAte, nomeGuerra, aeroporto, atividade, codCargo, seqCidade);
        }

        public TurmaDTO SelectTurma(int id)
        {
            return objTurmaDAL.SelectTurma(id);
        }

        public List<sig_atividade> SelectAtividadeAll()
        {
            return objAtividadeDAL.SelectAtividadeAll();
        }

        public sig_atividade SelectAtividade(decimal id)
        {
            return objAtividadeDAL.SelectAtividade(id);
        }

        public List<sig_aeroporto> SelectAeroportoAll()
        {
            return objAeroportoDAL.SelectAeroportoAll();
        }

        public List<sig_aeronave> SelectAeronaveAll()
        {
            return objAeronaveDAL.SelectAeronaveAll();
        }

        public void Dispose()
        {
            objAeroportoDAL.Dispose();
            objAeronaveDAL.Dispose();
            objAtividadeDAL.Dispose();
            objTurmaDAL.Dispose();
            objTripulanteDAL.Dispose();
            objFuncaoBordoDAL.Dispose();
            objTurmaTripulanteDAL.Dispose();
            objCidadeDAL.Dispose();
            objCargoDAL.Dispose();
        }

        public void Gravar(sig_turma turma)
        {
            objTurmaDAL.Gravar(turma);
        }

        public List<TurmaPartcipanteDTO> SelectParticipantesTurmas(int seqTurma)
        {
            return objTurmaTripulanteDAL.SelectParticipantesTurmas(seqTurma);
        }

        public List<sig_tripulante> SelectTripulanteAll()
        {
            return objTripulanteDAL.SelectAll();
        }

        public List<sig_funcaobordo> SelectFuncaoAll()
        {
            return objFuncaoBordoDAL.SelectAll();
        }

        /// <summary>
        /// Participants are written through TurmaTripulanteDAL, but removing one goes through
        /// TurmaDAL.ExcluirTurmaTripulante.
        /// </summary>
        public void IncluirParticipante(sig_turmatripulante participante)
        {
            objTurmaTripulanteDAL.Gravar(participante);
        }

        public void ExcluirTurma(int id)
        {
            objTurmaDAL.ExcluirTurma(id);
        }

        public void ExcluirTurmaTripulante(int idTurma, int idTripulante)
        {
            objTurmaDAL.ExcluirTurmaTripulante(idTurma, idTripulante);
        }

        public bool NaoExisteParticipanteTurma(int idTurma, int idTripulante)
        {
            return objTurmaDAL.NaoExisteParticipanteTurma(idTurma, idTripulante);
        }

        public List<sig_cargo> SelectCargoAll()
        {
            return objCargoDAL.SelectCargoAll();
        }

        /// <summary>
        /// Base cities come from CidadeDAL as a list separate from the airport list.
        /// </summary>
        public List<sig_cidade> SelectBaseCidadeAll()
        {
            return objCidadeDAL.SelectBaseCidadeAll();
        }

        public bool NaoExisteParticipanteTurmaHorarioConflitante(int idTurma, int idTripulante)
        {
            return objTurmaDAL.NaoExisteParticipanteTurmaHorarioConflitante(idTurma, idTripulante);
        }
    }
}
