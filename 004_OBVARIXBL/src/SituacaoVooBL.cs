using System;
using OBVARIX.DAL;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.BL
{
    public class SituacaoVooBL : IDisposable
    {
        private DiarioTrechoDAL objDiarioTrechoDAL;

        public SituacaoVooBL()
        {
            objDiarioTrechoDAL = new DiarioTrechoDAL();
        }

        /// <summary>
        /// Método para obter a situação do voo na consulta do Tripulante 
        /// </summary>
        /// <param name="numeroVoo"></param>
        /// <param name="dataVoo"></param>
        /// <param name="origemVoo"></param>
        /// <returns></returns>
        public sig_diariotrecho SelectSituacaoVoo(int numeroVoo, DateTime dataVoo, string origemVoo)
        {
            return objDiarioTrechoDAL.SelectDiarioTrecho(numeroVoo, dataVoo, origemVoo);
        }

        /// <summary>
        /// Método que libera de dispose as classes.
        /// </summary>
        public void Dispose()
        {
            objDiarioTrechoDAL.Dispose();
        }
    }
}
