/*
 * Records one AeronavePrefixo's stay at an airport from DataInicio to DataFim.
 * TipoPermanenciaExtenso turns the one-character TipoPermanencia into a display label.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable()]
    public class PermanenciaAeronavesDTO
    {
        public decimal SeqAeroporto { get; set; }
        public string CodIataAerop { get; set; }
        public string AeronavePrefixo { get; set; }
        public string AeronavePrefixoRed { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
        public string Observacao { get; set; }
        public char TipoPermanencia { get; set; }
        public string TipoPermanenciaExtenso 
        { 
            get 
            {
                // 'P' gives "Pátio" and 'M' gives "Manobra". Any other character, lowercase
                // letters and the default '\0' included, gives an empty string.
                return TipoPermanencia == 'P' ? "Pátio" : TipoPermanencia == 'M' ? "Manobra" : string.Empty;
            }
        }
    }
}
