/*
 * Serializable carrier for a file record with its group, filter links (city, fleet, airport, crew
 * function, user) and three read-only properties deriving display text from size, name and
 * mandatory flag.
 */
using System;



namespace OBVARIX.DTO
{
    [Serializable()]

    public class ArquivoDTO
    {
        public string NomeArquivo { get; set; }
        public DateTime DataArquivo { get; set; }
        public decimal SeqArquivoGrupo { get; set; }
        public string NomeGrupo { get; set; }
        public int TamanhoArquivoBytes { get; set; }
        public int QtdAcessos { get; set; }
        public char? FlgObrigatorio { get; set; }
        public string NomeCidade { get; set; }
        public string CodigoCargo { get; set; }
        public string CodigoFrota { get; set; }
        public decimal? SeqCidade { get; set; }
        public decimal? SeqFrota { get; set; }
        public decimal? SeqAeroporto { get; set; }
        public string NomeAeroporto { get; set; }
        public string CodFuncaoTrip { get; set; }
        public string DescrFuncaoTrip { get; set; }
        public decimal? SeqUsuarioAerop { get; set; }
        public string NomeUsuarioAerop { get; set; }
        public string DescricaoComplementarGrupo { get; set; }


        public string TamanhoArquivoKB
        {
            get
            {
                // Decimal division then Math.Round's default to-even rounding: 1536 bytes gives
                // 1.5, shown "2 KB"; 2560 gives 2.5, also "2 KB"; 512 bytes or fewer show "0 KB".
                return Math.Round((Convert.ToDecimal(TamanhoArquivoBytes) / 1024), 0).ToString("0") + " KB";
            }
        }

        public string TipoArquivo
        {
            get
            {
                // The extension passed keeps its leading dot, e.g. ".pdf"; a name without one
                // passes an empty string.
                return Common.Util.GetFileType(System.IO.Path.GetExtension(NomeArquivo)); ;
            }
        }

        public string DocObrigatorio
        {
            get
            {
                // Only 's' or 'S' maps to "S"; null or any other character gives "N".
                if (FlgObrigatorio.HasValue)
                {
                    if (FlgObrigatorio.Value.ToString().ToUpper().Equals("S")) { return "S"; }
                }
                return "N";
            }
        }

        public string DescFuncaoTrip { get; set; }

    }
}
