/*
 * Serializable record of one leg identified by SeqVooDia and SeqTrecho, with origin and
 * destination IATA codes and planned times.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable()]
    public class VoosDTO
    {
        public decimal SeqVooDia { get; set; }
        public decimal SeqTrecho { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal NumeroVoo { get; set; }
        public string CodIataAeroportoOrigem { get; set; }
        public string CodIataAeroportoDestino { get; set; }
        /// <summary>
        /// These times are nullable, so an unset value stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? PartidaPrevista { get; set; }
        public DateTime? ChegadaPrevista { get; set; }
    }
}
