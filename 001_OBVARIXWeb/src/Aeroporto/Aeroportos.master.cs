/*
 * Builds and drives the navigation menu of the airport-area master page, after turning away any
 * session that lacks member, login or dominio values or whose dominio is not "3". On the first
 * request Page_Load calls CarregarMenu, which creates the menu items and tags each one with a Menu
 * enum name as its Value. When an item posts back, mnuAeroportos_MenuItemClick looks that name up
 * in MenuUrl, a name-to-URL table cached in view state. Legacy .asp pages are then reached through
 * the ASPX2ASP bridge page, and .aspx pages by redirect, while items carrying a javascript: URL
 * run in the browser and never post back.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Aeroporto
{
/// <summary>
/// Classe responsável por amarrar o menu da página de aeroportos.
/// </summary>
	public partial class Aeroportos : System.Web.UI.MasterPage
	{
        #region [Atributos]
        /// <summary>
        /// Enum com as opções do menu Aeroporto.
        /// </summary>
        private enum Menu
        {
            /// <summary>
            /// Each member name, through ToString(), serves both as a menu item's Value and as its
            /// key in MenuUrl, so a click finds its URL only while both sides use the same member.
            /// </summary>
            HorarioDosVoos,
            Relatorios,
            MensagemDeDecolagemPouso,
            MovimentoDeAeronaves,
            Balanceamento,
            MovimentoDeTransito,
            CargaEmbarcada,
            ConsultaCoordenacao,
            Despesas,
            Ferramentas,
            DocumentosParaOsAeroportos,
            AlterarSenha,
            VersaoAtual,
            Sair
        }

        /// <summary>
        /// Lista com as URLs do Menu Aeroporto.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection MenuUrl
        {
            // The table is built on the first read that finds no "MenuUrl" entry in view state and
            // is then stored there, so later postbacks read it back instead of rebuilding it; the
            // cast below relies on that entry being a NameValueCollection.
            get
            {
                System.Collections.Specialized.NameValueCollection nvcMenu;
                if (this.ViewState["MenuUrl"] == null)
                {
                    nvcMenu = new System.Collections.Specialized.NameValueCollection();
                    nvcMenu.Add(Menu.HorarioDosVoos.ToString(), "~/ASP/listagemhorariovoos.asp");
                    // An empty URL yields neither an "asp" nor an "aspx" extension in
                    // mnuAeroportos_MenuItemClick, so clicking this item does nothing beyond the
                    // postback; the same holds for the other empty entries.
                    nvcMenu.Add(Menu.Relatorios.ToString(), string.Empty);
                    nvcMenu.Add(Menu.MensagemDeDecolagemPouso.ToString(), "~/ASP/listagemmvt.asp");
                    nvcMenu.Add(Menu.MovimentoDeAeronaves.ToString(), "~/ASP/Rel_Movacft_Coordenacao.asp");
                    nvcMenu.Add(Menu.Balanceamento.ToString(), "~/ASP/dispatchlistagem.asp");
                    nvcMenu.Add(Menu.MovimentoDeTransito.ToString(), "~/ASP/listagemtransito.asp");
                    // Entries without the "~/ASP/" prefix are .aspx pages in this folder, reached
                    // by Response.Redirect instead of the bridge page.
                    nvcMenu.Add(Menu.CargaEmbarcada.ToString(), "CargaEmbarcada.aspx");
                    nvcMenu.Add(Menu.ConsultaCoordenacao.ToString(), "~/ASP/CoordenacaoGrafico.asp");
                    nvcMenu.Add(Menu.Despesas.ToString(), "~/ASP/desp_consultadespesas.asp");
                    nvcMenu.Add(Menu.Ferramentas.ToString(), string.Empty);
                    nvcMenu.Add(Menu.DocumentosParaOsAeroportos.ToString(), "DocumentosAeroportos.aspx");
                    nvcMenu.Add(Menu.AlterarSenha.ToString(), "~/ASP/alterasenhaaeroporto.asp");
                    nvcMenu.Add(Menu.VersaoAtual.ToString(), string.Empty);
                    nvcMenu.Add(Menu.Sair.ToString(), string.Empty);

                    this.ViewState["MenuUrl"] = nvcMenu;
                }
                else
                {
                    nvcMenu = (System.Collections.Specialized.NameValueCollection)this.ViewState["MenuUrl"];
                }
                return nvcMenu;
            }
        }
        #endregion

        #region [Page]
        protected void Page_Init(object sender, EventArgs e)
		{
			// Every request to a page using this master passes here before loading; a missing or
			// empty member, login or dominio value, or a dominio other than "3", sends the browser
			// to the legacy Default.asp page.
			if (Session["member"] == null || string.IsNullOrEmpty(Session["member"].ToString()) ||
				Session["login"] == null || string.IsNullOrEmpty(Session["login"].ToString()) ||
				Session["dominio"] == null || string.IsNullOrEmpty(Session["dominio"].ToString()) || ((Session["dominio"].ToString()) != "3"))
			{
                // With its default arguments Response.Redirect ends the current response, so no
                // later page events run for a rejected session.
                Response.Redirect("../ASP/Default.asp");
            }
        }

		protected void Page_Load(object sender, EventArgs e)
		{
            // Tira o cache da página.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            // The Menu control keeps items added in code in its own view state, so building them
            // only on the first request is enough for postbacks.
            if (!IsPostBack)
			{
				// Monta o menu do Aeroporto.
				CarregarMenu();
			}
		}
        #endregion

        #region [Métodos]
        /// <summary>
        /// Carrega os itens de menu do aeroporto.
        /// </summary>
        private void CarregarMenu()
        {
            MenuItem menuItem;
            MenuItem childMenuItem;
            // -------------- Menus de nível 0 -------------- //
            // Menu Horário dos Voos.
            menuItem = new MenuItem("Horário dos Voos");
            // Value must be a Menu member name because the click handler uses it as the MenuUrl
            // key.
            menuItem.Value = Menu.HorarioDosVoos.ToString();
            menuItem.Text = "Horário dos Voos";
            menuItem.ToolTip = "Horário dos Voos";
            //
            // Menu Relatórios.
            MenuItem menuItemRelatorios = new MenuItem("Relatórios");
            menuItemRelatorios.Value = Menu.Relatorios.ToString();
            menuItemRelatorios.Text = "Relatórios";
            menuItemRelatorios.ToolTip = "Relatórios";
            // -------------- Menu de nível 1 -------------- //
            // Menu Mensagem de Decolagem e Pouso.
            childMenuItem = new MenuItem("Mensagem de Decolagem e Pouso");
            childMenuItem.Value = Menu.MensagemDeDecolagemPouso.ToString();
            childMenuItem.Text = "Mensagem de Decolagem e Pouso";
            childMenuItem.ToolTip = "Mensagem de Decolagem e Pouso";
            // Adding children turns Relatórios into a parent whose five entries appear as its
            // submenu.
            menuItemRelatorios.ChildItems.Add(childMenuItem);
            //
            // Menu Movimento de Aeronaves.
            childMenuItem = new MenuItem("Movimento de Aeronaves");
            childMenuItem.Value = Menu.MovimentoDeAeronaves.ToString();
            childMenuItem.Text = "Movimento de Aeronaves";
            childMenuItem.ToolTip = "Movimento de Aeronaves";
            menuItemRelatorios.ChildItems.Add(childMenuItem);
            //
            // Menu Balanceamento.
            childMenuItem = new MenuItem("Balanceamento");
            childMenuItem.Value = Menu.Balanceamento.ToString();
            childMenuItem.Text = "Balanceamento";
            childMenuItem.ToolTip = "Balanceamento";
            menuItemRelatorios.ChildItems.Add(childMenuItem);
            //
            // Menu Movimento de Trânsito.
            childMenuItem = new MenuItem("Movimento de Trânsito");
            childMenuItem.Value = Menu.MovimentoDeTransito.ToString();
            childMenuItem.Text = "Movimento de Trânsito";
            childMenuItem.ToolTip = "Movimento de Trânsito";
            menuItemRelatorios.ChildItems.Add(childMenuItem);
            //
            // Menu Carga Embarcada.
            childMenuItem = new MenuItem("Carga Embarcada");
            childMenuItem.Value = Menu.CargaEmbarcada.ToString();
            childMenuItem.Text = "Carga Embarcada";
            childMenuItem.ToolTip = "Carga Embarcada";
            menuItemRelatorios.ChildItems.Add(childMenuItem);
            //
            // -------------- Menu de nível 0 -------------- //
            // Menu Consulta Coordenação.
            MenuItem menuItem1 = new MenuItem("Consulta Coordenação");
            menuItem1.Value = Menu.ConsultaCoordenacao.ToString();
            menuItem1.Text = "Consulta Coordenação";
            menuItem1.ToolTip = "Consulta Coordenação";
            //
            // Menu Despesas.
            MenuItem menuItem2 = new MenuItem("Despesas");
            menuItem2.Value = Menu.Despesas.ToString();
            menuItem2.Text = "Despesas";
            menuItem2.ToolTip = "Despesas";
            //
            // Menu Ferramentas.
            MenuItem menuItem3 = new MenuItem("Ferramentas");
            menuItem3.Value = Menu.Ferramentas.ToString();
            menuItem3.Text = "Ferramentas";
            menuItem3.ToolTip = "Ferramentas";
            // -------------- Menu de nível 1 -------------- //
            // Menu Documentos para os Aeroportos.
            childMenuItem = new MenuItem("Documentos para os Aeroportos");
            childMenuItem.Value = Menu.DocumentosParaOsAeroportos.ToString();
            childMenuItem.Text = "Documentos para os Aeroportos";
            childMenuItem.ToolTip = "Documentos para os Aeroportos";
            menuItem3.ChildItems.Add(childMenuItem);
            //
            // Menu Alterar Senha.
            childMenuItem = new MenuItem("Alterar Senha");
            childMenuItem.Value = Menu.AlterarSenha.ToString();
            childMenuItem.Text = "Alterar Senha";
            childMenuItem.ToolTip = "Alterar Senha";
            menuItem3.ChildItems.Add(childMenuItem);
            //
            // Menu Versão Atual.
            childMenuItem = new MenuItem("Versão Atual");
            childMenuItem.Value = Menu.AlterarSenha.ToString();
            childMenuItem.Text = "Versão Atual";
            childMenuItem.ToolTip = "Versão Atual";
            // A javascript: NavigateUrl makes the item a client-side link that shows an alert with
            // the session's VERSAO value, so MenuItemClick is never raised for it;
            // Session["VERSAO"] must be set when the menu is first built.
            childMenuItem.NavigateUrl = "javascript:alert('\\tOBVARIX\\n\\n" +
                                        "Sistema Integrado de Gestão de Linhas Aéreas\\n\\n" +
                                        "Versão - " + Session["VERSAO"].ToString() + "\\n\\n" +
                                        "Registro no INPI sob o número: 085841');";
            menuItem3.ChildItems.Add(childMenuItem);
            //
            // -------------- Menus de nível 0 -------------- //
            // Menu Sair.
            MenuItem menuItem4 = new MenuItem("Sair");
            menuItem4.Value = Menu.Sair.ToString();
            menuItem4.Text = "Sair";
            menuItem4.ToolTip = "Sair";
            // The browser asks for confirmation and only then navigates to the legacy logout page;
            // cancelling leaves the current page as it is.
            menuItem4.NavigateUrl = "javascript:var answer = confirm('Deseja sair do sistema?'); " +
                                    "if (answer){window.location='../ASP/Logout_Funcionarios.asp'};";

            // The six top-level items appear in the order added here: Horário dos Voos,
            // Relatórios, Consulta Coordenação, Despesas, Ferramentas, Sair.
            mnuAeroportos.Items.Add(menuItem);
            mnuAeroportos.Items.Add(menuItemRelatorios);
            mnuAeroportos.Items.Add(menuItem1);
            mnuAeroportos.Items.Add(menuItem2);
            mnuAeroportos.Items.Add(menuItem3);
            mnuAeroportos.Items.Add(menuItem4);
        }
        #endregion

        protected void mnuAeroportos_MenuItemClick(object sender, MenuEventArgs e)
        {
            // The URL is cut to the text after its last '/', so "~/ASP/listagemmvt.asp" becomes
            // "listagemmvt.asp" and "CargaEmbarcada.aspx" stays as it is.
            string url  = MenuUrl[e.Item.Value];
            url         = url.Substring(url.LastIndexOf('/') + 1);

            string tipo;
            // The extension is read between the last '.' and the first '?': for "x.asp?a=1" the
            // dot is at 1 and '?' at 5, giving Substring(2, 3) = "asp". No current entry has a
            // query string, so all of them take the else branch.
            if (url.IndexOf('?') > -1)
            {
                tipo = url.Substring(url.LastIndexOf('.') + 1, url.IndexOf('?') - 1 - url.LastIndexOf('.'));                
            }
            else
            {
                tipo = url.Substring(url.LastIndexOf('.') + 1);
            }           

            // Verifica se a página é asp.
            if (tipo.ToLower().Equals("asp"))
            {
                // The bridge page receives the bare file name, for example
                // paginaDestino=listagemmvt.asp, and Server.Transfer keeps the browser's address
                // unchanged.
                Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=" + url);
            }
            // Verifica se a página é nova (aspx).
            else if (tipo.ToLower().Equals("aspx"))
            {
                // The bare name resolves against the folder of the requesting page.
                Response.Redirect(url);
            }
        }

        protected void mnuAeroportos_MenuItemDataBound(object sender, MenuEventArgs e)
        {
            // Any item whose NavigateUrl is not a javascript: URL has it cleared, so the Menu
            // renders it as a postback item handled by mnuAeroportos_MenuItemClick; javascript:
            // items keep their client-side action.
            if (!e.Item.NavigateUrl.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                e.Item.NavigateUrl = string.Empty;
            }
        }
    }
}
