using System;
using System.Text;

namespace OBVARIX.Common
{
    /// <summary>
    /// Classe de utilidades.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Colocar todas as iniciais das palavras da frase em caixa alta.
        /// </summary>
        /// <param name="fraseOriginal">Frase original que deverá ser convertida.</param>
        /// <returns>Frase convertida.</returns>
        public static String UpcaseAllFirst(String fraseOriginal)
        {
            StringBuilder frase = new StringBuilder();
            if (!String.IsNullOrEmpty(fraseOriginal))
            {
                // The text is lowercased first, so "JOÃO DA SILVA" becomes "João Da Silva".
                String[] fraseOriginalSplited = fraseOriginal.ToLower().Split(' ');

                String separador = String.Empty;
                foreach (String palavra in fraseOriginalSplited)
                {
                    // Splitting on single spaces keeps empty words, so repeated spaces are kept in
                    // the output.
                    frase.Append(separador).Append(Util.UpcaseFirst(palavra));
                    separador = " ";
                }
            }
            return frase.ToString();
        }

        /// <summary>
        /// Colocar todas as iniciais das palavras da frase em caixa alta, incluindo somente caracteres superiores a 2 letras.
        /// </summary>
        /// <param name="fraseOriginal">Frase original que deverá ser convertida.</param>
        /// <returns>Frase convertida.</returns>
        public static String UpcaseAllFirstBigWord(String fraseOriginal)
        {
            StringBuilder frase = new StringBuilder();
            if (!String.IsNullOrEmpty(fraseOriginal))
            {
                // Words of up to 2 letters stay lowercase; for example, "JOSE DA SILVA" becomes
                // "Jose da Silva".
                String[] fraseOriginalSplited = fraseOriginal.ToLower().Split(' ');

                String separador = String.Empty;
                foreach (String palavra in fraseOriginalSplited)
                {
                    if (palavra.Length > 2)
                        frase.Append(separador).Append(Util.UpcaseFirst(palavra));
                    else
                        frase.Append(separador).Append(palavra);
                    separador = " ";
                }
            }
            return frase.ToString();
        }

        /// <summary>
        /// Colocar somente a inicial da frase em caixa alta.
        /// </summary>
        /// <param name="fraseOriginal">Frase onginal que deverá ser convertida.</param>
        /// <returns>Frase gerada.</returns>
        public static String UpcaseFirst(String fraseOriginal)
        {
            // Null and empty input both return an empty string.
            if (String.IsNullOrEmpty(fraseOriginal))
                return String.Empty;

            char[] letters = fraseOriginal.ToCharArray();
            // Only the first character changes and the rest keep their case; the casing uses the
            // current culture.
            letters[0] = char.ToUpper(letters[0]);
            return new string(letters);
        }

        /// <summary>
        /// Retornar o tipo de arquivo de um arquivo.
        /// </summary>
        /// <param name="ext">Extensão do tipo de arquivo.</param>
        /// <returns>Tipo do arquivo.</returns>
        public static String GetFileType(String ext)
        {
            String retorno = String.Empty;
            try
            {
                if (!String.IsNullOrEmpty(ext))
                {
                    // This looks up the extension's default value under HKEY_CLASSES_ROOT, such as
                    // ".txt", and then reads that class key's description.
                    Microsoft.Win32.RegistryKey r = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
                    if (r != null)
                    {
                        String x = r.GetValue("") as String;
                        // If the extension key has no default string, x is null and OpenSubKey
                        // throws; the catch turns this into an empty result.
                        r = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(x);
                        if (r != null)
                            retorno = r.GetValue("") as String;
                    }
                }
            }
            catch
            {
                // Any registry failure returns an empty string instead of throwing.
                retorno = String.Empty;
            }
            return retorno;
        }
    }
}
