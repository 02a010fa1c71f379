using System;
using System.Collections.Generic;
using System.Linq;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using Xunit;

namespace OBVARIX.Tests.Dal
{
    /// <summary>
    /// Pelo banco (tools/db.sh start): um voo de um trecho CGH -> XTB com uma combinada, numa aeronave
    /// de 10 lugares. Cada teste grava as próprias linhas e as apaga no fim.
    /// </summary>
    public class CombinadaTests : IDisposable
    {
        private readonly int seqVooDia = 900000000 + new Random().Next(99999999);
        private const int Aeroporto = 9901, Frota = 991;

        public CombinadaTests()
        {
            using (var dc = new OBVARIXDataContext())
            {
                Apagar(dc);
                if (!dc.sig_aeroportos.Any(a => a.seqaeroporto == Aeroporto))
                    dc.sig_aeroportos.InsertOnSubmit(new sig_aeroporto { seqaeroporto = Aeroporto, codicao = "SXTB", codiata = "XTB", nomeaeroporto = "TESTE", tplatitude = 'S', tplongitude = 'W' });
                if (!dc.sig_frotas.Any(f => f.seqfrota == Frota))
                    dc.sig_frotas.InsertOnSubmit(new sig_frota { seqfrota = Frota, codfrota = "TST", codfrotaiata = "TST", codfrotaicao = "TST", flgfrotaempresa = 'S', flgjato = 'S' });
                if (!dc.sig_aeronaves.Any(a => a.prefixo == "PT-TST"))
                    dc.sig_aeronaves.InsertOnSubmit(new sig_aeronave { prefixo = "PT-TST", prefixored = "TST", seqfrota = Frota, capac_pax = 10, apu = 'S', escada = 'S', restricao = 'N', unidade = 'K', dtinicio = new DateTime(2000, 1, 1) });
                dc.sig_diariovoos.InsertOnSubmit(new sig_diariovoo { seqvoodia = seqVooDia, nrvoo = 9999, dtoper = DateTime.Today, tipovoo = 'R' });
                dc.sig_diariotrechos.InsertOnSubmit(new sig_diariotrecho { seqvoodia = seqVooDia, seqtrecho = 1, seqfrota = Frota, seqaeroporig = 1, seqaeropdest = Aeroporto, prefixoaeronave = "TST", flghotran = 'N', flgcancelado = 'N' });
                dc.sig_diariotrechocombs.InsertOnSubmit(new sig_diariotrechocomb { seqvoodia = seqVooDia, seqtrecho = 1, seqcombinada = 1, seqaeropdest = Aeroporto, seqaeropdesttran = Aeroporto });
                dc.SubmitChanges();
            }
        }

        private List<string> Gravar(int adultos)
        {
            var secao = new sig_diariotrechocombsecao { seqvoodia = seqVooDia, seqtrecho = 1, seqcombinada = 1, secao = 1, paxadt = adultos, paxchd = 1, paxinf = 1 };
            var comb = new sig_diariotrechocomb { seqvoodia = seqVooDia, seqtrecho = 1, seqcombinada = 1, baglivre = 20, bagexcesso = 5, cargapaga = 7 };
            var infAdic = new sig_diariotrecho { seqvoodia = seqVooDia, seqtrecho = 1, agente = "AGENTE" };
            var erros = new List<string>();

            using (var bl = new CombinadaBL())
                bl.GravarEtapaCombinadaSecoes(new List<sig_diariotrechocombsecao> { secao }, comb, infAdic, ref erros, 1);

            return erros;
        }

        [Fact]
        public void GravarEtapaCombinadaSecoes_CapacidadeExcedida_NaoGrava()
        {
            var erros = Gravar(10);

            Assert.Equal(new[] { "A capacidade de passageiros foi excedida. Capacidade Máxima: 10" }, erros);
            using (var dc = new OBVARIXDataContext())
            {
                Assert.False(dc.sig_diariotrechocombsecaos.Any(s => s.seqvoodia == seqVooDia));
                Assert.Null(dc.sig_diariotrechos.Single(t => t.seqvoodia == seqVooDia).agente);
            }
        }

        private void Apagar(OBVARIXDataContext dc)
        {
            dc.sig_diariotrechosecaos.DeleteAllOnSubmit(dc.sig_diariotrechosecaos.Where(s => s.seqvoodia == seqVooDia));
            dc.sig_diariotrechocombsecaos.DeleteAllOnSubmit(dc.sig_diariotrechocombsecaos.Where(s => s.seqvoodia == seqVooDia));
            dc.sig_diariotrechocombs.DeleteAllOnSubmit(dc.sig_diariotrechocombs.Where(c => c.seqvoodia == seqVooDia));
            dc.sig_diariotrechos.DeleteAllOnSubmit(dc.sig_diariotrechos.Where(t => t.seqvoodia == seqVooDia));
            dc.sig_diariovoos.DeleteAllOnSubmit(dc.sig_diariovoos.Where(v => v.seqvoodia == seqVooDia));
            string chave = "[seqvoodia:" + seqVooDia + " ";
            dc.sig_auditorias.DeleteAllOnSubmit(dc.sig_auditorias.Where(a => a.descricao.StartsWith(chave)));
            dc.SubmitChanges();
        }

        public void Dispose()
        {
            using (var dc = new OBVARIXDataContext())
                Apagar(dc);
        }
    }
}
