/*
 * Holds one decimal per calendar month under a Tipo label and derives Total from them.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class HorasVooMensaisDTO
    {
        public String Tipo { get; set; }

        public Decimal Janeiro { get; set; }

        public Decimal Fevereiro { get; set; }

        public Decimal Marco { get; set; }

        public Decimal Abril { get; set; }

        public Decimal Maio { get; set; }

        public Decimal Junho { get; set; }

        public Decimal Julho { get; set; }

        public Decimal Agosto { get; set; }

        public Decimal Setembro { get; set; }

        public Decimal Outubro { get; set; }

        public Decimal Novembro { get; set; }

        public Decimal Dezembro { get; set; }

        /// <summary>
        /// Recomputed on every get and never stored, so it follows the month values: Janeiro 10.5
        /// and Fevereiro 4.5 with the rest 0 give 15.0. Decimal addition throws OverflowException
        /// past decimal's range.
        /// </summary>
        public Decimal Total
        {
            get
            {
                return Janeiro + Fevereiro + Marco + Abril + Maio + Junho + Julho + Agosto + Setembro + Outubro + Novembro + Dezembro;
            }
        }
    }
}
