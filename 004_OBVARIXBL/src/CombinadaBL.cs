/*
 * Backs the combined-leg entry screen. Its read methods fetch the combined stages and their
 * sections, the destination and other airports, the daily flight, the aircraft and the leg row
 * from six DALs, and GravarEtapaCombinadaSecoes saves edited sections. Saving first runs
 * VerificarCampos, which both fills in the combined-leg record and checks each section.
 * CombinadaDAL is reached only when the shared error list is still empty. All six DALs are created
 * together and disposed together.
 */
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBVARIX.BL
{
    public class CombinadaBL : IDisposable
    {
        private CombinadaDAL objCombinadaDAL;
        private DiarioTrechoDAL objDiarioTrechoDAL;
        private MovimentoTransitoDAL objMovimentoTransitoDAL;
        private AeroportoDAL objAeroportoDAL;
        private DiarioVooDAL objDiarioVooDAL;
        private AeronaveDAL objAeronaveDAL;

        public CombinadaBL()
        {
            objCombinadaDAL = new CombinadaDAL();
            objDiarioTrechoDAL = new DiarioTrechoDAL();
            objMovimentoTransitoDAL = new MovimentoTransitoDAL();
            objAeroportoDAL = new AeroportoDAL();
            objDiarioVooDAL = new DiarioVooDAL();
            objAeronaveDAL = new AeronaveDAL();
        }

        public IQueryable SelectEtapasCombinadas(int seqVooDia, int seqTrecho)
        {
            return objCombinadaDAL.SelectEtapasCombinadas(seqVooDia, seqTrecho);
        }

        public List<sig_diariotrechocombsecao> SelectEtapaCombinadaSecoes(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return objCombinadaDAL.SelectEtapaCombinadaSecoes(seqVooDia, seqTrecho, seqCombinada);
        }

        public sig_diariotrechocomb SelectEtapaCombinada(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return objCombinadaDAL.SelectEtapaCombinada(seqVooDia, seqTrecho, seqCombinada);
        }

        public int SelectQtdSecaoPax(int seqVooDia, int seqTrecho)
        {
            return objMovimentoTransitoDAL.SelectQtdSecaoPax(seqVooDia, seqTrecho);
        }

        public sig_aeroporto SelectAeroportoDestino(int seqVooDia, int seqTrecho, int seqCombinada)
        {
            return objCombinadaDAL.SelectAeroportoDestino(seqVooDia, seqTrecho, seqCombinada);
        }

        public sig_aeroporto SelectAeroporto(int seqAeroporto)
        {
            return objAeroportoDAL.SelectAeroporto(seqAeroporto);
        }

        public sig_diariovoo SelectDiarioVoo(int seqVooDia)
        {
            return objDiarioVooDAL.SelectDiarioVoo(seqVooDia);
        }

        public sig_aeronave SelectAeronave(int seqVooDia, int seqTrecho)
        {
            return objAeronaveDAL.SelectAeronave(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// The additional information is the plain DiarioTrecho row for the same flight and leg
        /// keys.
        /// </summary>
        public sig_diariotrecho SelectInformacoesAdicionais(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDAL.SelectDiarioTrecho(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// The whole erros list is checked, so any message the caller already put in it also blocks
        /// the save. Errors returned by the DAL's save are appended to the same list.
        /// </summary>
        public void GravarEtapaCombinadaSecoes(List<sig_diariotrechocombsecao> listaDiarioTrechoCombSecao, sig_diariotrechocomb diarioTrechoComb, sig_diariotrecho infAdic, ref List<string> erros, int seqUsuarioAerop)
        {

            erros.AddRange(VerificarCampos(listaDiarioTrechoCombSecao, diarioTrechoComb));

            if (erros.Count == 0)
            {
                erros.AddRange(objCombinadaDAL.GravarEtapaCombinadaSecoes(listaDiarioTrechoCombSecao, diarioTrechoComb, infAdic, seqUsuarioAerop));
            }
        }

        public bool DadosImportadosPeloRWImport(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDAL.DadosImportadosPeloRWImport(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Besides validating, this changes diarioTrechoComb: each of its twelve nullable weight
        /// fields that has no value is set to 0, so the record reaches the DAL with zeros instead
        /// of nulls.
        /// </summary>
        private IEnumerable<string> VerificarCampos(List<sig_diariotrechocombsecao> listaDiarioTrechoCombSecao, sig_diariotrechocomb diarioTrechoComb)
        {
            List<string> erros = new List<string>();

            if (!diarioTrechoComb.bagtrc.HasValue)
                diarioTrechoComb.bagtrc = 0;

            if (!diarioTrechoComb.bagexcessotrc.HasValue)
                diarioTrechoComb.bagexcessotrc = 0;

            if (!diarioTrechoComb.cargatrc.HasValue)
                diarioTrechoComb.cargatrc = 0;

            if (!diarioTrechoComb.cargagratistrc.HasValue)
                diarioTrechoComb.cargagratistrc = 0;

            if (!diarioTrechoComb.baglivrevol.HasValue)
                diarioTrechoComb.baglivrevol = 0;

            if (!diarioTrechoComb.bagexcessovol.HasValue)
                diarioTrechoComb.bagexcessovol = 0;

            if (!diarioTrechoComb.baglivretrcvol.HasValue)
                diarioTrechoComb.baglivretrcvol = 0;

            if (!diarioTrechoComb.bagexcessotrcvol.HasValue)
                diarioTrechoComb.bagexcessotrcvol = 0;

            if (!diarioTrechoComb.cargapagavol.HasValue)
                diarioTrechoComb.cargapagavol = 0;

            if (!diarioTrechoComb.cargagratisvol.HasValue)
                diarioTrechoComb.cargagratisvol = 0;

            if (!diarioTrechoComb.cargapagatrcvol.HasValue)
                diarioTrechoComb.cargapagatrcvol = 0;

            if (!diarioTrechoComb.cargagratistrcvol.HasValue)
                diarioTrechoComb.cargagratistrcvol = 0;

            // Each section gets two independent checks, so one section can produce both messages.
            // For example, paxcs 5 with paxcsres 4 and paxadt, paxadttrc, paxchd and paxchdtrc
            // summing to 3 adds two errors.
            foreach (sig_diariotrechocombsecao dtcs in listaDiarioTrechoCombSecao)
            {
                if (dtcs.paxcs > dtcs.paxcsres)
                {
                    // The sector label is the character whose code is 64 plus the section number.
                    erros.Add("[Setor " + Convert.ToChar(64 + Convert.ToInt32(dtcs.secao)) + "] " + "O campo passageiros code-shared embarcados não pode ser maior do que o campo passageiros code-shared reservados!");
                }
                if (dtcs.paxcs > (dtcs.paxadt + dtcs.paxadttrc + dtcs.paxchd + dtcs.paxchdtrc))
                {
                    erros.Add("[Setor " + Convert.ToChar(64 + Convert.ToInt32(dtcs.secao)) + "] " + "O campo passageiros code-shared embarcados não pode ser maior do que o total de passageiros pagos!");
                }
            }

            return erros;
        }

        public void Dispose()
        {
            objCombinadaDAL.Dispose();
            objDiarioTrechoDAL.Dispose();
            objMovimentoTransitoDAL.Dispose();
            objAeroportoDAL.Dispose();
            objDiarioVooDAL.Dispose();
            objAeronaveDAL.Dispose();
        }
    }
}
