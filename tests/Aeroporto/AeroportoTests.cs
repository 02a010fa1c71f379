/*
 * Drives the airport pages of the running site through SiteClient and then checks three things:
 * the returned HTML, database rows read with Consultar, and e-mails captured since the test began.
 * Each test first creates its own flight with DadosAeroporto and sometimes seeds extra rows with
 * Executar. Then it logs in with Entrar and reaches the page in one of three ways: the ASP2ASPX
 * handoff in Abrir, a direct Get with seqvoodia and seqtrecho in the query string, or a menu
 * postback. Grid pages need a PostBack that selects a row before btnGravar or btnExcluir acts on
 * it. Every test works on leg 1 of its flight.
 */
using System;
using System.Linq;
using System.Text;
using OBVARIX.Tests.Site;
using static OBVARIX.Tests.Site.Comum;
using Xunit;

namespace OBVARIX.Tests.Aeroporto
{
    /// <summary>
    /// Serviços da área de aeroportos pelo site no ar (tools/start.sh), com o usuário "aerop" da carga
    /// inicial, sobre voos que cada teste grava (DadosAeroporto).
    /// </summary>
    public class AeroportoTests
    {
        /// <summary>
        /// Logs in with the seeded airport user; each caller disposes the returned client with
        /// using.
        /// </summary>
        private static SiteClient Entrar()
        {
            var site = new SiteClient();
            site.Entrar("aerop", "3");
            return site;
        }

