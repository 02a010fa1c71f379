using System;
using System.Collections.Generic;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;

namespace OBVARIX.BL
{
    /// <summary>
    /// Gathers the leg, time zone, crew and combined stages needed for the transit movement screen.
    /// </summary>
    public class MovimentoTransitoBL : IDisposable
    {
        private DiarioTrechoDAL objDiarioTrechoDAL;
        private FusoValorDAL objFusoValorDAL;
        private TripulanteDAL objTripulanteDAL;
        private MovimentoTransitoDAL objMovimentoTransitoDAL;

        /// <summary>
        /// Construtor
        /// </summary>
        public MovimentoTransitoBL()
        {
            objDiarioTrechoDAL = new DiarioTrechoDAL();
            objFusoValorDAL = new FusoValorDAL();
            objTripulanteDAL = new TripulanteDAL();
            objMovimentoTransitoDAL = new MovimentoTransitoDAL();
        }

        /// <summary>
        /// Método que retorna o DiarioTrecho conforme sequencias passadas
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public sig_diariotrecho SelectDiarioTrecho(int seqVooDia, int seqTrecho)
        {
            return objDiarioTrechoDAL.SelectDiarioTrecho(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que retorna o fuso de um voo
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <returns></returns>
        public sig_fusovalor SelectFusoValorBySeqVooDia(int seqVooDia)
        {
            return objFusoValorDAL.SelectFusoValorBySeqVooDia(seqVooDia);
        }

        /// <summary>
        /// Método que retorna a lista de tripulantes do voo
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public List<TripulanteDTO> SelectTripulantesVooTrecho(int seqVooDia, int seqTrecho)
        {
            return objTripulanteDAL.SelectTripulantesVooTrecho(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que retorna as etapas de combinadas de tran.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public MovimentoTransitoDsDTO SelectEtapasCombinadasTran(int seqVooDia, int seqTrecho)
        {
            return objMovimentoTransitoDAL.SelectEtapasCombinadasTran(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que retorna as etapas de combinadas setores.
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public MovimentoTransitoSetoresDsDTO SelectEtapasCombinadasSetores(int seqVooDia, int seqTrecho)
        {
            return objMovimentoTransitoDAL.SelectEtapasCombinadasSetores(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que retorna a quantidade de seções de passageiros
        /// </summary>
        /// <param name="seqVooDia"></param>
        /// <param name="seqTrecho"></param>
        /// <returns></returns>
        public int SelectQtdSecaoPax(int seqVooDia, int seqTrecho)
        {
            return objMovimentoTransitoDAL.SelectQtdSecaoPax(seqVooDia, seqTrecho);
        }

        /// <summary>
        /// Método que libera de dispose as classes.
        /// </summary>
        public void Dispose()
        {
            objDiarioTrechoDAL.Dispose();
            objFusoValorDAL.Dispose();
            objTripulanteDAL.Dispose();
            objMovimentoTransitoDAL.Dispose();
        }
    }
}
