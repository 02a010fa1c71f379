using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace OBVARIX.Common
{
    /// <summary>
    /// Classe de apoio os métodos para manipulação de coleções de dados.
    /// </summary>
    public class CollectionHelper
    {
        /// <summary>
        /// Private constructor so the class is used only through its static methods.
        /// </summary>
        private CollectionHelper() { }

        /// <summary>
        /// Converte uma coleção de dados (IList) em um DataTable.
        /// </summary>
        /// <typeparam name="T">Tipo de objeto representado pela coleção IList (classe entidade).</typeparam>
        /// <param name="list">Lista de objetos a ser convertida para construção do DataTable.</param>
        /// <returns>DataTable.</returns>
        public static DataTable ConvertTo<T>(IList<T> list)
        {
            // Columns come from the public properties of T, with nullable types unwrapped, so each
            // property name below matches a column.
            DataTable dt = CreateTable<T>();
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));

            foreach (T row in list)
            {
                DataRow tr = dt.NewRow();

                foreach (PropertyDescriptor prop in properties)
                    tr[prop.Name] = prop.GetValue(row) ?? DBNull.Value;

                dt.Rows.Add(tr);
            }

            return dt;
        }

        /// <summary>
        /// Converte uma coleção de DataRows em uma coleção (IList) de objetos.
        /// </summary>
        /// <typeparam name="T">Tipo de objeto a ser construido na coleção IList (Classe entidade).</typeparam>
        /// <param name="rows">Linhas de dados de uma tabela a serem convertidas em uma lista de objetos.</param>
        /// <returns>Coleção de objetos.</returns>
        public static IList<T> ConvertTo<T>(IList<DataRow> rows)
        {
            // A null row list yields null rather than an empty list, so callers must check for
            // null.
            IList<T> list = null;

            if (rows != null)
            {
                list = new List<T>();

                foreach (DataRow row in rows)
                {
                    T item = CreateItem<T>(row);
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Converte dados de um DataTable em uma coleção de objetos.
        /// </summary>
        /// <typeparam name="T">Tipo de objeto a ser construido na coleção IList (Classe entidade).</typeparam>
        /// <param name="table">DataTable com os dados a serem convertidos em uma lista de objetos.</param>
        /// <returns>Coleção de objetos.</returns>
        public static IList<T> ConvertTo<T>(DataTable table)
        {
            if (table == null)
                return null;

            // The rows are copied into a list so the IList<DataRow> overload does the mapping; an
            // empty table gives an empty list.
            List<DataRow> rows = new List<DataRow>();

            foreach (DataRow row in table.Rows)
                rows.Add(row);

            return ConvertTo<T>(rows);
        }

        private static T CreateItem<T>(DataRow row)
        {
            // A null row gives default(T), which is null for a class entity, and that null is
            // added to the list.
            T item = default(T);
            if (row != null)
            {
                // T must have a public parameterless constructor, or Activator throws.
                item = Activator.CreateInstance<T>();

                foreach (DataColumn column in row.Table.Columns)
                {
                    // Every column must match a public property of T by exact name; otherwise prop
                    // is null and SetValue throws.
                    PropertyInfo prop = item.GetType().GetProperty(column.ColumnName);

                    try
                    {
                        // A DBNull cell is passed as null, so the property gets its default value.
                        object value = row[column.ColumnName];
                        if (value == DBNull.Value)
                            value = null;
                        prop.SetValue(item, value, null);
                    }
                    catch
                    {
                        // The exception is rethrown unchanged, so a single bad column fails the
                        // whole conversion.
                        throw;
                    }
                }
            }

            return item;
        }

        private static DataTable CreateTable<T>()
        {
            Type entityType = typeof(T);
            DataTable table = new DataTable(entityType.Name);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(entityType);

            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

            return table;

        }

    }

}
