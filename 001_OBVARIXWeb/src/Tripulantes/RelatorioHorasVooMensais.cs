/*
 * Shows a crew member's monthly flight hours for a year typed by the user. Every response is
 * marked as not cacheable. The first load fills the crew label from the session; the search button
 * validates the year, picks a data source in HorasVooMensaisBL by company and year, and binds the
 * result to a grid. For one company the year 2018 is assembled from two sources, taking January
 * and February from one and the other months from the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Web.Base;
using AjaxControlToolkit;

namespace OBVARIX.Web.Tripulantes
{
    public class RelatorioHorasVooMensais : BasePage
    {
        protected Label Label1;
        protected Label lblTripulante;
        protected Label Label2;
        protected TextBox txtAno;
        protected RequiredFieldValidator rfvAno;
        protected MaskedEditExtender txtAno_MaskedEditExtender;
        protected Button btnPesquisar;
        protected Button btnVoltarHome;
        protected Label lblAno;
        protected GridView gvHorasVooMensais;
        protected ToolkitScriptManager ToolKitScriptManager;
        protected ValidationSummary vsHorasVooMensais;

        #region Dependências...

        /// <summary>
        /// Created with the page, so each request gets its own instance.
        /// </summary>
        private HorasVooMensaisBL objHorasVooMensaisBL = new HorasVooMensaisBL();

        #endregion

        #region Page_Load...

        protected void Page_Load(object sender, EventArgs e)
        {
            // o recurso abaixo faz com que o usuário não consiga voltar à página anterior...
            Response.Cache.SetExpires(DateTime.UtcNow.AddMinutes(-1));
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetNoStore();

            // Focus returns to the year box on every request, including after a search.
            this.txtAno.Focus();

            if (!IsPostBack)
            {
                // The crew label is filled only on the first request.
                CarregarCampos();
            }
        }

        #endregion

        #region Eventos...

        /// <summary>
        /// Botão pesquisar...
        /// </summary>
        /// <param name="sender">Objeto disparador do evento.</param>
        /// <param name="e">Evento.</param>
        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            CarregarGridHorasVooMensais();
        }

        /// <summary>
        /// Botão voltar para a home de tripulantes.
        /// </summary>
        /// <param name="sender">Objeto disparador do evento.</param>
        /// <param name="e">Evento.</param>
        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
           // Server.Transfer runs the bridge page within this same request, passing
           // hometripulantes.asp as the destination, so the browser's address does not change.
           Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }

        #endregion

        #region Métodos...

        /// <summary>
        /// Carrega os campos da página.
        /// </summary>
        private void CarregarCampos()
        {
            // ToString throws if the login entry is missing from the session.
            this.lblTripulante.Text = Session["login"].ToString();

        }

        /// <summary>
        /// Carrega os dados para preenchimento do grid.
        /// </summary>
        private void CarregarGridHorasVooMensais()
        {
            int ano;
            var ehAno = Int32.TryParse(this.txtAno.Text, out ano);
            // Accepts only a number from 1900 to 2900 inclusive; text such as 19a0, or a year such
            // as 1899, leads to the translated warning instead of a query.
            if (ehAno && ano >= 1900 && ano <= 2900)
            {
                this.lblAno.Text = ano.ToString();

                decimal member;

                member = Convert.ToDecimal(Session["member"]);
                var tripEmpresa = Session["Empresa"].ToString();

                List<HorasVooMensaisDTO> listHorasVooMensais = new List<HorasVooMensaisDTO>();

                // Int32.Parse throws if the session company is absent or not numeric. Every
                // company other than this one enum member uses the closed query with ehTripulacao
                // false.
                if(Int32.Parse(Session["Empresa"].ToString()) != (int)EmpresasEnum.AVIANCA)
                {
                    var ehTripulacao = false;
                    listHorasVooMensais = objHorasVooMensaisBL.ObterHorasVooMensaisFechado(member, ano, ehTripulacao);
                }
                else
                {
                    // For that company the flag is true and the year picks the source: up to 2017
                    // the plain query, from 2019 the closed one, and for 2018 a mix of both; the
                    // three branches together cover every accepted year.
                    var ehTripulacao = true;
                    if (ano <= 2017)
                        listHorasVooMensais = objHorasVooMensaisBL.ObterHorasVooMensais(member, ano, ehTripulacao);

                    else if(ano >= 2019)
                        listHorasVooMensais = objHorasVooMensaisBL.ObterHorasVooMensaisFechado(member, ano, ehTripulacao);

                    else if (ano == 2018)
                    {
                        // For 2018 the closed rows form the result and only their January and
                        // February are overwritten from the plain query, matched by Tipo; plain
                        // rows whose Tipo has no closed counterpart are not added.
                        listHorasVooMensais = objHorasVooMensaisBL.ObterHorasVooMensaisFechado(member, ano, ehTripulacao);
                        List<HorasVooMensaisDTO> listAux = objHorasVooMensaisBL.ObterHorasVooMensais(member, ano, ehTripulacao);

                        foreach (var item in listHorasVooMensais)
                        {
                            // When several plain rows share a Tipo, the first one wins. Example: a
                            // closed row of Tipo A with Janeiro 5 and a plain row A with Janeiro 3
                            // shows 3; a closed row of Tipo B with no plain match shows 0 for both
                            // months.
                            if (listAux.Where(n => n.Tipo == item.Tipo).FirstOrDefault() != null)
                            {
                                item.Janeiro = listAux.Where(n => n.Tipo == item.Tipo).FirstOrDefault().Janeiro;
                                item.Fevereiro = listAux.Where(n => n.Tipo == item.Tipo).FirstOrDefault().Fevereiro;
                            }
                            else
                            {
                                item.Janeiro = decimal.Zero;
                                item.Fevereiro = decimal.Zero;
                            }                            
                        }
                    }
                }

                    

                

                // An empty list binds an empty grid.
                this.gvHorasVooMensais.DataSource = listHorasVooMensais;
                this.gvHorasVooMensais.DataBind();
            }
            else
                MostrarMensagem(ObterTraducao("RelatorioHorasVooMensais_AnoValido"));
        }

        /// <summary>
        /// Mostra uma mensagem de alerta ao usuário.
        /// </summary>
        /// <param name="mensagem">Mensagem a ser mostrada ao usuário.</param>
        private void MostrarMensagem(string mensagem)
        {
            // Single quotes are escaped for the JavaScript string; the key Mensagem allows a
            // single alert per request.
            StringBuilder strMensagem = new StringBuilder();
            strMensagem.Append("alert('");
            strMensagem.Append(mensagem.Replace("'", "\\'"));
            strMensagem.Append("');");
            ClientScript.RegisterStartupScript(GetType(), "Mensagem", strMensagem.ToString(), true);
        }

        #endregion

    }
}
