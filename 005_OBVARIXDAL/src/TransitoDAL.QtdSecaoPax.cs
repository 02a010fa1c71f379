using System;
using System.Linq;
using System.Data.Linq;
using OBVARIX.DataLinqLayer;
using System.Data;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Classe de acesso ao banco de dados do sistema OBVARIX para os dados de trânsito.
    /// </summary>
    public partial class TransitoDAL : IDisposable
    {
        #region Início dos métodos de Transito

        /// <summary>
        /// Método que retorna a quantidade de seções que tem o trecho de voo.
        /// </summary>
        public int SelectQtdSecaoPax(int seqVooDia, int seqTrecho)
        {
            // Single throws unless exactly one leg matches this flight and leg pair.
            decimal? _qtdSecaoPax = dcObvarix.sig_diariotrechos.Where(DT => DT.seqvoodia == seqVooDia
                                                                       && DT.seqtrecho == seqTrecho).
                                                               Select(DT => DT.sig_aeronave.qtdsecaopax).Single();

            // A missing count or one of 1 or less yields 1; larger values are truncated by the
            // cast, so 2.7 returns 2.
            if (_qtdSecaoPax != null && _qtdSecaoPax > 1)
                return (int)_qtdSecaoPax;
            else
                return 1;
        }
        #endregion Final dos métodos de Trânsito

        #region IDisposable Members

        public void Dispose()
        {
            // Disposing the data context leaves this instance unusable for further queries.
            dcObvarix.Dispose();
        }
        #endregion
    }
}
