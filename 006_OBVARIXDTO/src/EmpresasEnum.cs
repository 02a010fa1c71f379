/*
 * Gives each member of EmpresasEnum a fixed integer code from 1 to 26, one per member, with none
 * skipped or repeated.
 */
namespace OBVARIX.DTO
{
    public enum EmpresasEnum
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member, and integer casts
        /// depend on these exact numbers.
        /// </summary>
        AVIANCA = 1,
        RALDARIA = 2,
        TAF = 3,
        TRIP = 4,
        FLEX = 5,
        VLOG = 6,
        PASSAREDO = 7,
        PUMAAIR = 8,
        RIOCARGO = 9,
        LATOP = 10,
        MTA = 11,
        MAIS = 12,
        MAP = 13,
        SIDERAL = 14,
        ASTA = 15,
        COLT = 16,
        STERNA = 17,
        MODERN = 18,
        AVIANCA_ARGENTINA = 19,
        OMNI = 20,
        UGANDA = 21,
        PEPSICO = 22,
        BRASPRESS = 23,
        LEVU = 24,
        LEVUMNT = 25,
        TOTAL = 26,
    }
}
