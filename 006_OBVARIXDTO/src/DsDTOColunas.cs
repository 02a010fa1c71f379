using System;
using System.Data;
using System.Linq;

namespace OBVARIX.DTO
{
    /// <summary>
    /// Monta colunas e relações dos DataSets tipados (XDsDTO).
    /// </summary>
    internal static class DsDTOColunas
    {
        internal static void Add(DataTable tabela, string nome, Type tipo, object valorPadrao = null)
        {
            DataColumn coluna = tabela.Columns.Add(nome, tipo);
            if (valorPadrao != null)
                coluna.DefaultValue = valorPadrao;
        }

        /// <summary>
        /// A relação recebe o nome "pai_filho", o nome pelo qual as páginas a procuram (CreateChildView).
        /// </summary>
        internal static void Relacao(DataSet ds, string pai, string filho, params string[] chaves)
        {
            ds.Relations.Add(pai + "_" + filho,
                chaves.Select(c => ds.Tables[pai].Columns[c]).ToArray(),
                chaves.Select(c => ds.Tables[filho].Columns[c]).ToArray(), false);
        }
    }
}
