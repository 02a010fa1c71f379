/*
 * Checks whether a dotted version string is at least VERSAO_MINIMA_BANCO. Both versions are turned
 * into one number, where each dot-separated part is weighted by a power of 10^4. The two numbers
 * are then compared.
 */
using System;
using System.Web;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.Configuration;
using System.Dynamic;

using OBVARIX.DTO;

namespace OBVARIX.Web.Lib
{
    public class UtilVersao
    {

        public const string VERSAO_MINIMA_BANCO = "2017.1.0";

        public static bool CompararVersaoMinima(string versaoAtual)
        {
            double converterVersaoAtual = 0;
            int potencia = versaoAtual.Split('.').Length - 1;

            foreach (var item in versaoAtual.Split('.'))
            {
                // Parts are weighted from the left. For example, "2017.1.0" gives 2017*10^8 +
                // 1*10^4 + 0 = 201700010000. A part that is not numeric makes double.Parse throw.
                converterVersaoAtual += double.Parse(item) * Math.Pow(10, potencia * 4);
                potencia--;
            }


            double converterVersaoMinima = 0;
            potencia = VERSAO_MINIMA_BANCO.Split('.').Length - 1;

            foreach (var item in VERSAO_MINIMA_BANCO.Split('.'))
            {
                converterVersaoMinima += double.Parse(item) * Math.Pow(10, potencia * 4);
                potencia--;
            }

            // Equal versions pass the check because the comparison uses >=.
            return converterVersaoAtual >= converterVersaoMinima;
        }
    }
}
