using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Pontos de peso e centro de gravidade do balanceamento (dispatch) de um trecho.
    /// </summary>
    public class DiarioTrechoDispatchPasseioCgDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public DiarioTrechoDispatchPasseioCgDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Pontos da edição numEdicao do balanceamento do trecho, na ordem.
        /// </summary>
        public List<sig_diariotrechodispatchpasseiocg> SelectPontosBalanceamento(int seqVooDia, int seqTrecho, string numEdicao)
        {
            return dcObvarix.sig_diariotrechodispatchpasseiocgs.Where(p => p.seqvoodia == seqVooDia && p.seqtrecho == seqTrecho && p.numedicao == numEdicao)
                                                               .OrderBy(p => p.ordem).ToList();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
