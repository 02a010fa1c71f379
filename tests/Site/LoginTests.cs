using Xunit;

namespace OBVARIX.Tests.Site
{
    /// <summary>Pelo site no ar (tools/start.sh): login, tratamento de erro e status do sistema.</summary>
    public class LoginTests
    {
        [Theory]
        [InlineData("func", "1", "/Funcionarios/Home.aspx")]
        [InlineData("trip", "2", "/Tripulantes/Home.aspx")]
        [InlineData("aerop", "3", "/Aeroporto/Home.aspx")]
        public void Login_LevaAHomeDoDominio(string usuario, string dominio, string home)
        {
            using (var site = new SiteClient())
            {
                site.Login(usuario, "obvarix", dominio);
                // Com a senha inicial (Alterar = 'S') o login passa pela troca de senha.
                Assert.Equal("/AlterarSenha.aspx", site.Caminho);

                site.Clicar("btnCancelar");

                Assert.Equal(home, site.Caminho);
                Assert.Contains("Página Inicial", site.Html);
            }
        }

        [Theory]
        [InlineData("func", "1")]
        [InlineData("trip", "2")]
        [InlineData("aerop", "3")]
        public void Login_SenhaErrada_MostraLoginErro(string usuario, string dominio)
        {
            using (var site = new SiteClient())
            {
                site.Login(usuario, "errada", dominio);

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

                site.Clicar("btnConfirmar", ("txtSenhaAtual", "errada"), ("txtNovaSenha", "nova123"), ("txtConfirmacaoSenha", "nova123"));

                Assert.Contains("alert('A senha atual não confere.')", site.Html);
            }
        }

        [Theory]
        [InlineData("func", "1", "Funcionarios", "ErroFunc.aspx")]
        [InlineData("trip", "2", "Tripulantes", "ErroTrip.aspx")]
        [InlineData("aerop", "3", "Aeroporto", "ErroAerop.aspx")]
        public void TesteErro_LevaAPaginaDeErroDaArea(string usuario, string dominio, string area, string paginaErro)
        {
            using (var site = new SiteClient())
            {
                site.Entrar(usuario, dominio);
                site.Get(area + "/TesteErro.aspx");

                site.Clicar("btnGerarErro");

                Assert.Equal("/" + area + "/" + paginaErro, site.Caminho);
                Assert.Equal("Teste de tratamento de erro.", site.Texto("lblMensagemErro"));
            }
        }

        [Fact]
        public void StatusSistema_MostraORelatorio()
        {
            using (var site = new SiteClient())
            {
                site.Get("StatusSistema.aspx");

                Assert.Equal("OBX", site.Texto("empresa"));
                Assert.Equal("Conexão realizada com sucesso.", site.Texto("statusBd"));
                Assert.Equal("Estrutura e permissão ok", site.Texto("statusDiretorios"));
                Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", site.Texto("versao"));
            }
        }
    }
}
