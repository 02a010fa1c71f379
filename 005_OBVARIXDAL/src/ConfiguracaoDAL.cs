using System;
using System.Linq;
using OBVARIX.DataLinqLayer;

namespace OBVARIX.DAL
{
    public class ConfiguracaoDAL : IDisposable
    {
        OBVARIXDataContext dcObvarix;

        public ConfiguracaoDAL()
        {
            dcObvarix = new OBVARIXDataContext();
        }

        /// <summary>
        /// Método responsável por obter a quantidade de meses no qual deverá ser exibido na básica.
        /// </summary>
        public decimal? ObterNumeroMesesExibicaoBasica()
        {
            var consulta =
                from Config in dcObvarix.sig_parametros
                select Config.qtdmesarquivo;

            // Single throws unless sig_parametros has exactly one row; a null qtdmesarquivo is
            // returned as null.
            return consulta.Single();
        }

        public void Dispose()
        {
            dcObvarix.Dispose();
        }
    }
}