        /// <summary>Como as páginas clássicas: posta o voo e o trecho no ASP2ASPX, que guarda na sessão e redireciona.</summary>
        private static void Abrir(SiteClient site, string pagina, DadosAeroporto.Voo voo)
        {
            // Sends the fields a classic page would post; seqtrecho is fixed at 1 because every
            // test here uses leg 1.
            site.Post("/ASP2ASPX/ASP2ASPX.aspx", new[]
            {
                new System.Collections.Generic.KeyValuePair<string, string>("seqvoodia", voo.SeqVooDia.ToString()),
                new System.Collections.Generic.KeyValuePair<string, string>("seqtrecho", "1"),
                new System.Collections.Generic.KeyValuePair<string, string>("paginaDestino", pagina),
                new System.Collections.Generic.KeyValuePair<string, string>("dominioDestino", "Aeroporto")
            });
            // Checks that the handoff redirected to the requested page, so a failed handoff fails
            // here rather than at the later click.
            Assert.Equal("/Aeroporto/" + pagina, site.Caminho);
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this marks the start of each test; it is
        /// set one second early so that mail stamped within that second still counts.
        /// </summary>
        private readonly DateTime inicio = DateTime.Now.AddSeconds(-1);

        /// <summary>Texto do e-mail gravado desde o início do teste cujo assunto é o dado.</summary>
        private string Correio(string assunto)
        {
            // Gives the first captured mail whose text has that subject, or null when none was
            // written since inicio.
            return Comum.Correio(inicio).FirstOrDefault(t => t.Contains("Subject: " + assunto));
        }

        /// <summary>
        /// Splits one timestamp into the five text boxes a page uses for it, each named by prefix
        /// plus field; for 10:20 and field "Decolagem" it gives txtHoraDecolagem=10 and
        /// txtMinutoDecolagem=20, next to day, month and four-digit year ("MM" is month, "mm" is
        /// minutes, "HH" is 24-hour).
        /// </summary>
        private static (string id, string valor)[] Horario(string campo, DateTime data)
        {
            return new[]
            {
                ("txtDia" + campo, data.ToString("dd")), ("txtMes" + campo, data.ToString("MM")), ("txtAno" + campo, data.ToString("yyyy")),
                ("txtHora" + campo, data.ToString("HH")), ("txtMinuto" + campo, data.ToString("mm"))
            };
        }

        [Fact]
        public void Decolagem_GravaOsHorariosEEnviaAMensagemMvtDep()
        {
            var voo = DadosAeroporto.NovoVoo();
            using (var site = Entrar())
            {
                Abrir(site, "EntraDadosAeropDecol.aspx", voo);
                // Door closing at 10:00, engine start at 10:10 and takeoff at 10:20 keep the order
                // the page validates; the next test breaks that order.
                var campos = Horario("FechamPorta", voo.Dia.AddHours(10)).Concat(Horario("PartidaMotor", voo.Dia.AddHours(10).AddMinutes(10)))
                    .Concat(Horario("Decolagem", voo.Dia.AddHours(10).AddMinutes(20))).Concat(new[] { ("txtCombustivelPartida", "3000") }).ToArray();

                site.Clicar("btnGravar", campos);

                Assert.Contains("Operação realizada com sucesso![+e-mail]", site.Html);
                Assert.Equal(voo.Dia.AddHours(10).AddMinutes(20), Consultar<DateTime?>("SELECT decolagem FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
                // The subject names the aircraft, the flight day as ddMMyyyy and the leg, so only
                // this flight's message matches.
                string mensagem = Correio("MSG_MVT_PR-AER_" + voo.Dia.ToString("ddMMyyyy") + "_CGH_AEX_AERT");
                Assert.Contains("MVT DEP", mensagem);
                // 1010 and 1020 are the engine start and takeoff typed above, written as HHmm.
                Assert.Contains("AD1010/1020 EA1105 AEX", mensagem);
            }
        }

        [Fact]
        public void Decolagem_PartidaMotorDepoisDaDecolagem_NaoGrava()
        {
            var voo = DadosAeroporto.NovoVoo();
            using (var site = Entrar())
            {
                Abrir(site, "EntraDadosAeropDecol.aspx", voo);
                // Engine start at 10:30 falls after the 10:20 takeoff, which the page rejects.
                var campos = Horario("FechamPorta", voo.Dia.AddHours(10)).Concat(Horario("PartidaMotor", voo.Dia.AddHours(10).AddMinutes(30)))
                    .Concat(Horario("Decolagem", voo.Dia.AddHours(10).AddMinutes(20))).ToArray();

                site.Clicar("btnGravar", campos);

                Assert.Contains("deve ser menor do que a data da decolagem", site.Html);
                // The takeoff column stays null, so the rejected submit wrote nothing.
                Assert.Null(Consultar<DateTime?>("SELECT decolagem FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        [Fact]
        public void Pouso_GravaPousoECorteCorrigindoADecolagemEEnviaMvtArr()
        {
            var voo = DadosAeroporto.NovoVoo();
            // Inserts only when the row is missing, so reruns against the same database don't hit
            // duplicate keys.
            Executar("INSERT INTO sig_justificativa (idjustificativa, tipojustificativa, descrjustificativa, flgpenalizapon, flgpenalizareg) "
                + "SELECT 'T7', 'A', 'TESTE', 'N', 'N' WHERE NOT EXISTS (SELECT 1 FROM sig_justificativa WHERE idjustificativa = 'T7')");
            // Two internal justifications are created: Z7 is stored as the takeoff's choice and Y7
            // is picked on landing.
            Executar("INSERT INTO sig_justifinterna (idjustifinterna, codarearesp, idjustificativa, descrjustifinterna, flgbloqueado) "
                + "SELECT j, 'AER', 'T7', 'TESTE', 'N' FROM (SELECT 'Z7' AS j UNION SELECT 'Y7') n WHERE NOT EXISTS (SELECT 1 FROM sig_justifinterna WHERE idjustifinterna = n.j)");
            // Simulates values saved at takeoff, so the asserts below prove that the landing's
            // choices replace them.
            Executar("UPDATE sig_diariotrecho SET idjustifinternatraf = 'Z7', observacaotraf = 'OBS DA DECOLAGEM' WHERE seqvoodia = {0}", voo.SeqVooDia);
            using (var site = Entrar())
            {
                Abrir(site, "EntraDadosAeropPouso.aspx", voo);
                // hidCorrigirDecolagem=true lets this submit overwrite the takeoff with 10:15,
                // which the first database assert checks.
                var campos = Horario("PartidaMotor", voo.Dia.AddHours(10).AddMinutes(5)).Concat(Horario("Decolagem", voo.Dia.AddHours(10).AddMinutes(15)))
                    .Concat(Horario("Pouso", voo.Dia.AddHours(11).AddMinutes(10))).Concat(Horario("CorteMotor", voo.Dia.AddHours(11).AddMinutes(15)))
                    .Concat(new[] { ("hidCorrigirDecolagem", "true"), ("txtCombustivelPouso", "1500"), ("ddlJustificativa", "Y7"), ("txtObservacao", "OBS DO POUSO") }).ToArray();

                site.Clicar("btnGravar", campos);

                Assert.Contains("Operação realizada com sucesso![+e-mail]", site.Html);
                Assert.Equal(voo.Dia.AddHours(10).AddMinutes(15), Consultar<DateTime?>("SELECT decolagem FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal(voo.Dia.AddHours(11).AddMinutes(15), Consultar<DateTime?>("SELECT cortemotor FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
                // A justificativa e a observação escolhidas no pouso são gravadas.
                Assert.Equal("Y7", Consultar<string>("SELECT idjustifinternatraf FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal("OBS DO POUSO", Consultar<string>("SELECT observacaotraf FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
                // 1110 and 1115 are the landing and engine cut entered above, as HHmm.
                Assert.Contains("AA1110/1115", Correio("MSG_MVT_PR-AER_" + voo.Dia.ToString("ddMMyyyy") + "_CGH_AEX_AERT"));
            }
        }

        [Fact]
        public void Pouso_CorteAntesDoPouso_NaoGrava()
        {
            var voo = DadosAeroporto.NovoVoo();
            using (var site = Entrar())
            {
                Abrir(site, "EntraDadosAeropPouso.aspx", voo);
                // Engine cut at 11:00 comes before the 11:10 landing, so the save is refused.
                var campos = Horario("PartidaMotor", voo.Dia.AddHours(10)).Concat(Horario("Decolagem", voo.Dia.AddHours(10).AddMinutes(10)))
                    .Concat(Horario("Pouso", voo.Dia.AddHours(11).AddMinutes(10))).Concat(Horario("CorteMotor", voo.Dia.AddHours(11)))
                    .Concat(new[] { ("hidCorrigirDecolagem", "true") }).ToArray();

                site.Clicar("btnGravar", campos);

                Assert.Contains("deve ser maior do que a data do pouso", site.Html);
                Assert.Null(Consultar<DateTime?>("SELECT pouso FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        [Fact]
        public void DadosDecolagemPorSetor_GravaSetoresEPoroes()
        {
            var voo = DadosAeroporto.NovoVoo();
            using (var site = Entrar())
            {
                // Opens the page straight from its query string, without the ASP2ASPX handoff.
                site.Get("Aeroporto/DadosAeropDecolSec.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1");

                // Controls inside the section tabs are posted by their nested $-separated names;
                // 50 adults in section 1 plus 4 children in section 2 give the 54 summed below.
                site.Clicar("btnGravar", ("tpSecaoPax1$secaoPaxDadosAeropDecol$txtPaxAdt", "50"), ("tpSecaoPax2$secaoPaxDadosAeropDecol$txtPaxChd", "4"), ("txtPorao1", "900"));

                Assert.Contains("Operação realizada com sucesso.", site.Html);
                Assert.Equal(54m, Consultar<decimal>("SELECT SUM(paxadt + paxchd) FROM sig_diariotrechodispatchsecao WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal(900m, Consultar<decimal>("SELECT porao1 FROM sig_diariotrechodispatchporao WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        [Fact]
        public void DadosDecolagemPorSetor_AcimaDaCapacidade_NaoGravaNada()
        {
            var voo = DadosAeroporto.NovoVoo();
            using (var site = Entrar())
            {
                site.Get("Aeroporto/DadosAeropDecolSec.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1");

                // 60 plus 50 adults make 110, above the capacity of 100.
                site.Clicar("btnGravar", ("tpSecaoPax1$secaoPaxDadosAeropDecol$txtPaxAdt", "60"), ("tpSecaoPax2$secaoPaxDadosAeropDecol$txtPaxAdt", "50"), ("txtPorao1", "900"));

                Assert.Contains("A capacidade de passageiros foi excedida. Capacidade Máxima: 100", site.Html);
                // Neither the section table nor the hold table gets a row, so the failed check
                // blocks both writes.
                Assert.Equal(0, Consultar<int>("SELECT COUNT(*) FROM sig_diariotrechodispatchsecao WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal(0, Consultar<int>("SELECT COUNT(*) FROM sig_diariotrechodispatchporao WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        [Fact]
        public void Combinada_GravaPassageirosBagagemCargaEPoroesDaEtapa()
        {
            var voo = DadosAeroporto.NovoVoo();
            DadosAeroporto.NovaCombinada(voo);
            using (var site = Entrar())
            {
                Abrir(site, "EntraDadosAeropDecol.aspx", voo);
                // The combined-data button leads from the takeoff page to the combined page.
                site.Clicar("btnCombinada");
                Assert.Equal("/Aeroporto/CombinadaAeropSec.aspx", site.Caminho);
                // Fires the grid's Destino command on row 0 to select the first stage before
                // saving.
                site.PostBack("ctl00$cphConteudoPagina$gvEtapasCombinadas", "Destino$0");

                site.Clicar("btnGravar", ("tpSecaoPax1$secaoPaxCombinada$txtPaxAdtLocal", "30"), ("tpSecaoPax1$secaoPaxCombinada$txtPaxChdLocal", "2"),
                    ("txtBagLivrePesoLocal", "300"), ("txtCargaPagaPesoLocal", "200"), ("txtPorao1", "400"), ("txtPorao2", "100"), ("txtAgente", "JOSE"));

                Assert.Contains("Operação realizada com sucesso.", site.Html);
                // 30 adults plus 2 children are stored together as 32 in paxeconomica.
                Assert.Equal(32m, Consultar<decimal>("SELECT paxeconomica FROM sig_diariotrechocomb WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal(100m, Consultar<decimal>("SELECT porao2 FROM sig_diariotrechocomb WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal("JOSE", Consultar<string>("SELECT agente FROM sig_diariotrecho WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        /// <summary>
        /// In the first case, holds of 400+100 match the 500 of baggage, so only the 5 boarded
        /// against 3 reserved fails; in the second case, code-share is 0/0 and holds of 350+100=450
        /// differ from 500.
        /// </summary>
        [Theory]
        [InlineData("5", "3", "400", "[Setor A] O campo passageiros code-shared embarcados não pode ser maior do que o campo passageiros code-shared reservados!")]
        [InlineData("0", "0", "350", "O somatório do peso dos porões deve ser igual ao total dos pesos de bagagens e carga!")]
        public void Combinada_RegrasDoCodeShareEDosPoroes_NaoGrava(string csEmbarcados, string csReservados, string porao1, string erro)
        {
            var voo = DadosAeroporto.NovoVoo();
            DadosAeroporto.NovaCombinada(voo);
            using (var site = Entrar())
            {
                site.Get("Aeroporto/CombinadaAeropSec.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1");
                site.PostBack("ctl00$cphConteudoPagina$gvEtapasCombinadas", "Destino$0");

                site.Clicar("btnGravar", ("tpSecaoPax1$secaoPaxCombinada$txtPaxAdtLocal", "30"), ("tpSecaoPax1$secaoPaxCombinada$txtPaxCsEmbarcados", csEmbarcados),
                    ("tpSecaoPax1$secaoPaxCombinada$txtPaxCsReservados", csReservados), ("txtBagLivrePesoLocal", "500"), ("txtPorao1", porao1), ("txtPorao2", "100"));

                Assert.Contains(erro, site.Html);
                // The count stays 0, so the 30 adults typed were not saved.
                Assert.Equal(0m, Consultar<decimal>("SELECT paxeconomica FROM sig_diariotrechocomb WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        [Fact]
        public void Transito_IncluiEditaEExcluiAConexao()
        {
            var voo = DadosAeroporto.NovoVoo();
            DadosAeroporto.NovaCombinada(voo);
            using (var site = Entrar())
            {
                site.Get("Aeroporto/CombinadaAeropSec.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1");
                // The CNX_OUT command on the stage row opens the transit page for that connection.
                site.PostBack("ctl00$cphConteudoPagina$gvEtapasCombinadas", "CNX_OUT$0");
                Assert.Equal("/Aeroporto/TransitoAeropSec.aspx", site.Caminho);
                string sql = "SELECT paxeconomica FROM sig_diariotrechocombtran WHERE seqvoodia = {0} AND nrvoo = 1234";

                // 10 adults plus 1 child make 11, and holds of 60+40 equal the 100 of baggage.
                site.Clicar("btnGravar", ("ddlAeropDestino", "1"), ("txtVoo", "1234"), ("tpSecaoPax1$secaoPaxTransito$txtPaxAdt", "10"),
                    ("tpSecaoPax1$secaoPaxTransito$txtPaxChd", "1"), ("txtBagLivrePeso", "100"), ("txtPorao1", "60"), ("txtPorao2", "40"));
                Assert.Contains("Operação realizada com sucesso.", site.Html);
                Assert.Equal(11m, Consultar<decimal>(sql, voo.SeqVooDia));

                // Selects the saved connection again; only the adult count is resent, and with the
                // child kept the total becomes 12+1=13.
                site.PostBack("ctl00$cphConteudoPagina$gvTransito", "Destino$0");
                site.Clicar("btnGravar", ("tpSecaoPax1$secaoPaxTransito$txtPaxAdt", "12"));
                Assert.Equal(13m, Consultar<decimal>(sql, voo.SeqVooDia));

                site.PostBack("ctl00$cphConteudoPagina$gvTransito", "Destino$0");
                // Selecting the row once more and deleting leaves no transit row for the flight.
                site.Clicar("btnExcluir");
                Assert.Equal(0, Consultar<int>("SELECT COUNT(*) FROM sig_diariotrechocombtran WHERE seqvoodia = {0}", voo.SeqVooDia));
            }
        }

        [Theory]
        [InlineData("false")]
        [InlineData("true")]
        public void RelatorioTransito_MostraAEtapaEAConexao(string exibirSetores)
        {
            // The flight number is given so the report label can be checked against it.
            var voo = DadosAeroporto.NovoVoo(4322);
            DadosAeroporto.NovaCombinada(voo);
            // Seeds one connection of 7 economy passengers on flight 1234, which the report shows
            // as "Cnx 1234".
            Executar("INSERT INTO sig_diariotrechocombtran (seqvoodia, seqtrecho, seqcombinada, seqaeropdest, paxprimeira, paxeconomica, paxespecial, paxturismo, paxgratis, "
                + "baglivre, bagexcesso, cargapaga, cargagratis, correioao, correiolc, nrvoo) VALUES ({0}, 1, 1, 1, 0, 7, 0, 0, 0, 70, 0, 0, 0, 0, 0, 1234)", voo.SeqVooDia);
            using (var site = Entrar())
            {
                site.Get("Aeroporto/RelatorioTransito.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1&exibirsetores=" + exibirSetores);

                Assert.Equal(System.Net.HttpStatusCode.OK, site.Status);
                // The flight number sits in a different label depending on whether sections are
                // shown.
                Assert.Equal("4322", site.Texto(exibirSetores == "true" ? "lblNumeroVooSetores" : "lblNumeroVoo"));
                Assert.Contains("Cnx 1234", site.Html);
            }
        }

        [Fact]
        public void ImportarDadosVoo_MostraSoAsLinhasDoVooEImporta()
        {
            var voo = DadosAeroporto.NovoVoo();
            DadosAeroporto.NovaCombinada(voo);
            string dia = voo.Dia.ToString("dd/MM/yyyy");
            // Three CSV lines: the first is valid for flight 4321, the second has "X" in a numeric
            // column and a quoted date, and the third belongs to flight 9999.
            string arquivo = "1;" + dia + ";4321;CGH;AEX;0;20;0;20;18;2;0;;;CGH;AEX;20;150;10;18;2;0\n"
                + "2;\"" + dia + "\";4321;CGH;AEX;X;5;0;5;5;0;0;;;CGH;AEX;5;40;0;5;0;0\n"
                + "3;" + dia + ";9999;CGH;AEX;0;5;0;5;5;0;0;;;CGH;AEX;5;40;0;5;0;0\n";
            using (var site = Entrar())
            {
                site.Get("Aeroporto/importardadosvoo.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1");

                site.ClicarComArquivo("btnEnviarArquivo", "fileUploadDocumentos", "voo.csv", Encoding.UTF8.GetBytes(arquivo));
                // Só a primeira linha é do voo e está correta: a segunda tem um número inválido e a terceira é de outro voo.
                Assert.Equal(2, site.Html.Split(new[] { "<td>4321</td>" }, StringSplitOptions.None).Length - 1);
                site.Clicar("btnConfirmarImportacao");

                Assert.Contains("Operação realizada com sucesso.", site.Html);
                Assert.Equal(140m, Consultar<decimal>("SELECT baglivre FROM sig_diariotrechocomb WHERE seqvoodia = {0}", voo.SeqVooDia));
                Assert.Equal(18m, Consultar<decimal>("SELECT paxadt FROM sig_diariotrechocombsecao WHERE seqvoodia = {0} AND secao = 1", voo.SeqVooDia));

                // Uma linha de cnx.-out cujo destino não é um aeroporto cadastrado fica de fora, sem derrubar o envio.
                site.Get("Aeroporto/importardadosvoo.aspx?seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1");
                site.ClicarComArquivo("btnEnviarArquivo", "fileUploadDocumentos", "voo.csv", Encoding.UTF8.GetBytes("4;" + dia + ";4321;CGH;AEX;0;3;0;3;3;0;0;;5555;CGH;ZZZ;3;10;0;3;0;0\n"));
                site.Clicar("btnConfirmarImportacao");
                Assert.Contains("Operação realizada com sucesso.", site.Html);
            }
        }

        [Fact]
        public void CargaEmbarcada_RelatorioSinteticoDoPeriodo()
        {
            var voo = DadosAeroporto.NovoVoo(4323);
            DadosAeroporto.NovaCombinada(voo);
            // Seeds a cargo row with gross weight 380, which the summary report must list.
            Executar("INSERT INTO sig_diariotrechocombcarga (seqvoodia, seqtrecho, seqcombinada, iduld, cargapaga, cargagratis, correioao, correiolc, pesobruto) "
                + "VALUES ({0}, 1, 1, 'BULK', 350, 20, 5, 3, 380)", voo.SeqVooDia);
            using (var site = Entrar())
            {
                // Menu Relatórios > Carga Embarcada
                site.PostBack("ctl00$mnuAeroportos", "1_4");
                Assert.Equal("/Aeroporto/CargaEmbarcada.aspx", site.Caminho);
                string dia = voo.Dia.ToString("dd/MM/yyyy");

                site.Clicar("btnPesquisar", ("txtPeriodoDe", dia), ("txtPeriodoAte", dia), ("txtOrigem", "cgh"));

                Assert.Contains("Carga Embarcada [Sintético]", site.Html);
                Assert.Contains("<td>4323</td>", site.Html);
                Assert.Contains("<td>380</td>", site.Html);
            }
        }

        [Fact]
        public void DocumentosAeroportos_DownloadGravaAAuditoria()
        {
            // Ticks make the name unique per run, so the regex below finds only this row and the
            // cleanup deletes only these documents.
            string nome = "doc_" + DateTime.Now.Ticks + ".pdf";
            // O documento do grupo TRIPULANTES (1) é o mais antigo: primeiro na ordem por data, depois dos de AEROPORTOS (2) sem ordem.
            Executar("INSERT INTO sig_arquivo (nomearquivo, seqarquivogrupo, dtarquivo, arquivo, flgobrigatorio, seqaeroporto) VALUES ({0}, 1, {1}, {2}, 'S', 1)",
                nome, new DateTime(1990, 1, 1), Encoding.ASCII.GetBytes("%PDF-1.4 teste"));
            Executar("INSERT INTO sig_arquivo (nomearquivo, seqarquivogrupo, dtarquivo, arquivo, flgobrigatorio, seqaeroporto) VALUES ({0}, 2, {1}, {2}, 'N', 1)",
                "outro_" + nome, DateTime.Now, Encoding.ASCII.GetBytes("%PDF-1.4 outro"));
            using (var site = Entrar())
            {
                // Menu Ferramentas > Documentos para os Aeroportos
                site.PostBack("ctl00$mnuAeroportos", "4_0");
                Assert.Equal("/Aeroporto/DocumentosAeroportos.aspx", site.Caminho);
                // Sorts the grid by date through its Sort command before the link is looked up.
                site.PostBack("gvDocAerop", "Sort$DataArquivo");
                // Extracts the postback target of the name link on the row showing this file;
                // quotes arrive HTML-encoded as &#39;.
                string linha = System.Text.RegularExpressions.Regex.Match(site.Html, "__doPostBack\\(&#39;([^&]*lkbNomeArquivo)&#39;[^>]*>" + nome).Groups[1].Value;

                // Posting that target returns the stored bytes as the response body, which are
                // compared below.
                site.PostBack(linha, "");

                Assert.Equal("%PDF-1.4 teste", site.Html);
                // The audit row records the group name TRIPULANTES for group 1, the domain and the
                // logged-in user.
                Assert.Equal(1, Consultar<int>("SELECT COUNT(*) FROM sig_auditoriadoc WHERE nomearquivo = {0} AND nomearquivogrupo = 'TRIPULANTES' AND dominio = 'Aeroporto' AND sequsuario = 1", nome));
            }
            // Removes both seeded documents so later listings don't include them.
            Executar("DELETE FROM sig_arquivo WHERE nomearquivo IN ({0}, {1})", nome, "outro_" + nome);
        }

        [Fact]
        public void GraficoBalanceamento_EnvelopesEPontosDoTrecho()
        {
            var voo = DadosAeroporto.NovoVoo();
            // Clears the aircraft's envelope, so only the two points inserted next are drawn.
            Executar("DELETE FROM sig_aeronaveenvelope WHERE prefixo = 'PR-AER'");
            Executar("INSERT INTO sig_aeronaveenvelope (prefixo, envelope, ordem, valorcg, peso) VALUES ('PR-AER', 'DEC', 1, 20, 15000), ('PR-AER', 'DEC', 2, 35, 20000)");
            Executar("INSERT INTO sig_diariotrechodispatchpasseiocg (seqvoodia, seqtrecho, numedicao, ordem, peso, valorcg) VALUES ({0}, 1, '01', 1, 16000, 25)", voo.SeqVooDia);
            // Fetches the chart without calling Entrar, so the page is reached without logging in.
            using (var site = new SiteClient())
            {
                site.Get("Aeroporto/GraficoBalanceamento.aspx?prefixo=PR-AER&seqvoodia=" + voo.SeqVooDia + "&seqtrecho=1&numedicao=01");

                // The page sets these axis limits around the envelope (CG 20 to 35, weight 15000
                // to 20000) and the point (25, 16000); the Chart stub writes them as a caption.
                Assert.Contains("X de 18 a 39; Y de 13500 a 22000", site.Html);
                // An envelope row: the stub puts the series name in a cell with a border style,
                // then X as CG and Y as weight.
                Assert.Matches("<td[^>]*>DEC</td><td>35</td><td>20000</td>", site.Html);
                // The loading point's series is named after its edition, "01".
                Assert.Matches("<td[^>]*>01</td><td>25</td><td>16000</td>", site.Html);
            }
        }
    }
}
