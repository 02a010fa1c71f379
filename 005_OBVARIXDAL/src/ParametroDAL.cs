using System;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    /// <summary>
    /// Parâmetros do sistema (sig_parametros, uma linha só).
    /// </summary>
    public class ParametroDAL : IDisposable
    {
        private OBVARIXDataContext dcObvarix;

        public ParametroDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Retorna a linha de parâmetros, ou null quando a tabela está vazia.
        /// </summary>
        public sig_parametro ObterParametro()
        {
            return dcObvarix.sig_parametros.FirstOrDefault();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
