/*
 * Serializable record keyed by SeqTripulante, holding code strings, a NomeGuerra and a decimal
 * Ordem, with no behaviour.
 */
using System;


namespace OBVARIX.DTO
{
    [Serializable()]
    public class TripulanteDTO
    {
        public decimal SeqTripulante { get; set; }
        public string CodCargo { get; set; }
        public string NomeGuerra { get; set; }
        public string CodDac { get; set; }
        public decimal Ordem { get; set; }
        public string CodFuncaoBordo { get; set; }
    }
}
