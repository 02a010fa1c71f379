/*
 * Fills the crew home page with messages. On first load it posts the session member to the
 * api/hometripulantes/ endpoint and binds each returned title and text pair to a repeater. A
 * missing reply, an [ERR001] code and any other ErrTexto than OK are handled in that order: by a
 * generic alert, by a redirect to the default page and by the server's client message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OBVARIX.BL;
using OBVARIX.Web.Base;
using System.Text;
using RestSharp;
using Newtonsoft.Json;

namespace OBVARIX.Web.Tripulantes
{
    #region DTOs usados neste módulo (não há expediente para consumir operador na API)...

    public class HomeTripulanteRetorno
    {
        /// <summary>
        /// Starts with an empty list so a new reply object never has a null Mensagens.
        /// </summary>
        public HomeTripulanteRetorno()
        {
            this.Mensagens = new List<HomeMensagem>();
        }
        public List<HomeMensagem> Mensagens { get; set; }

        public string MensagemCliente { get; set; }
        public string ErrTexto { get; set; }
    }

    public class HomeMensagem
    {
        public string Titulo { get; set; }
        public string Mensagem { get; set; }
    }

    #endregion DTOs usados neste módulo (não há expediente para consumir operador na API)...

    public class Home : BasePage
    {
        protected Repeater rptHome;

        #region Page_Load...

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.CarregarGridHome();
            }
        }

        #endregion

        #region Métodos...

        /// <summary>
        /// Carrega as informações do grid da página de home.
        /// </summary>
        private void CarregarGridHome()
        {
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);

            var request = new RestRequest("api/hometripulantes/", Method.POST);
            request.RequestFormat = DataFormat.Json;
            // The member id is sent under both seqTripulante and SeqTripulante with the same
            // session value, which Convert.ToInt32 turns into 0 when absent.
            request.AddBody(new { seqTripulante = Convert.ToInt32(Session["member"]), tokenWeb = "YOUR_API_TOKEN", SeqTripulante = Convert.ToInt32(Session["member"]) });

            HomeTripulanteRetorno apiRetorno = null;
            // Data is null on a failed call or on a reply that cannot be read as
            // HomeTripulanteRetorno.
            apiRetorno = client.Execute<HomeTripulanteRetorno>(request).Data;

            if (apiRetorno == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                        "Se o erro persistir entre em contato com o seu suporte técnico.");

                return;
            }

            // Checked before the OK test, so this code leads to a redirect rather than an alert.
            if (apiRetorno.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            if (apiRetorno.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(apiRetorno.MensagemCliente);
                return;
            }

            // Each HomeMensagem becomes one repeater item; an empty list renders no items.
            this.rptHome.DataSource = apiRetorno.Mensagens;
            this.rptHome.DataBind();
        }

        /// <summary>
        /// Single quotes are escaped so the text stays inside the JavaScript string; the fixed key
        /// Mensagem lets only one alert register per request.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder strMensagem = new StringBuilder();

            strMensagem.Append("alert('");
            strMensagem.Append(mensagem.Replace("'", "\\'"));
            strMensagem.Append("');");

            ClientScript.RegisterStartupScript(GetType(), "Mensagem", strMensagem.ToString(), true);
        }

        #endregion Métodos...
    }
}
