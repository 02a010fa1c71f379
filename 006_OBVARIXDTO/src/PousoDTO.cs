/*
 * Carries one arrival record as plain auto-properties, sharing the identifying fields of
 * DecolagemDTO but with no AeropDestino field.
 */
using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Representa os dados e campos da operação de um pouso.
    /// </summary>
    [Serializable]
    public class PousoDTO
    {
        public decimal SeqVooDia { get; set; }

        public decimal SeqTrecho { get; set; }

        public int SeqUsuarioAerop { get; set; }

        public decimal NumeroVoo { get; set; }

        public string PrefixoAeronave { get; set; }

        public string AeropOrigem { get; set; }

        /// <summary>
        /// All times here are nullable; none is derived from another or checked for order.
        /// </summary>
        public DateTime? ChegadaPrevista { get; set; }

        public DateTime? ChegadaEstimada { get; set; }

        public DateTime? PartidaMotor { get; set; }

        public DateTime? Decolagem { get; set; }

        public DateTime? Pouso { get; set; }

        public DateTime? CorteMotor { get; set; }

        public string IdJustifInternaTraf { get; set; }

        public string ObservacaoTraf { get; set; }

        /// <summary>
        /// Nullable, so a missing fuel amount stays null rather than 0.
        /// </summary>
        public decimal? CombustivelPouso { get; set; }
    }
}
