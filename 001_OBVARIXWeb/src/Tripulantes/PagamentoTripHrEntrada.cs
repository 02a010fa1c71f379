/*
 * Request shape for the payment-hours API: access key, crew member id, date range, state flag and
 * web token.
 */
using System;

namespace OBVARIX.Web.Tripulantes
{
    public class PagamentoTripHrEntrada
    {
        public string Chave { get; set; }

        public int SeqTripulante { get; set; }

        public DateTime DataInicio { get; set; }

        public DateTime DataFim { get; set; }

        public string FlgEstado { get; set; }

        public string TokenWeb { get; set; }
    }
}
