/*
 * Drives the running site through SiteClient, which keeps its own cookies, so each test opens a
 * fresh client and gets a fresh session. Tests that need a particular user delete and then insert
 * rows keyed by Seq through Executar, and delete them again in finally, so a failed assertion
 * leaves no rows behind and a run that was cut short is cleaned up next time. The assertions check
 * the final path after redirects (Caminho), the text of rendered controls (Texto), the raw Html,
 * and in some cases the database or the messages returned by Correio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using OBVARIX.Tests.Aeroporto;
using Xunit;
using static OBVARIX.Tests.Site.Comum;

namespace OBVARIX.Tests.Site
{
    /// <summary>Pelo site no ar (tools/start.sh): login, troca e reenvio de senha, tratamento de erro,
    /// status do sistema e situação do voo.</summary>
    public class LoginTests
    {
        /// <summary>
        /// Key for every row these tests create in sig_usuario, sig_tripulante and sig_tripcargo;
        /// any existing row with this key is deleted before the insert.
        /// </summary>
        private const int Seq = 9903;

        /// <summary>
        /// Each row gives a login, the value chosen in ddlDominio, and the home path that domain
        /// should end on.
        /// </summary>
        [Theory]
        [InlineData("func", "1", "/Funcionarios/Home.aspx")]
        [InlineData("trip", "2", "/Tripulantes/Home.aspx")]
        [InlineData("aerop", "3", "/Aeroporto/Home.aspx")]
        public void Login_LevaAHomeDoDominio(string usuario, string dominio, string home)
        {
            using (var site = new SiteClient())
            {
                // Login loads Default.aspx and clicks btnEntrar with the scraped form fields, and
                // redirects are followed, so Caminho is the page the server finally lands on.
                site.Login(usuario, "obvarix", dominio);
                // Com a senha inicial (Alterar = 'S') o login passa pela troca de senha.
                Assert.Equal("/AlterarSenha.aspx", site.Caminho);

                // Cancelling leaves the password unchanged and should still reach the domain's
                // home; Entrar repeats this same step for the other tests.
                site.Clicar("btnCancelar");

                Assert.Equal(home, site.Caminho);
                Assert.Contains("Página Inicial", site.Html);
            }
        }

        [Theory]
        [InlineData("trip", "2")]
        public void Login_SenhaErrada_MostraLoginErro(string usuario, string dominio)
        {
            using (var site = new SiteClient())
            {
                site.Login(usuario, "errada", dominio);

                // A failed login must stay on the login page rather than redirect anywhere.
                Assert.Equal("/Default.aspx", site.Caminho);
                Assert.Equal("Usuário ou senha inválidos.", site.Texto("lblErro"));
            }
        }

        [Fact]
        public void AlterarSenha_SenhaAtualErrada_NaoAltera()
        {
            using (var site = new SiteClient())
            {
                site.Login("func", "obvarix", "1");

                // The given values replace fields in the form scraped from AlterarSenha, so its
                // hidden ViewState and validation fields go back with the postback.
                site.Clicar("btnConfirmar", ("txtSenhaAtual", "errada"), ("txtNovaSenha", "nova123"), ("txtConfirmacaoSenha", "nova123"));

                // Checked in the raw Html because the message comes back as a script alert, not as
                // text in a control.
                Assert.Contains("alert('A senha atual não confere.')", site.Html);
            }
        }

        [Fact]
        public void AlterarSenha_GravaANovaSenhaQuePassaAValerNoLogin()
        {
            Executar("DELETE FROM sig_usuario WHERE sequsuario = {0}", Seq);
            // flgaltera 'S' forces the change-password page right after login, which is the flow
            // this test runs.
            Executar("INSERT INTO sig_usuario (sequsuario, usuario, nome, senha, flgaltera, flgativo) VALUES ({0}, 'senhateste', 'TESTE SENHA', {1}, 'S', 'S')", Seq, SenhaInicial);
            try
            {
                using (var site = new SiteClient())
                {
                    site.Login("senhateste", "obvarix", "1");
                    // Post URL-encodes each value, so the '&' in the new password stays part of
                    // the value and does not split the form body.
                    site.Clicar("btnConfirmar", ("txtSenhaAtual", "obvarix"), ("txtNovaSenha", "nova&#12"), ("txtConfirmacaoSenha", "nova&#12"));
                    Assert.Contains("alert('Senha alterada com sucesso.');window.location = '/Funcionarios/Home.aspx';", site.Html);

                    // Uma senha com "&#" (como as que ReenvioSenha gera) passa pela validação das duas páginas.
                    site.Login("senhateste", "nova&#12", "1");
                    // Only Home is accepted here, not AlterarSenha, so a successful change must
                    // also clear the forced-change flag.
                    Assert.Equal("/Funcionarios/Home.aspx", site.Caminho);
                }
            }
            finally { Executar("DELETE FROM sig_usuario WHERE sequsuario = {0}", Seq); }
        }

        [Fact]
        public void ReenvioSenha_GravaNovaSenhaEEnviaPorEmail()
        {
            // Bound passed to Correio below to select this run's messages; it is moved one second
            // earlier.
            DateTime inicio = DateTime.Now.AddSeconds(-1);
            Executar("DELETE FROM sig_tripcargo WHERE seqtripulante = {0}; DELETE FROM sig_tripulante WHERE seqtripulante = {0}", Seq);
            // No dtfim, so this crew member keeps a current CMT role, unlike the case further
            // down.
            Executar("INSERT INTO sig_tripcargo (seqtripulante, codcargo, dtinicio) VALUES ({0}, 'CMT', '2000-01-01')", Seq);
            // flgaltera starts as 'N', so a later 'S' can only come from the resend.
            Executar("INSERT INTO sig_tripulante (seqtripulante, nomeguerra, nome, sexo, dtadmissao, cpf, email, senha, flgaltera, codpais) "
                + "VALUES ({0}, 'REENVIO', 'TESTE REENVIO', 'M', '2000-01-01', '12345678909', 'reenvio@obvarix.local', {1}, 'N', 'BR')", Seq, SenhaInicial);
            try
            {
                using (var site = new SiteClient())
                {
                    site.Get("ReenvioSenha.aspx");
                    // The user is typed in lower case while nomeguerra is stored upper case, and
                    // success is still expected.
                    site.Clicar("btnEnviar", ("txtUsuario", "reenvio"), ("txtCpf", "12345678909"));
                    Assert.Contains("alert('A nova senha foi enviada com sucesso.');", site.Html);
                }
                // Assert.Single fails if no message, or more than one, was sent to this address.
                string email = Assert.Single(Correio(inicio), m => m.Contains("To: reenvio@obvarix.local"));
                Assert.Contains("Subject: OBVARIX - Reenvio de Senha", email);
                Assert.Contains("Nome de Guerra: REENVIO", email);
                // The stored password must no longer equal the inserted one.
                Assert.NotEqual(SenhaInicial, Consultar<string>("SELECT senha FROM sig_tripulante WHERE seqtripulante = {0}", Seq));
                Assert.Equal("S", Consultar<string>("SELECT flgaltera FROM sig_tripulante WHERE seqtripulante = {0}", Seq));

                // A senha do e-mail é a que passa a entrar, e flgaltera = 'S' leva à troca de senha.
                using (var site = new SiteClient())
                {
                    // Takes the non-blank text after "Nova Senha: "; if nothing matches, the group
                    // is empty and the login is expected to fail.
                    site.Login("REENVIO", Regex.Match(email, @"Nova Senha: (\S+)").Groups[1].Value, "2");
                    Assert.Equal("/AlterarSenha.aspx", site.Caminho);
                }
            }
            finally { Executar("DELETE FROM sig_tripcargo WHERE seqtripulante = {0}; DELETE FROM sig_tripulante WHERE seqtripulante = {0}", Seq); }
        }

        [Fact]
        public void Login_TripulanteSemCargoVigente_ChegaAHome()
        {
            Executar("DELETE FROM sig_tripcargo WHERE seqtripulante = {0}; DELETE FROM sig_tripulante WHERE seqtripulante = {0}", Seq);
            // dtfim lies in the past, so this crew member has no current role.
            Executar("INSERT INTO sig_tripcargo (seqtripulante, codcargo, dtinicio, dtfim) VALUES ({0}, 'CMT', '2000-01-01', '2010-01-01')", Seq);
            Executar("INSERT INTO sig_tripulante (seqtripulante, nomeguerra, nome, sexo, dtadmissao, cpf, email, senha, flgaltera, codpais) "
                + "VALUES ({0}, 'SEMCARGO', 'TESTE SEM CARGO', 'M', '2000-01-01', '12345678909', 'semcargo@obvarix.local', {1}, 'N', 'BR')", Seq, SenhaInicial);
            try
            {
                using (var site = new SiteClient())
                {
                    // Entrar clicks Cancel only when the login lands on AlterarSenha.
                    site.Entrar("semcargo", "2");

                    Assert.Equal("/Tripulantes/Home.aspx", site.Caminho);
                }
            }
            finally { Executar("DELETE FROM sig_tripcargo WHERE seqtripulante = {0}; DELETE FROM sig_tripulante WHERE seqtripulante = {0}", Seq); }
        }

        [Fact]
        public void SituacaoVoo_DevolvePartidasCancelamentoEObservacao()
        {
            var voo = DadosAeroporto.NovoVoo(8765);
            // Sets the estimated departure to 10:30 on the flight's day and adds an observation,
            // both expected in the reply.
            Executar("UPDATE sig_diariotrecho SET partidaest = {1}, observacao = 'ATRASO TESTE' WHERE seqvoodia = {0}", voo.SeqVooDia, voo.Dia.AddHours(10).AddMinutes(30));
            // A senha da consulta é o MD5 do dia de hoje seguido do SenhaSituacaoVoo do Web.config ("abcde").
            string senha = string.Concat(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(DateTime.Now.ToString("yyyy-MM-dd") + "abcde")).Select(b => b.ToString("x2")));
            using (var site = new SiteClient())
            {
                string d = voo.Dia.ToString("yyyy-MM-dd");
                // numeroVoo must match the number passed to NovoVoo.
                site.Get("SituacaoVoo.aspx?senha=" + senha + "&numeroVoo=8765&dataVoo=" + d + "&origemVoo=CGH");

                // The reply is one plain line of semicolon-separated fields, not HTML: two
                // date-times, a flag, an empty field and the observation.
                Assert.Equal(d + " 10:00;" + d + " 10:30;N;;ATRASO TESTE;", site.Html);
            }
        }

        [Theory]
        [InlineData("func", "1", "Funcionarios", "ErroFunc.aspx")]
        public void TesteErro_LevaAPaginaDeErroDaArea(string usuario, string dominio, string area, string paginaErro)
        {
            using (var site = new SiteClient())
            {
                site.Entrar(usuario, dominio);
                // A relative path resolves against the base address, giving
                // /Funcionarios/TesteErro.aspx.
                site.Get(area + "/TesteErro.aspx");

                site.Clicar("btnGerarErro");

                // The error must send the user to the error page of the same area, showing the
                // exception message.
                Assert.Equal("/" + area + "/" + paginaErro, site.Caminho);
                Assert.Equal("Teste de tratamento de erro.", site.Texto("lblMensagemErro"));
            }
        }

        [Fact]
        public void PassagemDoAsp_GuardaASessaoEAbreAPaginaDaArea()
        {
            using (var site = new SiteClient())
            {
                // A aplicação ASP posta as variáveis da sua sessão, a página e a pasta de destino.
                site.Post("/ASP2ASPX/ASP2ASPX.aspx", new Dictionary<string, string>
                {
                    ["member"] = "1", ["login"] = "func", ["dominio"] = "1", ["VERSAO"] = "1.0", ["paginaDestino"] = "Home.aspx", ["dominioDestino"] = "Funcionarios"
                });

                // The posted session values must be enough to open the destination page without
                // going through Default.aspx.
                Assert.Equal("/Funcionarios/Home.aspx", site.Caminho);
                Assert.Contains("Página Inicial", site.Html);
            }
        }

        [Fact]
        public void PassagemParaOAsp_VoltarLevaAHomeESairEncerraASessao()
        {
            using (var site = new SiteClient())
            {
                site.Entrar("trip", "2");
                // Loads a page that has btnVoltarHome.
                site.Get("Tripulantes/RelatorioHorasVooMensais.aspx");

                // Voltar: ASPX2ASP.aspx devolve o formulário com a sessão que o navegador posta em ASPX2ASP.asp.
                site.Clicar("btnVoltarHome");
                // Campos scrapes the form returned by ASPX2ASP.aspx, and "../" is resolved against
                // that page's URL.
                site.Post("../ASP2ASPX/ASPX2ASP.asp", site.Campos());
                Assert.Equal("/Tripulantes/Home.aspx", site.Caminho);

                site.Get("ASP/Logout_Funcionarios.asp");
                Assert.Equal("/Default.aspx", site.Caminho);
                // After logout, a protected page must redirect to the login page, which shows the
                // session has ended.
                site.Get("Tripulantes/Home.aspx");
                Assert.Equal("/Default.aspx", site.Caminho);
            }
        }

        [Fact]
        public void StatusSistema_MostraORelatorio()
        {
            using (var site = new SiteClient())
            {
                // No login is needed for the status page.
                site.Get("StatusSistema.aspx");

                Assert.Equal("OBX", site.Texto("empresa"));
                Assert.Equal("Conexão realizada com sucesso.", site.Texto("statusBd"));
                Assert.Equal("Estrutura e permissão ok", site.Texto("statusDiretorios"));
                // The version must be four dot-separated numbers, such as 1.2.3.4.
                Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", site.Texto("versao"));
            }
        }
    }
}
