/*
 * Holds an ObvarixEmpresa string, a UsarRecaptcha flag and a VersaoDB string, with no logic.
 */
using System;

namespace OBVARIX.DTO
{
    [Serializable]
    public class ParametroDTO
    {

        public String ObvarixEmpresa { get; set; }

        public bool UsarRecaptcha { get; set; }

        public string VersaoDB { get; set; }
    }
}
