/*
 * Each test runs against the live site and its database. The constructor inserts a fixed set of
 * rows for one crew member, and Dispose deletes them through Apagar. That set is a position, the
 * crew member's link to it, a fleet, a flight with one leg today, a journey and its programming.
 * Page tests log in with SiteClient and check the returned HTML, the last alert, rows read back
 * with Consultar and mail files read with Correio. The pass-rule tests call
 * SolicitacaoPasseBL.Insert directly and compare the error list it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.Tests.Site;
using static OBVARIX.Tests.Site.Comum;
using Xunit;

namespace OBVARIX.Tests.Tripulantes
{
    /// <summary>
    /// Área dos tripulantes pelo site no ar (tools/start.sh, com o substituto da API) e as regras do passe pela BL.
    /// Cada teste grava um tripulante próprio (TRIPTESTE, senha "obvarix", cargo TST9) com uma jornada de hoje
    /// de um voo CGH-GRU de 2 h e 500 km, e apaga tudo no fim.
    /// </summary>
    public class TripulantesTests : IDisposable
    {
        /// <summary>
        /// These fixed keys are shared by setup and cleanup. Trip + 1 is a second crew member, and
        /// Jornada + 1 to Jornada + 3 are the extra journeys some tests add. Apagar's IN and
        /// BETWEEN clauses cover exactly these ranges.
        /// </summary>
        private const int Trip = 9901, Jornada = 990901, VooEsc = 990901;
        private const string Guerra = "TRIPTESTE";
        /// <summary>
        /// This is evaluated once when the type initializes, so every test in the run uses the same
        /// day.
        /// </summary>
        private static readonly DateTime Hoje = DateTime.Today;
        /// <summary>
        /// The window starts one second before the test object is built, which gives Correio's
        /// &gt;= comparison on file write times a second of slack.
        /// </summary>
        private readonly DateTime inicio = DateTime.Now.AddSeconds(-1);

        public TripulantesTests()
        {
            // Cleaning first removes rows left by an interrupted earlier run, which would
            // otherwise block these fixed-key inserts.
            Apagar();
            // Parents are inserted before the rows that point to them: position before the crew
            // link, fleet and flight before the leg, and journey before its programming.
            Executar(@"INSERT INTO sig_cargo (codcargo, descrcargo, ordem, flgtecnico) VALUES ('TST9', 'CARGO TESTE', 99, 'S')");
            // SenhaInicial is the stored form of the password that SiteClient.Entrar types.
            Executar(@"INSERT INTO sig_tripulante (seqtripulante, nomeguerra, nome, sexo, dtadmissao, email, senha, flgaltera, codpais)
                  VALUES ({0}, {1}, 'TRIPULANTE TESTE', 'F', '2000-01-01', 'triptest@obvarix.local', {2}, 'N', 'BR')", Trip, Guerra, SenhaInicial);
            Executar(@"INSERT INTO sig_tripcargo (seqtripulante, codcargo, dtinicio) VALUES ({0}, 'TST9', '2000-01-01')", Trip);
            Executar(@"INSERT INTO sig_frota (seqfrota, codfrota, velocmedia, capac_pax, capac_carga, combustivel, capac_pax_max, corfrota, qtdacftmnt, codfrotaiata, flgfrotaempresa, codfrotaicao, flgjato)
                  VALUES (992, 'TS9', 0, 10, 0, 0, 10, 0, 0, 'TS9', 'S', 'TS9', 'S')");
            // The flight is dated Hoje, so month filters built from Hoje.Month and Hoje.Year find
            // it.
            Executar(@"INSERT INTO sig_escdiariovoo (seqvoodiaesc, siglaempresa, nrvoo, dtoper, tipovoo, statusvoo, flggersistema) VALUES ({0}, 'OBX', 9901, {1}, 'R', 'N', 'N')", VooEsc, Hoje);
            // The leg runs 10h to 12h, which makes the 2 hours asserted later. Origin and
            // destination are both airport 1, which the pages render as CGH at both ends.
            Executar(@"INSERT INTO sig_escdiariotrecho (seqvoodiaesc, seqtrecho, seqfrota, seqaeroporig, seqaeropdest, partidaprev, chegadaprev, flgcancelado)
                  VALUES ({0}, 1, 992, 1, 1, {1}, {2}, 'N')", VooEsc, Hoje.AddHours(10), Hoje.AddHours(12));
            // The text 'TST 9901' is what the Escala and Pagamento tests look for in the HTML.
            Executar(@"INSERT INTO sig_jornada (seqjornada, seqtripulante, dtjornada, flgcorrente, textojornada, textojornadaant, kmsav, kmres, kmvoo, flgestado, dthrapresentacao, dthrcorte, observacao)
                  VALUES ({0}, {1}, {2}, 'S', 'TST 9901', 'ANTIGA', 0, 0, 500, 'P', {3}, {4}, 'OBS TESTE')", Jornada, Trip, Hoje, Hoje.AddHours(9), Hoje.AddHours(13));
            // The programming carries 500 daytime km and 2 daytime hours, both planned and
            // executed. These are the totals the pages must show: "2,00" hours and "500" km.
            Executar(@"INSERT INTO sig_programacao (seqjornada, seqprogramacao, flgtipo, seqvoodiaesc, seqtrecho, funcao, dthrinicio, dthrfim, kmnormal, kmdiurna, kmnoturna, kmespdiurna, kmespnoturna,
                  hrdiurna, hrnoturna, kmdiurnaexec, hrdiurnaexec, codcargo) VALUES ({0}, 1, 'V', {1}, 1, 'C', {2}, {3}, 0, 500, 0, 0, 0, 2, 0, 500, 2, 'TST9')",
                Jornada, VooEsc, Hoje.AddHours(10), Hoje.AddHours(12));
        }

        /// <summary>
        /// xUnit calls this after each test, whether it passed or failed.
        /// </summary>
        public void Dispose() { Apagar(); }

        /// <summary>
        /// Deletes children before parents, reversing the insert order. It also covers every row a
        /// test may add: the second crew member, the extra journeys, activities, documents, passes,
        /// requests and the API rows.
        /// </summary>
        private static void Apagar()
        {
            Executar("DELETE FROM sig_auditoriadoc WHERE sequsuario = {0} AND dominio = 'Tripulantes'", Trip);
            Executar("DELETE FROM sig_arquivo WHERE seqarquivogrupo = 9901");
            Executar("DELETE FROM sig_arquivogrupo WHERE seqarquivogrupo = 9901");
            Executar("DELETE FROM sig_trippasse WHERE seqtripulante = {0}", Trip);
            Executar("DELETE FROM sig_trippedido WHERE seqtripulante = {0}", Trip);
            Executar("DELETE FROM sig_programacao WHERE seqjornada BETWEEN {0} AND {1}", Jornada, Jornada + 3);
            Executar("DELETE FROM sig_jornada WHERE seqtripulante IN ({0}, {1})", Trip, Trip + 1);
            Executar("DELETE FROM sig_escdiariotrecho WHERE seqvoodiaesc = {0}", VooEsc);
            Executar("DELETE FROM sig_escdiariovoo WHERE seqvoodiaesc = {0}", VooEsc);
            // Activity 9901 is used by both the Diaria test and the activity pass test. Activity
            // 9902 is used only by the Diaria test.
            Executar("DELETE FROM sig_atividade WHERE seqatividade IN (9901, 9902)");
            Executar("DELETE FROM api_acr WHERE prefixo = 'TST99'");
            // The LIKE pattern removes both daily-allowance types the Diaria test inserts.
            Executar("DELETE FROM api_valordiaria WHERE tipodiaria LIKE 'DIARIA TESTE %'");
            Executar("DELETE FROM api_mensagemhome WHERE seqtripulante = {0}", Trip);
            Executar("DELETE FROM sig_tripcargo WHERE seqtripulante = {0}", Trip);
            Executar("DELETE FROM sig_tripulante WHERE seqtripulante IN ({0}, {1})", Trip, Trip + 1);
            Executar("DELETE FROM sig_cargo WHERE codcargo = 'TST9'");
            Executar("DELETE FROM sig_frota WHERE seqfrota = 992");
        }

        /// <summary>
        /// Logs in on domain "2" (crew). The caller owns the returned client and must dispose it.
        /// </summary>
        private static SiteClient Entrar()
        {
            var site = new SiteClient();
            site.Entrar(Guerra, "2");
            return site;
        }

        /// <summary>
        /// Takes the last alert('...') call in the page, which is the message from the latest
        /// postback. Returns null when the page has none. The text is returned as it appears in the
        /// script, without decoding.
        /// </summary>
        private static string Alerta(SiteClient site)
        {
            return Regex.Matches(site.Html, @"alert\('(.*?)'\);").Cast<Match>().Select(m => m.Groups[1].Value).LastOrDefault();
        }

        /// <summary>Alvo de __doPostBack de um controle sem name (LinkButton, linha de grade).</summary>
        private static string Alvo(SiteClient site, string id)
        {
            // The postback target appears HTML-encoded with &#39; quotes, so the match captures
            // the full prefixed name that ends in id. id goes into the pattern unescaped. With no
            // match the result is an empty string.
            return Regex.Match(site.Html, @"__doPostBack\(&#39;([^&]*" + id + ")&#39;").Groups[1].Value;
        }

        /// <summary>
        /// Opens the page and runs its search with the given filters. The assertion fails if the
        /// search redirected elsewhere, for example to login. The client is disposed before the
        /// HTML is returned.
        /// </summary>
        private static string Busca(string pagina, params (string id, string valor)[] campos)
        {
            using (var site = Entrar())
            {
                site.Get("Tripulantes/" + pagina);
                site.Clicar("btnPesquisar", campos);
                // Caminho is the path without a query string, so the query is cut from the
                // expected value too.
                Assert.Equal("/Tripulantes/" + pagina.Split('?')[0], site.Caminho);
                return site.Html;
            }
        }

        #region Um teste por tarefa

        [Fact]
        public void Home_MostraAsMensagensDoTripulante()
        {
            // The message is inserted before login, so it appears on the Home page that login
            // lands on.
            Executar("INSERT INTO api_mensagemhome (seqtripulante, titulo, mensagem) VALUES ({0}, 'AVISO TESTE', 'Apresentar-se 9h.')", Trip);
            using (var site = Entrar())
            {
                Assert.Equal("/Tripulantes/Home.aspx", site.Caminho);
                Assert.Contains("<b>AVISO TESTE</b>", site.Html);
                Assert.Contains("<p>Apresentar-se 9h.</p>", site.Html);
            }
        }

        [Fact]
        public void CadastroPessoal_GravaEnderecoComCidadeDaUF()
        {
            using (var site = Entrar())
            {
                site.Get("Tripulantes/CadastroPessoal.aspx");
                // Selecting SP posts back to reload the city list. Only after that does city "1"
                // exist in ddlCidade for the next click.
                site.PostBack("ddlUF", "", ("ddlUF", "SP"));
                Assert.Contains(">SAO PAULO</option>", site.Html);

                site.Clicar("btnGravar", ("txtEndereco", "RUA DO TESTE 1"), ("ddlCidade", "1"), ("txtValidadePassaporte", "31/12/2030"));

                Assert.Equal("Operação realizada com sucesso.", Alerta(site));
            }
            // One concatenated row checks four columns together. Casting seqcidade to int drops
            // any fractional digits, so "1" compares as text. Only the year of the passport date
            // is checked.
            Assert.Equal("RUA DO TESTE 1|SP|1|2030", Consultar<string>(
                "SELECT endereco + '|' + coduf + '|' + CAST(CAST(seqcidade AS int) AS varchar(5)) + '|' + CAST(YEAR(dtpassaporte) AS varchar(4)) FROM sig_tripulante WHERE seqtripulante = {0}", Trip));
        }

        [Theory]
        [InlineData("P")]
        public void Escala_MostraAJornadaDoMes(string estado)
        {
            string html = Busca("Escala.aspx?flgestado=" + estado, ("ddlMeses", Hoje.Month.ToString()), ("ddlAnos", Hoje.Year.ToString()));

            Assert.Contains("TST 9901", html);
            Assert.Contains("ProgramacaoTripulante.aspx?jornada=" + Jornada, html);
            // Query strings inside href attributes are HTML-encoded, hence &amp; between the
            // parameters.
            Assert.Contains("avisado=true&amp;mes=" + Hoje.Month + "&amp;ano=" + Hoje.Year + "&amp;jornada=" + Jornada, html);
        }

        [Fact]
        public void Escala_CienciaDaAlteracaoGravaOAviso()
        {
            using (var site = Entrar())
            {
                // Opening Escala with avisado=true and the journey key records the
                // acknowledgement. The query below then expects the crew member's name and a
                // non-null date on the journey.
                site.Get(string.Format("Tripulantes/Escala.aspx?flgestado=E&avisado=true&mes={0}&ano={1}&jornada={2}", Hoje.Month, Hoje.Year, Jornada));

                Assert.StartsWith("Ciência da alteração", Alerta(site));
                Assert.DoesNotContain("class=\"EscalaAlterada\"", site.Html);
            }
            Assert.Equal(Guerra, Consultar<string>("SELECT nomeavisado FROM sig_jornada WHERE seqjornada = {0} AND dthravisado IS NOT NULL", Jornada));
        }

        [Fact]
        public void ProgramacaoTripulante_MostraOVooComLinksParaTripulacaoEAeronave()
        {
            using (var site = Entrar())
            {
                site.Get(string.Format("Tripulantes/ProgramacaoTripulante.aspx?jornada={0}&Ano={1}&Mes={2}&Dia={3}", Jornada, Hoje.Year, Hoje.Month, Hoje.Day));

                // Origin and destination are both CGH because the leg uses airport 1 at both ends.
                Assert.Contains("EscalaTripulante.aspx?voo=9901&amp;origem=CGH&amp;destino=CGH&amp;seqVooDiaEsc=" + VooEsc + "&amp;seqTrecho=1", site.Html);
                // TS9 is the fleet code inserted in the constructor.
                Assert.Contains("DetalhesAeronave.aspx?prefixo=TS9", site.Html);
            }
        }

        [Fact]
        public void EscalaTripulante_MostraATripulacaoDoTrecho()
        {
            // outro tripulante no mesmo trecho, numa jornada substituída (flgcorrente 'N'): não aparece
            Executar("INSERT INTO sig_tripulante (seqtripulante, nomeguerra, nome, sexo, dtadmissao, senha, flgaltera) VALUES ({0}, 'TRIPANTIGO', 'SUBSTITUIDO', 'M', '2000-01-01', 'x', 'N')", Trip + 1);
            // Jornada + 3 and Trip + 1 are chosen to fall inside the ranges Apagar deletes.
            Executar("INSERT INTO sig_jornada (seqjornada, seqtripulante, dtjornada, flgcorrente, kmsav, kmres, kmvoo, flgestado) VALUES ({0}, {1}, {2}, 'N', 0, 0, 500, 'P')", Jornada + 3, Trip + 1, Hoje);
            // This row is on the same flight and leg 1 as the test crew member's own programming.
            Executar(@"INSERT INTO sig_programacao (seqjornada, seqprogramacao, flgtipo, seqvoodiaesc, seqtrecho, funcao, kmnormal, kmdiurna, kmnoturna, kmespdiurna, kmespnoturna, hrdiurna, hrnoturna)
                  VALUES ({0}, 1, 'V', {1}, 1, 'C', 0, 0, 0, 0, 0, 0, 0)", Jornada + 3, VooEsc);
            using (var site = Entrar())
            {
                site.Get("Tripulantes/EscalaTripulante.aspx?voo=9901&origem=CGH&destino=CGH&seqVooDiaEsc=" + VooEsc + "&seqTrecho=1");

                // Texto finds the element by an id that ends in "lblVoo", so master-page prefixes
                // don't matter.
                Assert.Equal("9901 [CGH - CGH]", site.Texto("lblVoo"));
                Assert.Contains("<td>" + Guerra + "</td>", site.Html);
                Assert.DoesNotContain("TRIPANTIGO", site.Html);
            }
        }

        [Fact]
        public void DetalhesAeronave_MostraOsRegistrosDoCtm()
        {
            // The limit date is three days after Hoje, and the page must show it as dd/MM/yyyy.
            Executar("INSERT INTO api_acr (prefixo, ata, categoria, datalancamento, datalimite, descricao, mel, tlb) VALUES ('TST99', '21', 'C', {0}, {1}, 'AR CONDICIONADO INOPERANTE', '21-01', 'TLB1')",
                Hoje, Hoje.AddDays(3));
            using (var site = Entrar())
            {
                site.Get("Tripulantes/DetalhesAeronave.aspx?prefixo=TST99");

                Assert.Contains("Descrição: AR CONDICIONADO INOPERANTE", site.Texto("txtResultado"));
                Assert.Contains("Data Limite: " + Hoje.AddDays(3).ToString("dd/MM/yyyy"), site.Texto("txtResultado"));
            }
        }

        [Theory]
        [InlineData("E")]
        public void Diaria_MostraAsDiariasDoMes(string estado)
        {
            // mês que vem: dois dias, cada um com uma atividade que paga diária, de dois tipos com valor em api_valordiaria
            DateTime mes = new DateTime(Hoje.Year, Hoje.Month, 1).AddMonths(1);
            // Worked total: 120.50 + 80.00 = 200.50. The page renders these with decimal commas:
            // "120,50", "80,00" and "200,50".
            var tipos = new[] { ("DIARIA TESTE A", 120.5m), ("DIARIA TESTE B", 80m) };
            // When i = 1, the loop adds activity 9901, type A and journey Jornada + 1 on the 1st
            // of next month. When i = 2, it adds activity 9902, type B and journey Jornada + 2 on
            // the 2nd.
            for (int i = 1; i <= 2; i++)
            {
                Executar(@"INSERT INTO sig_atividade (seqatividade, codatividade, codtipoatividade, descricao, flgpagadiaria, flgrelat, flgbloqueado, flgalmoco, flgrepouso, flgpagapublic, flgpasse)
                      VALUES ({0}, {1}, 'CUR', {2}, 'S', 'N', 'N', 'N', 'N', 'N', 'N')", 9900 + i, "TSTDIA" + i, tipos[i - 1].Item1);
                Executar("INSERT INTO api_valordiaria (tipodiaria, valor) VALUES ({0}, {1})", tipos[i - 1].Item1, tipos[i - 1].Item2);
                Executar("INSERT INTO sig_jornada (seqjornada, seqtripulante, dtjornada, flgcorrente, textojornada, kmsav, kmres, kmvoo, flgestado) VALUES ({0}, {1}, {2}, 'S', 'CURSO', 0, 0, 0, 'P')",
                    Jornada + i, Trip, mes.AddDays(i - 1));
                Executar(@"INSERT INTO sig_programacao (seqjornada, seqprogramacao, flgtipo, seqatividade, kmnormal, kmdiurna, kmnoturna, kmespdiurna, kmespnoturna, hrdiurna, hrnoturna)
                      VALUES ({0}, 1, 'A', {1}, 0, 0, 0, 0, 0, 0, 0)", Jornada + i, 9900 + i);
            }

            string html = Busca("Diaria.aspx?flgestado=" + estado, ("ddlMeses", mes.Month.ToString()), ("ddlAnos", mes.Year.ToString()));

            // The lookahead stops at </tr>, so the date, the allowance type and its value must all
            // sit in the same table row.
            Assert.Matches("<td>" + mes.ToString("dd/MM/yyyy") + "</td>(?s:(?!</tr>).)*DIARIA TESTE A</td>\\s*<td class=\"Numero\">120,50</td>", html);
            Assert.Matches("<td>" + mes.AddDays(1).ToString("dd/MM/yyyy") + "</td>(?s:(?!</tr>).)*DIARIA TESTE B</td>\\s*<td class=\"Numero\">80,00</td>", html);
            Assert.Matches("class=\"Total\">(?s:.)*?<td class=\"Numero\">200,50</td>", html);
        }

        [Theory]
        [InlineData("PagamentoHr.aspx?tipo=E", "2,00")]
        [InlineData("PagamentoKm.aspx?tipo=E", "500")]
        public void Pagamento_MostraAsEtapasETotais(string pagina, string total)
        {
            // The range runs from five days ago to today, which includes today's journey.
            string html = Busca(pagina, ("txtDataInicio", Hoje.AddDays(-5).ToString("dd/MM/yyyy")), ("txtDataFim", Hoje.ToString("dd/MM/yyyy")));

            Assert.Contains("TST 9901", html);
            Assert.Matches("class=\"Total\">(?s:.)*?<td class=\"Numero\">" + total + "</td>", html);
        }

        [Fact]
        public void PedidoFolga_CriaAlteraEExclui()
        {
            string dia = Hoje.AddDays(20).ToString("dd/MM/yyyy"), outroDia = Hoje.AddDays(21).ToString("dd/MM/yyyy");
            using (var site = Entrar())
            {
                site.Get("Tripulantes/PedidoFolga.aspx");
                // The new-record button shows the input form; btnGravar is only present after it.
                site.Clicar("btnNovoRegistro");
                site.Clicar("btnGravar", ("txtData", dia), ("txtObservacao", "FOLGA TESTE"));
                Assert.Equal("Operação realizada com sucesso.", Alerta(site));
                Assert.Contains(dia, site.Html);

                // Select$0 selects the first grid row, which fills the edit fields from the stored
                // request.
                site.PostBack(Alvo(site, "gvPedidos"), "Select$0");
                Assert.Equal(dia, site.Campos()[site.Nome("txtDataEdit")]);
                site.Clicar("btnEditar", ("txtDataEdit", outroDia), ("txtObservacaoEdit", "FOLGA ALTERADA"));
                // Both the date and the observation changed on the stored row. The next count of 1
                // shows the edit updated the row rather than adding a second one.
                Assert.Equal(1, Consultar<int>("SELECT COUNT(*) FROM sig_trippedido WHERE seqtripulante = {0} AND dtpedido = {1} AND observacao = 'FOLGA ALTERADA'", Trip, Hoje.AddDays(21)));
                Assert.Equal(1, Consultar<int>("SELECT COUNT(*) FROM sig_trippedido WHERE seqtripulante = {0}", Trip));

                // Deletes the request selected in the grid.
                site.Clicar("btnExcluirPedido");
                Assert.Equal("Operação realizada com sucesso.", Alerta(site));
            }
            Assert.Equal(0, Consultar<int>("SELECT COUNT(*) FROM sig_trippedido WHERE seqtripulante = {0}", Trip));
        }

        [Fact]
        public void DocumentosTripulantes_ObrigatorioNaoLidoPrendeNaPaginaAteODownload()
        {
            Executar("INSERT INTO sig_arquivogrupo (seqarquivogrupo, nomegrupo) VALUES (9901, 'GRUPO TESTE')");
            // A mandatory, unread document for the test position. Its presence makes login land on
            // DocumentosTripulantes instead of Home.
            Executar("INSERT INTO sig_arquivo (nomearquivo, seqarquivogrupo, dtarquivo, arquivo, flgobrigatorio, codcargo) VALUES ('manual_teste.pdf', 9901, {0}, {1}, 'S', 'TST9')",
                Hoje, System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 teste"));
            using (var site = Entrar())
            {
                Assert.Equal("/Tripulantes/DocumentosTripulantes.aspx", site.Caminho);
                Assert.Contains("manual_teste.pdf", site.Html);

                site.PostBack(Alvo(site, "lkbNomeArquivo"), "");
                // The download body is the stored file content, read as text.
                Assert.Equal("%PDF-1.4 teste", site.Html);
                // The audit row records the file name, the group name and the position.
                Assert.Equal(1, Consultar<int>("SELECT COUNT(*) FROM sig_auditoriadoc WHERE sequsuario = {0} AND nomearquivo = 'manual_teste.pdf' AND nomearquivogrupo = 'GRUPO TESTE' AND codcargo = 'TST9'", Trip));

                // After the download, Home opens without being sent back to the documents page.
                site.Get("Tripulantes/Home.aspx");
                Assert.Equal("/Tripulantes/Home.aspx", site.Caminho);

                // Ordenada e atualizada, a lista ainda mostra o agrupamento (o cargo) do documento.
                site.Get("Tripulantes/DocumentosTripulantes.aspx");
                // The sort postback goes through the grid name resolved by SiteClient.PostBack.
                site.PostBack("gvDocTrip", "Sort$NomeArquivo");
                site.Clicar("btnAtualizarLista");
                Assert.Contains("<td>TST9</td>", site.Html);
            }
        }

        [Fact]
        public void SolicitacaoPasse_PedeECancelaComEmail()
        {
            string dia = Hoje.AddDays(5).ToString("dd/MM/yyyy");
            using (var site = Entrar())
            {
                site.Get("Tripulantes/SolicitacaoPasse.aspx");
                site.Clicar("btnNovoPasse");
                // Both airport lists use id 1, the same airport at both ends.
                site.Clicar("btnEnviar", ("txtNumeroVoo", "1234"), ("ddlAeropOrigem", "1"), ("ddlAeropDestino", "1"), ("txtDataVoo", dia), ("txtObservacao", "PASSE TESTE"));
                Assert.Equal("Operação realizada com sucesso.", Alerta(site));
                Assert.Contains("Confirma", site.Html);
                // Exactly one mail since inicio may match: the authorization request, with the
                // crew member in Cc.
                Assert.Single(Correio(inicio), m => m.Contains("Autoriza") && m.Contains("Cc: triptest@obvarix.local"));

                // Campos skips image inputs, and a browser clicking one sends name.x and name.y.
                // Those coordinates are added by hand here.
                string botao = Regex.Match(site.Html, "<input type=\"image\" name=\"([^\"]*ibtnCancelarPasse)\"").Groups[1].Value;
                var form = site.Campos();
                form[botao + ".x"] = "1";
                form[botao + ".y"] = "1";
                site.Post(site.Caminho, form);
                Assert.Equal("Passe cancelado com sucesso.", Alerta(site));
            }
            // Cancelling sets dtcancelado and keeps the row.
            Assert.Equal(1, Consultar<int>("SELECT COUNT(*) FROM sig_trippasse WHERE seqtripulante = {0} AND nrvoo = 1234 AND dtcancelado IS NOT NULL", Trip));
            // Correio reads every file since the test began, so Single also rules out duplicate
            // cancellation mails.
            Assert.Single(Correio(inicio), m => m.Contains("Cancelamento Passe Tripulante Extra - TST9 - " + Guerra));
        }

        [Fact]
        public void RelatorioHorasVooMensais_MostraAsHorasDoMes()
        {
            string html = Busca("RelatorioHorasVooMensais.aspx", ("txtAno", Hoje.Year.ToString()));

            // The "Executado" row must show 2,00 hours, the executed daytime hours of the leg.
            Assert.Matches("<td>Executado</td>(?s:.)*>2,00</td>", html);
        }

        #endregion

        #region Regras e erros

        [Fact]
        public void PedidoFolga_SemObservacao_NaoGrava()
        {
            using (var site = Entrar())
            {
                site.Get("Tripulantes/PedidoFolga.aspx");
                site.Clicar("btnNovoRegistro");
                site.Clicar("btnGravar", ("txtData", Hoje.AddDays(20).ToString("dd/MM/yyyy")), ("txtObservacao", ""));

                Assert.Equal("Observação inválida.", Alerta(site));
            }
            // The validation message alone is not enough; no row may have been written.
            Assert.Equal(0, Consultar<int>("SELECT COUNT(*) FROM sig_trippedido WHERE seqtripulante = {0}", Trip));
        }

        /// <summary>
        /// Calls the business layer directly, without the site, and returns the errors Insert added
        /// to the list. Each test compares this list with one expected message.
        /// </summary>
        private static List<string> PedirPasse(DateTime dia)
        {
            var passe = new sig_trippasse { seqtripulante = Trip, nrvoo = 1234, seqaeroporig = 1, seqaeropdest = 1, dtoper = dia };
            var erros = new List<string>();
            using (var bl = new SolicitacaoPasseBL())
                bl.Insert(ref passe, ref erros);
            return erros;
        }

        [Fact]
        public void Passe_TripulanteBloqueado_Recusado()
        {
            // The crew member's own flgpasse flag blocks passes, regardless of the position.
            Executar("UPDATE sig_tripulante SET flgpasse = 'N' WHERE seqtripulante = {0}", Trip);

            Assert.Equal(new[] { "O tripulante não pode solicitar passe." }, PedirPasse(Hoje.AddDays(5)));
        }

        [Fact]
        public void Passe_LimiteDoMesAtingido_Recusado()
        {
            DateTime dia = new DateTime(Hoje.Year, Hoje.Month, 1).AddMonths(1);
            // The position's quota becomes one pass per month.
            Executar("UPDATE sig_cargo SET qtdpasse = 1 WHERE codcargo = 'TST9'");
            // An existing pass on the 10th of next month uses up that quota. A request for the 1st
            // of the same month must therefore be refused.
            Executar("INSERT INTO sig_trippasse (seqpasse, seqtripulante, dtpasse, dtoper, nrvoo, seqaeroporig, seqaeropdest) VALUES (99999901, {0}, {1}, {2}, 1, 1, 1)", Trip, Hoje, dia.AddDays(9));

            Assert.Equal(new[] { "O tripulante não pode mais solicitar passes para o mês especificado." }, PedirPasse(dia));
        }

        [Fact]
        public void Passe_AtividadeQueNaoPermitePasseNoDia_Recusado()
        {
            DateTime dia = Hoje.AddDays(7);
            // This activity has flgpasse 'N'. Id 9901 is one of the ids Apagar removes.
            Executar(@"INSERT INTO sig_atividade (seqatividade, codatividade, codtipoatividade, descricao, flgpagadiaria, flgrelat, flgbloqueado, flgalmoco, flgrepouso, flgpagapublic, flgpasse)
                  VALUES (9901, 'TSTSAV', 'SAV', 'SOBREAVISO TESTE', 'N', 'N', 'N', 'N', 'N', 'N', 'N')");
            // A current journey on the requested day holds that activity through the programming
            // row below.
            Executar("INSERT INTO sig_jornada (seqjornada, seqtripulante, dtjornada, flgcorrente, kmsav, kmres, kmvoo, flgestado) VALUES ({0}, {1}, {2}, 'S', 0, 0, 0, 'P')", Jornada + 1, Trip, dia);
            Executar(@"INSERT INTO sig_programacao (seqjornada, seqprogramacao, flgtipo, seqatividade, kmnormal, kmdiurna, kmnoturna, kmespdiurna, kmespnoturna, hrdiurna, hrnoturna)
                  VALUES ({0}, 1, 'A', 9901, 0, 0, 0, 0, 0, 0, 0)", Jornada + 1);

            Assert.Equal(new[] { "O tripulante possui atividades que não permitem solicitação de passe no dia especificado." }, PedirPasse(dia));
        }

        #endregion
    }
}
