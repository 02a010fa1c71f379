/*
 * Shows a grid of NOTAMs fetched from a REST API for the ICAO code typed in txtCodigoIcao, and
 * lets row commands make one available or hide it, reloading the grid afterwards. Every API call
 * reads its base address from the ServidorObvarixApi app setting and treats the reply the same
 * way. A null reply shows a generic alert. An ErrTexto containing [ERR001] redirects to the home
 * page. Any ErrTexto other than OK shows MensagemCliente. The chosen sort column and direction
 * live in ViewState: CarregarGridNotam sorts the returned list with them, and the header row reads
 * them to draw an arrow. A second view holds a date and observation form whose data is sent to the
 * pedidosfolga endpoint.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using OBVARIX.BL;
using OBVARIX.DataLinqLayer;
using OBVARIX.DTO;
using Ionic.Zip;
using System.Collections.Generic;
using AjaxControlToolkit;
using RestSharp;
using Newtonsoft.Json;
using ClosedXML.Excel;


namespace OBVARIX.Web.Funcionarios
{
    public partial class Notam : OBVARIX.Web.Base.BasePage
    {
        PedidosFolgaBL objPedidoFolgaBL = new PedidosFolgaBL();
        private int? numeroVooPesquisa;
        private DateTime? dataOperacaoPesquisa;
        private DateTime? dataEnvioInicioPesquisa;
        private DateTime? dataEnvioFimPesquisa;
        /// <summary>
        /// Held in ViewState so it survives postbacks; Pesquisar sets it back to null when a fresh
        /// search starts.
        /// </summary>
        private DataTable dtPedidos
        {
            get
            {
                return ViewState["dtPedidos"] as DataTable;
            }
            set
            {
                ViewState["dtPedidos"] = value;
            }
        }
        /// <summary>
        /// On first read this writes Ascending into ViewState, so the cast below never meets a null
        /// and a new sort starts ascending.
        /// </summary>
        private SortDirection GridPedidosSortDirection
        {
            get
            {
                if (ViewState["GridPedidosSortDirection"] == null)
                {
                    ViewState["GridPedidosSortDirection"] = SortDirection.Ascending;
                }
                return (SortDirection)ViewState["GridPedidosSortDirection"];
            }
            set { ViewState["GridPedidosSortDirection"] = value; }
        }
        /// <summary>
        /// Null means no column has been clicked yet; CarregarGridNotam then binds the list in the
        /// order the API returned it.
        /// </summary>
        private string GridPedidosSortExpression
        {
            get
            {
                return ViewState["GridPedidosSortExpression"] as string;
            }
            set { ViewState["GridPedidosSortExpression"] = value; }
        }

        #region Overrides
        /// <summary>
        /// The attributes are added at render time, so they reach every data row after all events
        /// and rebinds of the request. mouseout restores the row's alternating colour by
        /// DataItemIndex parity: index 0 goes back to #FFFFFF, index 1 to #EEEEEE, and so on.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            foreach (GridViewRow row in gvPedidos.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    row.Attributes["onmouseover"] = "this.style.cursor='hand';this.style.background='#CCCC00';";
                    if (row.DataItemIndex % 2 == 0)
                    {
                        row.Attributes["onmouseout"] = "this.style.background='#FFFFFF';";
                    }
                    else
                    {
                        row.Attributes["onmouseout"] = "this.style.background='#EEEEEE';";
                    }
                }
            }
            base.Render(writer);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// The header is recreated on each bind, so the arrow has to be added here every time
        /// rather than once.
        /// </summary>
        protected void gvPedidos_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // numero da coluna em decrescente ou ascendente
                int sortColumnIndex = GetSortColumnIndex();
                if (sortColumnIndex != -1)
                {
                    //adiciona icone (seta) de ordenacao do grid na coluna 
                    AddSortImage(sortColumnIndex, e.Row);
                }
            }
        }

        /// <summary>
        /// Both commands build their route from the command name, so "Disponibilizar" calls
        /// api/notam/disponibilizar/ with PUT and "Ocultar" calls api/notam/ocultar/ with PATCH.
        /// usuario comes from Session["member"] through Convert.ToInt32, and seqNotam is the
        /// clicked row's key.
        /// </summary>
        protected void gvPedidos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Disponibilizar")
            {
                var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
                var req = new RestRequest("api/notam/" + e.CommandName.Trim().ToLower() + "/", Method.PUT);
                req.RequestFormat = DataFormat.Json;
                req.AddBody(new
                {
                    usuario = Convert.ToInt32(Session["member"]),
                    chaveApi = "<API_KEY>",
                    seqNotam = ObterDadosSelecaoNotam(e)
                });
                // A null Data means the reply could not be obtained or deserialized into
                // NotamRetorno, and it is reported as the API being unreachable.
                var retornoAPI = client.Execute<NotamRetorno>(req).Data;
                if (retornoAPI == null)
                {
                    MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                                "Se o erro persistir entre em contato com o seu suporte técnico.");
                    return;
                }
                // The [ERR001] test runs before the OK test, so that code sends the user to the
                // home page instead of showing an alert.
                if (retornoAPI.ErrTexto.ToUpper().Contains("[ERR001]"))
                {
                    Response.Redirect("~/default.aspx");
                    return;
                }
                if (retornoAPI.ErrTexto.ToUpper() != "OK")
                {
                    MostrarMensagem(retornoAPI.MensagemCliente);
                    return;
                }
                // Reloading with the current ICAO text and sort settings shows the row in its new
                // state.
                CarregarGridNotam();
                
            }
            if (e.CommandName == "Ocultar")
            {
                var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
                var req = new RestRequest("api/notam/" + e.CommandName.Trim().ToLower() + "/", Method.PATCH);
                req.RequestFormat = DataFormat.Json;
                req.AddBody(new
                {
                    usuario = Convert.ToInt32(Session["member"]),
                    chaveApi = "<API_KEY>",
                    seqNotam = ObterDadosSelecaoNotam(e)
                });
                var retornoAPI = client.Execute<NotamRetorno>(req).Data;
                if (retornoAPI == null)
                {
                    MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                                "Se o erro persistir entre em contato com o seu suporte técnico.");
                    return;
                }
                if (retornoAPI.ErrTexto.ToUpper().Contains("[ERR001]"))
                {
                    Response.Redirect("~/default.aspx");
                    return;
                }
                if (retornoAPI.ErrTexto.ToUpper() != "OK")
                {
                    MostrarMensagem(retornoAPI.MensagemCliente);
                    return;
                }
                CarregarGridNotam();

            }
        }

        /// <summary>
        /// CommandArgument holds the row index within the current grid page, so DataKeys must be
        /// configured with SeqNotam for the lookup to work. The key is also kept in
        /// ViewState["seqnotam"] for later postbacks.
        /// </summary>
        private int ObterDadosSelecaoNotam(GridViewCommandEventArgs e)
        {            
            int rowIndex = int.Parse(e.CommandArgument.ToString());
            int seqNotam = Int32.Parse(gvPedidos.DataKeys[rowIndex].Values["SeqNotam"].ToString());
            ViewState["seqnotam"] = seqNotam;
            return seqNotam;
        }

        /// <summary>
        /// Clicking the same column again flips the direction, and a different column always starts
        /// ascending. For example, clicking a column sorts ascending, clicking it again sorts
        /// descending, and then clicking another column sorts ascending again.
        /// </summary>
        protected void gvPedidos_Sorting(object sender, GridViewSortEventArgs e)
        {
            if (e.SortExpression == GridPedidosSortExpression)
            {
                if (GridPedidosSortDirection == SortDirection.Ascending)
                {
                    GridPedidosSortDirection = SortDirection.Descending;
                }
                else
                {
                    GridPedidosSortDirection = SortDirection.Ascending;
                }
            }
            else
            {
                GridPedidosSortDirection = SortDirection.Ascending;
            }
            GridPedidosSortExpression = e.SortExpression;
            // recarrega
            CarregarGridNotam();
        }

        /// <summary>
        /// The confirm's return value decides whether the button posts back, so answering Cancel
        /// stops the request in the browser.
        /// </summary>
        protected void gvPedidos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Confirmação de exclusão de pedido de folga
                Button btnExcluirPedido = e.Row.FindControl("btnExcluirPedido") as Button;
                if (btnExcluirPedido != null)
                {
                    btnExcluirPedido.Attributes["Onclick"] = "return confirm('Deseja excluir esse pedido de folga?')";
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Sends a POST to api/notam/ with the user and the ICAO text. On success, the Notams list
        /// is sorted in place by CollectionOrder with the stored expression and an ascending flag,
        /// and then bound.
        /// </summary>
        private void CarregarGridNotam()
        {
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var req = new RestRequest("api/notam/",Method.POST);
            req.RequestFormat = DataFormat.Json;
            req.AddBody(new
            {
                usuario = Convert.ToInt32(Session["member"]),
                chaveApi = "<API_KEY>",
                icao = txtCodigoIcao.Text
            });
            var retornoAPI = client.Execute<NotamRetorno>(req).Data;
            if (retornoAPI == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                            "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }
            if (retornoAPI.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            if (retornoAPI.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(retornoAPI.MensagemCliente);
                return;
            }

            //Pegar os dados e atribuir na grid, na ordem da coluna clicada (gvPedidos_Sorting)
            if (GridPedidosSortExpression != null)
                retornoAPI.Notams.Sort(new OBVARIX.Common.CollectionOrder<NotamDTO>(GridPedidosSortExpression, GridPedidosSortDirection == SortDirection.Ascending));
            gvPedidos.DataSource= retornoAPI.Notams;
            gvPedidos.DataBind();

            

        }

        /// <summary>
        /// Returns the position of the first column whose SortExpression equals the stored one, or
        /// -1 when none matches, which also happens before any sort.
        /// </summary>
        private int GetSortColumnIndex()
        {
            // Iterate through the Columns collection to determine the index
            // of the column being sorted.
            foreach (DataControlField field in gvPedidos.Columns)
            {
                if (field.SortExpression == GridPedidosSortExpression)
                {
                    return gvPedidos.Columns.IndexOf(field);
                }
            }
            return -1;
        }

        /// <summary>
        /// The image is appended after the header cell's existing controls, so it appears after the
        /// column's sort link.
        /// </summary>
        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            // Add sort direction image to the appropriate column heading
            Image sortImage = new Image();

            if (GridPedidosSortDirection == SortDirection.Ascending)
            {
                sortImage.ImageUrl = "~/Images/triangle_up.png";
                sortImage.ToolTip = "Ordem Crescente";
            }
            else
            {
                sortImage.ImageUrl = "~/Images/triangle_down.png";
                sortImage.ToolTip = "Ordem Decrescente";
            }
            headerRow.Cells[columnIndex].Controls.Add(sortImage);
        }


        /// <summary>
        /// Backed by ViewState. An absent entry reads as null and otherwise converts to decimal.
        /// LimparCampos sets it back to null.
        /// </summary>
        private decimal? SeqAeroporto
        {
            get
            {
                if (ViewState["SeqAeroporto"] == null)
                {
                    return null;
                }
                else
                {
                    return Convert.ToDecimal(ViewState["SeqAeroporto"]);
                }
            }
            set
            {
                this.ViewState["SeqAeroporto"] = value;
            }
        }

        /// <summary>
        /// ViewState-backed like SeqAeroporto; returns the stored value as a string, or null when
        /// absent.
        /// </summary>
        private string AeronavePrefixo
        {
            get
            {
                if (ViewState["AeronavePrefixo"] == null)
                {
                    return null;
                }
                else
                {
                    return ViewState["AeronavePrefixo"].ToString();
                }
            }
            set
            {
                this.ViewState["AeronavePrefixo"] = value;
            }
        }

        /// <summary>
        /// ViewState-backed; converts the stored value with Convert.ToDateTime, or returns null
        /// when absent.
        /// </summary>
        private DateTime? DataInicio
        {
            get
            {
                if (ViewState["DataInicio"] == null)
                {
                    return null;
                }
                else
                {
                    return Convert.ToDateTime(ViewState["DataInicio"]);
                }
            }
            set
            {
                this.ViewState["DataInicio"] = value;
            }
        } 
        #endregion

        #region Eventos
       
        /// <summary>
        /// Runs only on the first request. It resets sorting, loads the grid with the still-empty
        /// ICAO box and opens the list view. Postbacks keep their view and grid state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                Pesquisar();
                mvwPedidos.SetActiveView(vwConsulta);
            }
        }
       
        protected void Page_PreRender(object sender, EventArgs e) 
        {
            View viewAtiva = mvwPedidos.GetActiveView();
        }

        /// <summary>
        /// Sends a PUT to api/amosdiariobordo/0/ with only the user. On success it reloads the
        /// NOTAM grid, returns to the list view and shows the API's message.
        /// </summary>
        protected void btnNovoRegistro_Click(object sender, EventArgs e)
        {
            //Inclui novo amos

            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var req = new RestRequest("api/amosdiariobordo/0/", Method.PUT);
            req.RequestFormat = DataFormat.Json;
            req.AddBody(new
            {
                usuario = Convert.ToInt32(Session["member"]),
                chaveApi = "<API_KEY>"
            });
            var retornoAPI = client.Execute<AmosDiarioBordoInclusao>(req).Data;
            if (retornoAPI == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                            "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }
            if (retornoAPI.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            if (retornoAPI.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(retornoAPI.MensagemCliente);
                return;
            }
            CarregarGridNotam();
            mvwPedidos.SetActiveView(vwConsulta);
            MostrarMensagem(retornoAPI.MensagemCliente);
        }

        /// <summary>
        /// Server.Transfer runs the bridge page in the same request and passes the target page in
        /// the query string.
        /// </summary>
        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }
         
        /// <summary>
        /// Both fields are checked before anything is sent, so the user sees every problem in one
        /// alert. The date is parsed with DateTime.TryParse, which follows the current culture. The
        /// boxes are cleared and the data sent only when no error was collected.
        /// </summary>
        protected void btnGravar_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                OBVARIX.DataLinqLayer.sig_trippedido objPedido = new DataLinqLayer.sig_trippedido();
                List<string> errosUsuario = new List<string>();

                if (string.IsNullOrEmpty(txtData.Text.Trim()))
                {
                    errosUsuario.Add("Preencha o campo Data, por favor.");
                }
                else
                {
                    DateTime dtpedido;
                    if (DateTime.TryParse(txtData.Text.Trim(), out dtpedido))
                    {
                        objPedido.dtpedido = dtpedido;
                    }
                    else
                    {
                        errosUsuario.Add("O campo Data só pode ser preenchido com datas válidas no formato (dd/mm/aaaa).");
                    }
                }

                if (string.IsNullOrEmpty(txtObservacao.Text.Trim()))
                {
                    errosUsuario.Add("Preencha o campo Observação, por favor.");
                }
                else
                {
                    objPedido.observacao = txtObservacao.Text.Trim();
                }

                if (errosUsuario.Count > 0)
                {
                    // Existem erros 
                    MostrarMensagemErro(errosUsuario);
                }
                else
                {
                    txtData.Text = "";
                    txtObservacao.Text = "";
                    objPedido.seqtripulante = Convert.ToInt32(Session["member"]);
                    GravarPedidoFolga(objPedido);
                }
            }
        }

        protected void btnEditar_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {}
        }
      
        /// <summary>
        /// The date is sent as text in day/month/year order with two-digit day and month and a
        /// four-digit year. The same reply handling as the other calls decides between alert,
        /// redirect and success. On success the grid is reloaded and the list view is shown.
        /// </summary>
        private void GravarPedidoFolga(DataLinqLayer.sig_trippedido pedido)
        {
            var cliente = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var req = new RestRequest("api/pedidosfolga/0/", Method.PUT);
            req.RequestFormat = DataFormat.Json;
            req.AddBody(new
            {
                seqtripulante = pedido.seqtripulante,
                dtpedido = pedido.dtpedido.ToString("dd/MM/yyyy"),
                observacao = pedido.observacao,
                chaveApi = "<API_KEY>",
                rsp = ""
            });

            var retornoAPI = cliente.Execute<RetornoPedidoFolgaApi>(req).Data;
            if (retornoAPI == null)
            {
                MostrarMensagem("Erro ao acessar o OBVARIX API. Por favor tente novamente em breve." +
                            "Se o erro persistir entre em contato com o seu suporte técnico.");
                return;
            }
            if (retornoAPI.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }
            if (retornoAPI.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(retornoAPI.MensagemCliente);
                return;
            }
            //Atualiza a lista do grid com as informações atualizadas
            this.ViewState["seqamosselecionado"] = pedido.seqpedido;
            CarregarGridNotam();
            mvwPedidos.SetActiveView(vwConsulta);
            MostrarMensagem("Operação realizada com sucesso.");
        }

        #endregion


        #region VOLTAR

        /// <summary>
        /// Clears the form and the ViewState fields, then runs a fresh search with default sorting
        /// before showing the list.
        /// </summary>
        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            LimparCampos();
            Pesquisar();
            mvwPedidos.SetActiveView(vwConsulta);
        }

        /// <summary>
        /// Reloads the grid before switching to vwParticipantes.
        /// </summary>
        protected void btnVoltarListaParticipantes_Click(object sender, EventArgs e)
        {
            CarregarGridNotam();
            mvwPedidos.SetActiveView(vwParticipantes);
        }

        #endregion


        #region Metodos

        /// <summary>
        /// Dropping the sort expression and direction makes the next load bind in API order, and
        /// the header arrow disappears because no column matches.
        /// </summary>
        private void Pesquisar()
        {
            GridPedidosSortExpression = null;
            GridPedidosSortDirection = SortDirection.Ascending;

            dtPedidos = null;

            CarregarGridNotam();
        }

        /// <summary>
        /// Swapping the CSS class and clearing ReadOnly makes the date box editable again. Text
        /// boxes inside the panel are emptied, and the three ViewState-backed fields are reset.
        /// </summary>
        private void LimparCampos()
        {
            txtData.CssClass = txtData.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            txtData.ReadOnly = false;

            // limpa os campos da permanencia
            LimparCaixasDeTexto(pnlPermanenciaAeronave);


            SeqAeroporto = null;
            AeronavePrefixo = null;
            DataInicio = null;
        }

        /// <summary>
        /// Recursion descends only into controls that are not text boxes and have children, so text
        /// boxes at any depth under the panel are emptied.
        /// </summary>
        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control ctl in controle.Controls)
            {
                if (ctl is TextBox)
                {
                    ((TextBox)ctl).Text = string.Empty;
                }
                else if (ctl.HasControls())
                {
                    LimparCaixasDeTexto(ctl);
                }
            }
        }

        /// <summary>
        /// Single quotes are escaped so the message stays inside the quoted JavaScript string of
        /// the alert. RegisterStartupScript ignores a second script with the same type and key, so
        /// only the first message of a request is shown.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("alert('");
            sb.Append(mensagem.Replace("'", "\\'"));
            sb.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sb.ToString(), true);

        }

        /// <summary>
        /// Messages are joined with a JavaScript \n escape, which gives one line per error in the
        /// alert. The separate key ErroUpdate lets it be registered together with a MostrarMensagem
        /// script.
        /// </summary>
        private void MostrarMensagemErro(List<string> erros)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("alert('");
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                    sb.Append("\\n");
                sb.Append(erros[i].Replace("'", "\\'"));
            }
            sb.Append("');");
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sb.ToString(), true);
        }


        #endregion

        /// <summary>
        /// Reloads the grid with the current ICAO text and sort settings, then returns to the list
        /// view.
        /// </summary>
        protected void btnVoltarAmosLista_Click1(object sender, EventArgs e)
        {
            CarregarGridNotam();
            mvwPedidos.SetActiveView(vwConsulta);
        }

        /// <summary>
        /// Re-queries the API with the ICAO code currently in the box.
        /// </summary>
        protected void btnAtualizarLista_Click(object sender, EventArgs e)
        {
            CarregarGridNotam();
        }


        /// <summary>
        /// Shape of the pedidosfolga reply; ErrTexto equal to OK, ignoring case, marks success.
        /// </summary>
        public class RetornoPedidoFolgaApi
        {
            public string PedidosFolgaRetorno { get; set; }
            public string MensagemCliente { get; set; }
            public string ErrTexto { get; set; }
        }

        /// <summary>
        /// Shape of the amosdiariobordo reply, read for ErrTexto and MensagemCliente the same way
        /// as the other replies.
        /// </summary>
        public class AmosDiarioBordoInclusao
        {
            public string ErrTexto { get; internal set; }
            public string MensagemCliente { get; internal set; }
        }

        public class AmosDiarioBordoConsulta
        {
        }
    }
}
