/*
 * Holds the API data for AMOS send records: a list reply with error text, a customer message and a
 * pending-file count, a single-record reply, and the record itself. The record adds read-only text
 * properties built from its raw values for display.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using OBVARIX.Web.Base;

namespace OBVARIX.Web.Funcionarios
{
    public class AmosDiarioBordoRetorno
    {
        /// <summary>
        /// Starts the list empty so callers can add to it or bind it without a null check.
        /// </summary>
        public AmosDiarioBordoRetorno()
        {
            EnviosAmos = new List<AmosDTO>();
        }
        public string ErrTexto { get; set; }

        public string MensagemCliente { get; set; }

        public List<AmosDTO> EnviosAmos { get; set; }

        public int QuantidadeArquivosPendentesEnvio { get; set; }
    }

    public class AmosDiarioBordoGetRetorno
    {
        public string ErrTexto { get; set; }

        public string MensagemCliente { get; set; }

        public AmosDTO Envio { get; set; }
    }

    public class AmosDTO
    {
        public int SeqAmos { get; set; }
        public DateTime DataHoraEnvio { get; set; }
        public string DataHoraEnvioFormatada
        {
            // Day first, 24-hour clock, to the minute; seconds are dropped.
            get { return DataHoraEnvio.ToString("dd/MM/yyyy HH:mm"); }
        }
        public string TipoEnvio { get; set; }
        public int SeqUsuario { get; set; }
        public string PrefixoAeronave { get; set; }
        public DateTime DataTrilho { get; set; }
        public string DataTrilhoFormatada
        {
            get { return DataTrilho.ToString("dd/MM/yyyy"); }
        }
        public string Xml { get; set; }
        public string Retorno { get; set; }
        public string RetornoFormatado
        {
            get {
                // Only the exact text "200" counts as sent; any other value, including null, shows
                // as "Erro".
                if (Retorno == "200")
                    return "Enviado";
                else
                    return "Erro";
            }
        }
        public string Response { get; set; }
        public string ErroInterno { get; set; }
}
}
