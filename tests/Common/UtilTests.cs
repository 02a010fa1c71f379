using System;
using System.Collections.Generic;
using System.Data;
using OBVARIX.Common;
using OBVARIX.DTO;
using Xunit;

namespace OBVARIX.Tests.Common
{
    // Regras de texto e de tipo de arquivo da classe Util.
    public class UtilTests
    {
        [Fact]
        public void UpcaseAllFirst_PoeIniciaisEmMaiusculaEMantemEspacosRepetidos()
        {
            Assert.Equal("João Da Silva", Util.UpcaseAllFirst("JOÃO DA SILVA"));
            Assert.Equal("A  B", Util.UpcaseAllFirst("a  b"));
            Assert.Equal(string.Empty, Util.UpcaseAllFirst(null));
        }

        [Fact]
        public void UpcaseAllFirstBigWord_DeixaPalavrasCurtasEmMinuscula()
        {
            Assert.Equal("Jose da Silva", Util.UpcaseAllFirstBigWord("JOSE DA SILVA"));
        }

        [Fact]
        public void UpcaseFirst_MudaSoOPrimeiroCaractere()
        {
            Assert.Equal("ABc", Util.UpcaseFirst("aBc"));
            Assert.Equal(string.Empty, Util.UpcaseFirst(""));
        }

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
        public void ConvertTo_IdaEVoltaEntreListaEDataTable()
        {
            DataTable dt = CollectionHelper.ConvertTo<Item>(new List<Item> { new Item { Nome = "a", Valor = 1 }, new Item { Nome = "b" } });

            Assert.Equal(typeof(int), dt.Columns["Valor"].DataType);
            Assert.Equal(DBNull.Value, dt.Rows[1]["Valor"]);

            dt.Rows[1]["Valor"] = 2;
            IList<Item> itens = CollectionHelper.ConvertTo<Item>(dt);
            Assert.Equal(new[] { "a", "b" }, new[] { itens[0].Nome, itens[1].Nome });
            Assert.Equal(2, itens[1].Valor);
            Assert.Null(CollectionHelper.ConvertTo<Item>((DataTable)null));
        }

        [Fact]
        public void ConvertTo_ColunaSemPropriedadeFalha()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("NaoExiste", typeof(string));
            dt.Rows.Add("x");

            Assert.ThrowsAny<Exception>(() => CollectionHelper.ConvertTo<Item>(dt));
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

    // Propriedades calculadas dos DTOs.
    public class DtoTests
    {
        [Fact]
        public void ArquivoDTO_TamanhoEmKBEDocumentoObrigatorio()
        {
            Assert.Equal("2 KB", new ArquivoDTO { TamanhoArquivoBytes = 1536 }.TamanhoArquivoKB);
            Assert.Equal("2 KB", new ArquivoDTO { TamanhoArquivoBytes = 2560 }.TamanhoArquivoKB);
            Assert.Equal("S", new ArquivoDTO { FlgObrigatorio = 's' }.DocObrigatorio);
            Assert.Equal("N", new ArquivoDTO { FlgObrigatorio = 'X' }.DocObrigatorio);
            Assert.Equal("N", new ArquivoDTO().DocObrigatorio);
        }

        [Fact]
        public void HorasVooMensaisDTO_TotalSomaOsMeses()
        {
            Assert.Equal(15.5m, new HorasVooMensaisDTO { Janeiro = 10, Marco = 5.5m }.Total);
        }

        [Fact]
        public void DatasFormatadas_DePedidoDeFolgaETurma()
        {
            DateTime d = new DateTime(2026, 3, 9, 7, 5, 0);
            Assert.Equal("09/03/2026", new PedidoFolgaDTO { DataPedido = d }.DataFormatada);
            TurmaDTO t = new TurmaDTO { InicioData = d, InicioHora = d, FimData = d, FimHora = d.AddHours(2) };
            Assert.Equal("09/03/2026", t.InicioDataFormatada);
            Assert.Equal("07:05", t.InicioHoraFormatada);
            Assert.Equal("09:05", t.FimHoraFormatada);
        }
    }
}
