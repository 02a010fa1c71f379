using OBVARIX.DataLinqLayer;
using System;
using System.Linq;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Owns its own OBVARIXDataContext for its whole lifetime. Create it in a using block so that
    /// Dispose releases the context.
    /// </summary>
    public class DiarioVooDAL : IDisposable
    {
        #region Propriedades

        private OBVARIXDataContext dcObvarix;

        #endregion

        #region Consultas

        /// <summary>
        /// Select diariovoo de acordo com a sequencia da tabela sig_voodia.
        /// </summary>
        public sig_diariovoo SelectDiarioVoo(int seqVooDia)
        {
            // Single throws when no row, or more than one row, has this seqvoodia.
            sig_diariovoo diarioVoo = (from r in dcObvarix.sig_diariovoos
                                       where r.seqvoodia == seqVooDia
                                       select r).Single();
            return diarioVoo;
        }
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public DiarioVooDAL()
        {
            this.dcObvarix = new OBVARIXDataContext();
        }

        #region Dispose

        public void Dispose()
        {
            dcObvarix.Dispose();
        }

        #endregion
    }
}
