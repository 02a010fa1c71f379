/*
 * Holds one record that carries SeqVooDia and SeqTrecho, two sets of four nullable times
 * (DiarioTrecho and DiarioBordo suffixes), fuel amounts and a crew list. It has no logic: every
 * member is an auto-property.
 */
using System;
using System.Collections.Generic;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Serializable lets the .NET runtime serializers copy this object, so any member type added
    /// later must also be serializable.
    /// </summary>
    [Serializable]
    public class DadosDiarioBordoDTO
    {

        public Decimal SeqVooDia { get; set; }

        public Decimal SeqTrecho { get; set; }

        public String Aeronave { get; set; }

        /// <summary>
        /// Nullable, so an unset time stays null rather than DateTime.MinValue; readers must check
        /// HasValue first.
        /// </summary>
        public DateTime? PartidaPrevista { get; set; }

        public DateTime? ChegadaPrevista { get; set; }

        public DateTime? PartidaMotorDiarioTrecho { get; set; }

        public DateTime? DecolagemDiarioTrecho { get; set; }

        public DateTime? PousoDiarioTrecho { get; set; }

        public DateTime? CorteMotorDiarioTrecho { get; set; }

        public Char UnidadeAeronave { get; set; }

        public DateTime DataOperacao { get; set; }

        public Decimal NumeroVoo { get; set; }

        public String CodIataAeroportoOrigem { get; set; }

        public String CodIataAeroportoDestino { get; set; }

        /// <summary>
        /// These four share their names with the DiarioTrecho times above, but the class never
        /// relates or compares the two sets.
        /// </summary>
        public DateTime? PartidaMotorDiarioBordo { get; set; }

        public DateTime? DecolagemDiarioBordo { get; set; }

        public DateTime? PousoDiarioBordo { get; set; }

        public DateTime? CorteMotorDiarioBordo { get; set; }

        public String DiarioBordo { get; set; }

        public Decimal? CombPartidaMotor { get; set; }

        public Decimal? CombDecolagem { get; set; }

        public Decimal? CombPouso { get; set; }

        public Decimal? CombCorteMotor { get; set; }

        /// <summary>
        /// CombTotal is a stored value, not computed from the other Comb fields, and nothing keeps
        /// them consistent.
        /// </summary>
        public Decimal? CombTotal { get; set; }

        public Decimal? CombLocal { get; set; }

        public Decimal? CombAbastec { get; set; }

        public Decimal? CombValor { get; set; }

        public String CombNf { get; set; }

        public String CombNa { get; set; }

        public String CombFat { get; set; }

        public Decimal? PesoDecolagem { get; set; }

        /// <summary>
        /// Nothing initialises this list, so it is null until a caller assigns one.
        /// </summary>
        public List<TripulanteDTO> Tripulantes { get; set; }


    }
}
