/*
 * Holds sequence numbers, operation date, flight number and two airport code strings; DataOperacao
 * is a non-nullable DateTime, so it defaults to DateTime.MinValue when unset.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class VoosRWImportDTO
    {
        public Decimal SeqVooDia { get; set; }

        public Decimal SeqTrecho { get; set; }

        public DateTime DataOperacao { get; set; }

        public Decimal NumeroVoo { get; set; }

        public String CodIataAeroportoOrigem { get; set; }

        public String CodIataAeroportoDestino { get; set; }

    }
}
