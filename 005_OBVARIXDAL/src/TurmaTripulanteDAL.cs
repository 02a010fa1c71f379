/*
 * Lists the participants of one turma with their name and on-board function, and inserts new
 * participant rows. All of this goes through a data context the instance owns and Dispose
 * releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DTO;
using OBVARIX.Common;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class TurmaTripulanteDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public TurmaTripulanteDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }  

        /// <summary>
        /// Participantes da turma com a sua função a bordo.
        /// </summary>
        public List<TurmaPartcipanteDTO> SelectParticipantesTurmas(int seqTurma)
        {
            // The inner join drops participant rows that have no matching sig_tripulantes entry.
            return (from TT in dcObvarix.sig_turmatripulantes
                    join T in dcObvarix.sig_tripulantes on TT.seqtripulante equals T.seqtripulante
                    where TT.seqturma == seqTurma
                    select new TurmaPartcipanteDTO
                    {
                        SeqTurma = TT.seqturma,
                        SeqTripulante = (int)TT.seqtripulante,
                        Nome = T.nome,
                        CodFuncaoBordo = TT.codfuncaobordo,
                        Funcao = dcObvarix.sig_funcaobordos.Where(F => F.codfuncaobordo == TT.codfuncaobordo).Select(F => F.descrfuncaobordo).FirstOrDefault(),
                        Observacao = TT.observacao
                    }).ToList();
        }

        public void Gravar(sig_turmatripulante participante)
        {
            dcObvarix.sig_turmatripulantes.InsertOnSubmit(participante);
            // The insert is submitted immediately rather than batched with later changes.
            dcObvarix.SubmitChanges();
        }
    }
}
