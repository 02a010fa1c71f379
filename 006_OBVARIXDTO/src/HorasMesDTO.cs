/*
 * Pairs an int month with a decimal sum; Mes is not range-checked.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class HorasMesDTO
    {
        public int Mes { get; set; }

        public decimal SomaHorasVoo { get; set; }
    }
}
