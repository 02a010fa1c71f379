/*
 * Serializable carrier for one airport record: decimal key, IATA code, name and a combined
 * code-name string.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable()]
    public class AeroportoDTO
    {

        public decimal SeqAeroporto { get; set; }

        public string CodIata { get; set; }

        public string NomeAeroporto { get; set; }

        public string CodIataNomeAeroporto { get; set; }
    }
}
