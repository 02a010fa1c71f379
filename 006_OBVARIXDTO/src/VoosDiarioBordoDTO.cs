/*
 * Repeats the fields of VoosDTO and adds CodigoFrota, Aeronave and engine start and cut times, as
 * a separate serializable class rather than a subclass.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable()]
    public class VoosDiarioBordoDTO
    {
        public decimal SeqVooDia { get; set; }
        public decimal SeqTrecho { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal NumeroVoo { get; set; }
        public string CodigoFrota { get; set; }
        public string Aeronave { get; set; }
        public string CodIataAeroportoOrigem { get; set; }
        public string CodIataAeroportoDestino { get; set; }
        public DateTime? PartidaPrevista { get; set; }
        public DateTime? ChegadaPrevista { get; set; }
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same type as DateTime?, so unset engine times stay null,
        /// while the non-nullable DataOperacao defaults to DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> PartidaMotor { get; set; }

        public Nullable<System.DateTime> CorteMotor { get; set; }
        
    }
}
