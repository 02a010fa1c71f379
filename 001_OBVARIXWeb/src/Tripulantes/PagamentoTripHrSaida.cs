/*
 * Response shape of the payment-hours API as deserialized by PagamentoHr.btnPesquisar_Click.
 * ErrTexto decides the outcome, and Resultado carries the stage list, their totals, activity
 * summaries and one ground-time record. Every hour value is a string that the page binds exactly
 * as received.
 */
using System.Collections.Generic;

namespace OBVARIX.Web.Tripulantes
{
    public class PagamentoTripHrSaida
    {
        public PagamentoTripHr Resultado { get; set; }

        /// <summary>
        /// Shown to the user in an alert when ErrTexto is not "OK".
        /// </summary>
        public string MensagemCliente { get; set; }

        /// <summary>
        /// "OK" in any case means success; text containing "[ERR001]" sends the user to the default
        /// page.
        /// </summary>
        public string ErrTexto { get; set; }
    }

    public class PagamentoTripHr
    {
        /// <summary>
        /// When null, the page skips the summaries, totals and ground time.
        /// </summary>
        public List<PagamentoTripHrEtapa> Etapas { get; set; }

        /// <summary>
        /// Each value is copied into Session for the page's total getters.
        /// </summary>
        public PagamentoTripHrEtapaTotal EtapaTotal { get; set; }

        public List<PagamentoTripHrAtividade> PagamentoAtividade { get; set; }

        public List<PagamentoTripHrAtividadeInstr> PagamentoAtividadeInstr { get; set; }

        /// <summary>
        /// A single record, which the page wraps in a one-item list for its repeater.
        /// </summary>
        public PagamentoTripHrTmpsolo PagamentoTmpSolo { get; set; }
    }

    /// <summary>
    /// Each instance is one row of the stage repeater.
    /// </summary>
    public class PagamentoTripHrEtapa
    {
        public string Data { get; set; }

        public string Programacao { get; set; }

        public string Funcao { get; set; }

        public string Etapa { get; set; }

        public string Partida { get; set; }

        public string Chegada { get; set; }

        public string DiarioBordo { get; set; }

        public string TipoAtividade { get; set; }

        public string HoraVooDiurna { get; set; }

        public string HoraVooNoturna { get; set; }

        public string HoraVooEspDiurna { get; set; }
        
        public string HoraVooEspNoturna { get; set; }

        public string HoraAtividadeDiurna { get; set; }

        public string HoraAtividadeNoturna { get; set; }

        public string HoraAtividadeEspDiurna { get; set; }

        public string HoraAtividadeEspNoturna { get; set; }

        public string HrTotal { get; set; }
    }

    public class PagamentoTripHrEtapaTotal
    {
        public string HrVooDiurna { get; set; }

        public string HrVooNoturna { get; set; }

        public string HrVooEspDiurna { get; set; }

        public string HrVooEspNoturna { get; set; }

        public string HrAtividadeDiurna { get; set; }

        public string HrAtividadeNoturna { get; set; }

        public string HrAtividadeEspDiurna { get; set; }

        public string HrAtividadeEspNoturna { get; set; }

        public string HrTotal { get; set; }
    }

    public class PagamentoTripHrAtividade
    {
        public string TipoAtividade { get; set; }

        public string HoraVooDiurna { get; set; }

        public string HoraVooNoturna { get; set; }

        public string HoraVooEspDiurna { get; set; }

        public string HoraVooEspNoturna { get; set; }
    }

    public class PagamentoTripHrAtividadeInstr
    {
        public string TipoAtividade { get; set; }

        public string Funcao { get; set; }

        public string HoraVooDiurna { get; set; }

        public string HoraVooNoturna { get; set; }

        public string HoraVooEspDiurna { get; set; }

        public string HoraVooEspNoturna { get; set; }
    }

    public class PagamentoTripHrTmpsolo
    {
        public string HoraTmpSoloDiurna { get; set; }

        public string HoraTmpSoloNoturna { get; set; }

        public string HoraTmpSoloEspDiurna { get; set; }

        public string HoraTmpSoloEspNoturna { get; set; }
    }
}
