/*
 * Holds passenger totals for the sector named in Setor as a serializable record with no behaviour.
 * There are six categories (Adt, Chd, Inf, Dhc, Pad, Cs), each counted under three suffixes
 * (Local, Tran, Bordo), which gives eighteen decimal totals.
 */
using System;

namespace OBVARIX.DTO
{
    /// <summary>
    /// [Serializable] lets serializers that honour it, such as binary formatting, copy every
    /// auto-property's backing field.
    /// </summary>
    [Serializable()]
    public class MovimentoTransitoSetoresDTO
    {
        public string Setor { get; set; }

        /// <summary>
        /// The totals are decimals that start at zero, so a sector with nothing set reads as all
        /// zeros rather than as missing.
        /// </summary>
        public decimal PaxAdtLocalTotal { get; set; }
        public decimal PaxChdLocalTotal { get; set; }
        public decimal PaxInfLocalTotal { get; set; }
        public decimal PaxDhcLocalTotal { get; set; }
        public decimal PaxPadLocalTotal { get; set; }
        public decimal PaxCsLocalTotal { get; set; }
        public decimal PaxAdtTranTotal { get; set; }
        public decimal PaxChdTranTotal { get; set; }
        public decimal PaxInfTranTotal { get; set; }
        public decimal PaxDhcTranTotal { get; set; }
        public decimal PaxPadTranTotal { get; set; }
        public decimal PaxCsTranTotal { get; set; }
        public decimal PaxAdtBordoTotal { get; set; }
        public decimal PaxChdBordoTotal { get; set; }
        public decimal PaxInfBordoTotal { get; set; }
        public decimal PaxDhcBordoTotal { get; set; }
        public decimal PaxPadBordoTotal { get; set; }
        public decimal PaxCsBordoTotal { get; set; }
    }
}
