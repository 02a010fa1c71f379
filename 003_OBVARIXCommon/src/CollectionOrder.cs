using System;
using System.Collections.Generic;
using System.Reflection;

namespace OBVARIX.Common
{
    /// <summary>
    /// Classe utilizada para realizar ordenação em uma coleção de objetos.
    /// </summary>
    /// <typeparam name="T">Tipo do objeto da coleção a ser ordenada.</typeparam>
    public class CollectionOrder<T> : IComparer<T>
    {
        /// <summary>
        /// This stays null when the named property does not exist, and then every Compare throws.
        /// </summary>
        private PropertyInfo propriedade;
        private bool ascendente;

        /// <summary>
        /// Construtor da classe CollectionOrder.
        /// </summary>
        /// <param name="nomePropriedade">Nome da propriedade que servirá como chave para ordenação.</param>
        /// <param name="ascendente">Ordem de classificação. True -> Crescente, False -> Decrescente.</param>
        public CollectionOrder(string nomePropriedade, bool ascendente)
        {
            // The lookup is case-sensitive and done once here, not on each comparison.
            this.propriedade = typeof(T).GetProperty(nomePropriedade);
            this.ascendente = ascendente;
        }

        /// <summary>
        /// Comparador para indicar se um elemento x é maior ou menor que um elemento y.
        /// </summary>
        /// <param name="x">Elemento x.</param>
        /// <param name="y">Elemento y.</param>
        /// <returns>Menor que 0 se x é maior que y, 0 se x é igual a y, ou maior que 0 se x é menor que y.</returns>
        public int Compare(T x, T y)
        {
            // Caso os valores de ambas as propriedades comparadas sejam nulos. 
            if (propriedade.GetValue(x, null) == null && propriedade.GetValue(y, null) == null)
                return 0;

            // Ordem Ascendente (DEFAULT).
            if (ascendente)
            {
                // When ascending, a null value sorts after any non-null value; for example {null,
                // 3, 1} becomes {1, 3, null}.
                if (propriedade.GetValue(x, null) == null)
                    return 1;

                if (propriedade.GetValue(y, null) == null)
                    return -1;

                // The property value must implement IComparable, or this cast throws.
                return ((IComparable)propriedade.GetValue(x, null)).CompareTo(propriedade.GetValue(y, null));
            }
            // Ordem Descendente.
            else
            {
                // When descending, nulls still sort last, because both the null checks and the
                // operands are swapped.
                if (propriedade.GetValue(y, null) == null)
                    return 1;

                if (propriedade.GetValue(x, null) == null)
                    return -1;

                return ((IComparable)propriedade.GetValue(y, null)).CompareTo(propriedade.GetValue(x, null));
            }
        }
    }
}
