/*
 * Backs the dispatch-sections screen for one leg. It reads the per-section dispatch rows and the
 * hold record, plus the airport, daily flight, leg, aircraft, passenger section count and time
 * zone value, each through its own DAL. Edits are saved through GravarEtapaDispatchSecoes, which
 * appends validation messages to the caller's list and calls DiarioTrechoDispatchSecaoDAL only
 * while that list is empty. The seven DALs are created in the constructor and released by Dispose.
 */
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using System;
using System.Collections.Generic;

namespace OBVARIX.BL
{
    public class DadosAeropDecolSecBL : IDisposable
    {
        private DiarioTrechoDispatchSecaoDAL objDiarioTrechoDispatchSecaoDAL;
        private AeroportoDAL objAeroportoDAL;
        private DiarioVooDAL objDiarioVooDAL;
        private DiarioTrechoDAL objDiarioTrechoDAL;
        private AeronaveDAL objAeronaveDAL;
        private FusoValorDAL objFusoValorDAL;
        private MovimentoTransitoDAL objMovimentoTransitoDAL;

        public DadosAeropDecolSecBL()
        {
            objDiarioTrechoDispatchSecaoDAL = new DiarioTrechoDispatchSecaoDAL();
            objAeroportoDAL = new AeroportoDAL();
            objDiarioVooDAL = new DiarioVooDAL();
            objDiarioTrechoDAL = new DiarioTrechoDAL();
            objAeronaveDAL = new AeronaveDAL();
            objFusoValorDAL = new FusoValorDAL();
            objMovimentoTransitoDAL = new MovimentoTransitoDAL();
        }

        public List<sig_diariotrechodispatchsecao> SelectDadosSecoes(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDispatchSecaoDAL.SelectDadosSecoes(seqVooDia, seqTrecho);
        }
        /// <summary>
        /// Returns a single hold record for the leg, unlike SelectDadosSecoes, which returns one
        /// row per section.
        /// </summary>
        public sig_diariotrechodispatchporao SelectDadosPoroes(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDispatchSecaoDAL.SelectDadosPoroes(seqVooDia, seqTrecho);
        }

        public sig_aeroporto SelectAeroporto(int seqAeroporto)
        {
            return objAeroportoDAL.SelectAeroporto(seqAeroporto);
        }

        public sig_diariovoo SelectDiarioVoo(int seqVooDia)
        {
            return objDiarioVooDAL.SelectDiarioVoo(seqVooDia);
        }

        public sig_diariotrecho SelectDiarioTrecho(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDAL.SelectDiarioTrecho(seqVooDia, seqTrecho);
        }

        public sig_aeronave SelectAeronave(int seqVooDia, int seqTrecho)
        {
            return objAeronaveDAL.SelectAeronave(seqVooDia, seqTrecho);
        }

        public int SelectQtdSecaoPax(int seqVooDia, int seqTrecho)
        {
            return objMovimentoTransitoDAL.SelectQtdSecaoPax(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// The time zone value is looked up by daily flight alone, with no leg key.
        /// </summary>
        public sig_fusovalor SelectFusoValorBySeqVooDia(int seqVooDia)
        {
            return objFusoValorDAL.SelectFusoValorBySeqVooDia(seqVooDia);
        }

        /// <summary>
        /// An entry already in erros when this is called also prevents the save. Messages from the
        /// DAL's save are appended after the save attempt.
        /// </summary>
        public void GravarEtapaDispatchSecoes(List<sig_diariotrechodispatchsecao> listaDtdSecao, sig_diariotrechodispatchporao dtdp, ref List<string> erros)
        {
            erros.AddRange(VerificarCampos(listaDtdSecao, dtdp));

            if (erros.Count == 0)
            {
                erros.AddRange(objDiarioTrechoDispatchSecaoDAL.GravarEtapaDispatchSecoes(listaDtdSecao, dtdp));
            }
        }

        private IEnumerable<string> VerificarCampos(List<sig_diariotrechodispatchsecao> listaDtdSecao, sig_diariotrechodispatchporao dtdp)
        {
            List<string> erros = new List<string>();

            return erros;
        }

        public void Dispose()
        {
            objDiarioTrechoDispatchSecaoDAL.Dispose();
            objAeroportoDAL.Dispose();
            objDiarioVooDAL.Dispose();
            objDiarioTrechoDAL.Dispose();
            objAeronaveDAL.Dispose();
            objFusoValorDAL.Dispose();
            objMovimentoTransitoDAL.Dispose();
        }
    }
}
