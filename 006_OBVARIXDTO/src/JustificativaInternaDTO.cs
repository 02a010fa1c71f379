/*
 * Holds two strings, IdJustifInterna and Id_Descricao_JustifInterna, with no logic.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class JustificativaInternaDTO
    {
        public string IdJustifInterna { get; set; }

        public string Id_Descricao_JustifInterna { get; set; }
    }
}
