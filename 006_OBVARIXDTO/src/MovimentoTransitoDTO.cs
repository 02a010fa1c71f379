/*
 * Holds one record of flight figures as a plain serializable data object with no logic or
 * validation. It has identifying numbers, a destination and an ordering value, then two parallel
 * groups of passenger, baggage and cargo figures suffixed Tran and Local.
 */
using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Runtime serializers can copy this object through the auto-property backing fields.
    /// </summary>
    [Serializable]
    public class MovimentoTransitoDTO
    {
        /// <summary>
        /// Every numeric member is decimal, so counts are not limited to whole numbers, and each
        /// starts at zero.
        /// </summary>
        public decimal SeqVooDia { get; set; }

        public decimal SeqTrecho { get; set; }

        public decimal SeqCombinada { get; set; }

        /// <summary>
        /// Stays null until it is assigned.
        /// </summary>
        public string Destino { get; set; }

        public decimal Ordem { get; set; }

        public decimal PaxAdtTran { get; set; }
        public decimal PaxChdTran { get; set; }
        public decimal PaxInfTran { get; set; }
        public decimal PaxDhcTran { get; set; }
        public decimal PaxPadTran { get; set; }
        public decimal PaxCsTran { get; set; }

        public decimal VolumeBagagemTran { get; set; }
        public decimal PesoBagagemTran { get; set; }

        public decimal VolumeCargaPagaTran { get; set; }
        public decimal PesoCargaPagaTran { get; set; }

        public decimal VolumeCargaGratisTran { get; set; }
        public decimal PesoCargaGratisTran { get; set; }


        /// <summary>
        /// Mirrors the Tran group field by field.
        /// </summary>
        public decimal PaxAdtLocal { get; set; }
        public decimal PaxChdLocal { get; set; }
        public decimal PaxInfLocal { get; set; }
        public decimal PaxDhcLocal { get; set; }
        public decimal PaxPadLocal { get; set; }
        public decimal PaxCsLocal { get; set; }

        public decimal VolumeBagagemLocal { get; set; }
        public decimal PesoBagagemLocal { get; set; }

        public decimal VolumeCargaPagaLocal { get; set; }
        public decimal PesoCargaPagaLocal { get; set; }

        public decimal VolumeCargaGratisLocal { get; set; }
        public decimal PesoCargaGratisLocal { get; set; }
     
    }
}
