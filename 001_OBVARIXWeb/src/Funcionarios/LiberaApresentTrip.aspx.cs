/*
 * Lets a user release this browser for the crew presentation page at one airport, by storing the
 * chosen CodIata value in a "LiberaApresentTrip" cookie. Page_Load reads the cookie on the first
 * request. The release and block buttons write or expire it, and every path ends in
 * AlterarStatusPagina, which switches the labels, the block button and the link together.
 */
using OBVARIX.BL;
using OBVARIX.DTO;
using OBVARIX.Web.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBVARIX.Web.Funcionarios
{
    public partial class LiberaApresentTrip : BasePage
    {
        #region VARIÁVEIS

        private LiberaApresentTripBL objLiberaApresentTripBL = new LiberaApresentTripBL();

        #endregion

        #region EVENTOS DE PÁGINA

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CarregarDdlAeroporto();

                HttpCookie cookieLiberaApresentTrip = Request.Cookies["LiberaApresentTrip"];

                // A missing or empty cookie means blocked. A cookie written by
                // btnLiberarPagina_Click lasts ten years, so the release survives new sessions in
                // this browser.
                if (cookieLiberaApresentTrip != null && !string.IsNullOrEmpty(cookieLiberaApresentTrip.Value))
                {
                    string codIata = cookieLiberaApresentTrip.Value;

                    AlterarStatusPagina(true, codIata);

                    // A stored code that is no longer in the airport list still shows in the
                    // status text, but the dropdown then stays on its blank first entry.
                    if (ddlAeroporto.Items.FindByValue(codIata) != null)
                        ddlAeroporto.SelectedValue = codIata;
                }
                else
                    AlterarStatusPagina(false, null);
            }
        }

        #endregion

        #region EVENTOS DE CONTROLES

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=home.asp");
        }

        protected void btnLiberarPagina_Click(object sender, EventArgs e)
        {
            string codIata = ddlAeroporto.SelectedValue;

            if (string.IsNullOrEmpty(codIata))
            {
                MostrarMensagem("Selecione um aeroporto, por favor!");
                return;
            }

            HttpCookie cookieLiberaApresentTrip = new HttpCookie("LiberaApresentTrip", codIata);
            cookieLiberaApresentTrip.Expires = DateTime.Now.AddYears(10);
            Response.Cookies.Add(cookieLiberaApresentTrip);

            AlterarStatusPagina(true, codIata);
        }

        protected void btnBloquearPagina_Click(object sender, EventArgs e)
        {
            HttpCookie cookieLiberaApresentTrip = new HttpCookie("LiberaApresentTrip", null);
            // Sending the cookie again with an expiry in the past makes the browser delete it.
            cookieLiberaApresentTrip.Expires = DateTime.Now.AddDays(-1);
            Response.Cookies.Add(cookieLiberaApresentTrip);

            AlterarStatusPagina(false, null);
        }

        #endregion

        private void AlterarStatusPagina(bool blnPaginaLiberada, string codIata)
        {
            if (blnPaginaLiberada)
                lblSituacao.Text = string.Format("A página de apresentação de tripulantes está liberada, nesse computador, para o aeroporto " +
                                                 "<span style='font-weight:bold; font-size: 1.2em;'>{0}</span>.", HttpUtility.HtmlEncode(codIata));
            else
                lblSituacao.Text = "A página de apresentação de tripulantes está bloqueada, nesse computador.";

            lblMensagemPaginaBloqueada.Visible = !blnPaginaLiberada;
            lblMensagemPaginaLiberada.Visible = blnPaginaLiberada;

            btnBloquearPagina.Enabled = blnPaginaLiberada;
            lnkApresentacaoTrip.Visible = blnPaginaLiberada;
        }

        private void CarregarDdlAeroporto()
        {
            List<AeroportoDTO> ddlAeroportoDataSource = objLiberaApresentTripBL.SelectAeroportoDtoAll();

            ddlAeroporto.DataTextField = "CodIataNomeAeroporto";
            ddlAeroporto.DataValueField = "CodIata";
            ddlAeroporto.DataSource = ddlAeroportoDataSource;
            ddlAeroporto.DataBind();

            // The blank first entry gives SelectedValue "" until an airport is picked, which
            // btnLiberarPagina_Click rejects.
            ddlAeroporto.Items.Insert(0, string.Empty);
        }

        private void MostrarMensagem(string mensagem)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("alert('");
            // Escapes single quotes so a quote in the message does not end the JavaScript string
            // literal early.
            sb.Append(mensagem.Replace("'", "\\'"));
            sb.Append("');");

            ClientScript.RegisterStartupScript(GetType(), "Mensagem", sb.ToString(), true);
        }
    }
}
