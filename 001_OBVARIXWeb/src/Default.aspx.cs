using System;
using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Web.Base;

namespace OBVARIX.Web
{
    public partial class Default : BasePage
    {
        #region [ EVENTOS ]

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                txtUsuario.Focus();
            }
        }

        protected void btnEntrar_Click(object sender, EventArgs e)
        {
            using (AutenticacaoBL objAutenticacaoBL = new AutenticacaoBL())
            {
                AutenticacaoDTO objAutenticacaoDTO = objAutenticacaoBL.Logar(txtUsuario.Text.Trim(), txtSenha.Text, ddlDominio.SelectedValue);

                if (objAutenticacaoDTO == null)
                {
                    lblErro.Text = ObterTraducao("Login_Erro");
                    return;
                }

                // A empresa vem da tabela de parâmetros (sigla); as páginas leem o número de EmpresasEnum.
                ParametroDTO parametro = objAutenticacaoBL.ObterParametro();
                EmpresasEnum empresa;
                Enum.TryParse(parametro.ObvarixEmpresa, out empresa);

                // As mesmas chaves que a aplicação ASP passava por ASP2ASPX.aspx.
                Session["member"] = objAutenticacaoDTO.Member.ToString("0");
                Session["login"] = objAutenticacaoDTO.Login;
                Session["dominio"] = objAutenticacaoDTO.Dominio;
                Session["codcargo"] = objAutenticacaoDTO.CodCargo;
                Session["seqaeroporto"] = objAutenticacaoDTO.SeqAeroporto.ToString("0");
                Session["Empresa"] = ((int)empresa).ToString();
                Session["VERSAO"] = typeof(Default).Assembly.GetName().Version.ToString();

                // Com a senha inicial (ou a senha reenviada, flgaltera = 'S') o usuário passa antes pela troca de senha.
                if (objAutenticacaoDTO.Alterar == 'S')
                    Response.Redirect("~/AlterarSenha.aspx", false);
                else
                    Response.Redirect(PaginaInicial(objAutenticacaoDTO.Dominio), false);
            }
        }

        #endregion

        #region [ MÉTODOS ]

        /// <summary>
        /// Página inicial de cada domínio: "1" funcionários, "2" tripulantes, "3" aeroportos.
        /// </summary>
        public static string PaginaInicial(string dominio)
        {
            switch (dominio)
            {
                case "1": return "~/Funcionarios/Home.aspx";
                case "2": return "~/Tripulantes/Home.aspx";
                case "3": return "~/Aeroporto/Home.aspx";
                default: return "~/Default.aspx";
            }
        }

        #endregion
    }
}
