/*
 * Carries the fields of one departure record as plain auto-properties, with no logic of its own.
 */
using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Representa os dados e campos da operação de uma decolagem.
    /// </summary>
    [Serializable]
    public class DecolagemDTO
    {
        public decimal SeqVooDia { get; set; }

        public decimal SeqTrecho { get; set; }

        /// <summary>
        /// An int, unlike the decimal Seq fields, so it holds only whole numbers within int range.
        /// </summary>
        public int SeqUsuarioAerop { get; set; }

        public decimal NumeroVoo { get; set; }

        public string PrefixoAeronave { get; set; }

        public string AeropOrigem { get; set; }

        public string AeropDestino { get; set; }

        public DateTime? PartidaPrevista { get; set; }

        public DateTime? PartidaEstimada { get; set; }

        /// <summary>
        /// The passenger counts are nullable and stay null when unknown, while the baggage and
        /// cargo amounts below are plain decimals that default to 0.
        /// </summary>
        public decimal? PaxPago { get; set; }

        public decimal? PaxPad { get; set; }

        public decimal? PaxDhc { get; set; }

        public decimal BagagemLivre { get; set; }

        public decimal BagagemExcesso { get; set; }

        public decimal CargaPaga { get; set; }

        public decimal CargaGratis { get; set; }

        /// <summary>
        /// Each time here is nullable, and nothing orders or checks them against each other.
        /// </summary>
        public DateTime? FechamentoPorta { get; set; }

        public DateTime? PartidaMotor { get; set; }

        public DateTime? Decolagem { get; set; }

        public string IdJustifInternaTraf { get; set; }

        public string ObservacaoTraf { get; set; }

        public decimal? CombustivelDecolagem { get; set; }
    }
}
