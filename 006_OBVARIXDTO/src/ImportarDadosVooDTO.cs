/*
 * Plain serializable record for one flight's sequence identifiers, operation date, number and
 * airport fields, with no logic of its own.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class ImportarDadosVooDTO
    {
        public decimal SeqVooDia { get; set; }
        public decimal SeqTrecho { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal NumeroVoo { get; set; }
        public string NomeAeroportoOrigem { get; set; }
        public string CodIataAeroportoOrigem { get; set; }
        public string CodIataAeroportoDestino { get; set; }
        /// <summary>
        /// Leaves every property at its default value, so callers set them afterwards.
        /// </summary>
        public ImportarDadosVooDTO()
        {

        }
    }
}
