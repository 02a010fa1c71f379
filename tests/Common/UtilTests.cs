using System;
using System.Collections.Generic;
using System.Data;
using OBVARIX.Common;
using Xunit;

namespace OBVARIX.Tests.Common
{
    // Tipo de arquivo da classe Util (a coluna Tipo dos documentos).
    public class UtilTests
    {
        [Fact]
        public void GetFileType_SemExtensaoOuDesconhecidaDevolveVazio()
        {
            Assert.Equal(string.Empty, Util.GetFileType(null));
            Assert.Equal(string.Empty, Util.GetFileType(".extensaoquenaoexiste"));
        }
    }

    // Conversões de CollectionHelper e ordenação de CollectionOrder.
    public class ColecoesTests
    {
        public class Item
        {
            public string Nome { get; set; }
            public int? Valor { get; set; }
        }

        [Fact]
        public void ConvertTo_ListaViraDataTableComNulosComoDBNull()
        {
            DataTable dt = CollectionHelper.ConvertTo<Item>(new List<Item> { new Item { Nome = "a", Valor = 1 }, new Item { Nome = "b" } });

            Assert.Equal(typeof(int), dt.Columns["Valor"].DataType);
            Assert.Equal("b", dt.Rows[1]["Nome"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["Valor"]);
        }

        [Fact]
        public void CollectionOrder_OrdenaPelaPropriedadeComNulosNoFimNaCrescente()
        {
            List<Item> itens = new List<Item> { new Item { Valor = null }, new Item { Valor = 3 }, new Item { Valor = 1 } };

            itens.Sort(new CollectionOrder<Item>("Valor", true));
            Assert.Equal(new int?[] { 1, 3, null }, itens.ConvertAll(i => i.Valor).ToArray());

            itens.RemoveAt(2);
            itens.Sort(new CollectionOrder<Item>("Valor", false));
            Assert.Equal(new int?[] { 3, 1 }, itens.ConvertAll(i => i.Valor).ToArray());
        }
    }

}
