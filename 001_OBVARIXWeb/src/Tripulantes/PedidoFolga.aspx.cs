/*
 * Lets the logged-in crew member list, create, edit and delete their own requests. The member is
 * identified by Session["member"], and the requests are shown in gvPedidos. The MultiView switches
 * between three views: the list (vwConsulta), the new-request form (vwDetalheRegistro) and the
 * edit form (vwParticipantes). Reads go through PedidosFolgaBL, while create, update and delete
 * are sent as JSON to the REST API named by the ServidorObvarixApi app setting. After a successful
 * write the grid is reloaded. The sort column, sort direction, loaded table and selected request
 * id are kept in ViewState, so they survive postbacks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using OBVARIX.BL;
using OBVARIX.Common;
using OBVARIX.DTO;
using System.Text;
using OBVARIX.DataLinqLayer;
using OBVARIX.Web.Base;
using RestSharp;

namespace OBVARIX.Web.Tripulantes
{
    public partial class PedidoFolga : OBVARIX.Web.Base.BasePage
    {
        /// <summary>
        /// Used only for reads (the list and one selected request). All writes go through the REST
        /// API instead.
        /// </summary>
        PedidosFolgaBL objPedidoFolgaBL = new PedidosFolgaBL();

        /// <summary>
        /// Armazena os dados da tabela que sera exibida em tela
        /// </summary>
        private DataTable dtPedidos
        {
            get
            {
                // This is null on the first request and right after Pesquisar clears it.
                // CarregarGridPedidos always reassigns it before binding.
                return this.ViewState["dtPedidos"] as DataTable;
            }
            set
            {
                this.ViewState["dtPedidos"] = value;
            }
        }

        /// <summary>
        /// Direção da Ordenação da Grid Pedidos de Folga
        /// </summary>
        private SortDirection GridPedidosSortDirection
        {
            get
            {
                // The default is written back to ViewState, so later reads and the sort toggle see
                // a stored value.
                if (ViewState["GridPedidosSortDirection"] == null)
                    ViewState["GridPedidosSortDirection"] = SortDirection.Ascending;

                return (SortDirection)ViewState["GridPedidosSortDirection"];
            }
            set { ViewState["GridPedidosSortDirection"] = value; }
        }

        /// <summary>
        /// Expressão da ordenação da Grid Pedido de Folga
        /// </summary>
        private string GridPedidosSortExpression
        {
            get
            {
                // Null means no column has been chosen, and CarregarGridPedidos then binds the
                // table's default view unsorted.
                return ViewState["GridPedidosSortExpression"] as string;
            }
            set { ViewState["GridPedidosSortExpression"] = value; }
        }

        /// <summary>
        /// Hover scripts are attached at render time, so they also cover rows from any rebinding
        /// done in this request's events. On mouse-out a row goes back to its alternating colour by
        /// DataItemIndex parity: rows 0, 2, 4 return to #FFFFFF and rows 1, 3, 5 return to #EEEEEE.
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

        //Coloca o icone na grid referente a ordenação
        protected void gvPedidos_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Only the header row gets the arrow. If no column's SortExpression matches the
            // current one, nothing is added.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                int columnIndex = GetSortColumnIndex();
                if (columnIndex != -1)
                {
                    AddSortImage(columnIndex, e.Row);
                }
            }
        }

        protected void gvPedidos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            //Carregar os dados do pedido
            if (e.CommandName == "Select")
            {
                // ObterDadosSelecaoPedido also stores the id in ViewState. btnEditar_Click later
                // reads it from there to know which request is being saved.
                PedidoFolgaDTO pedido = objPedidoFolgaBL.SelectPedido(ObterDadosSelecaoPedido(e));
                txtDataEdit.Text = pedido.DataFormatada;
                txtObservacaoEdit.Text = pedido.Observacao;
                mvwPedidos.SetActiveView(vwParticipantes);
            }

            //Excluir o pedido            
            if (e.CommandName == "Excluir")
            {
                var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
                // The request id goes in the URL and the requester id goes in the JSON body. The
                // record is removed only if the API answers with ErrTexto "OK".
                var request = new RestRequest(string.Format("api/pedidosfolga/{0}/", ObterDadosSelecaoPedido(e)), Method.DELETE);
                request.RequestFormat = RestSharp.DataFormat.Json;
                request.AddBody(new { SeqSolicitante = Convert.ToInt32(Session["member"]), TokenAppObvarix = "<TOKEN_APP_OBVARIX>", Complemento = "" });
                RetornoPedidoFolgaApi resposta = null;

                resposta = client.Execute<RetornoPedidoFolgaApi>(request).Data;

                // Data is null when the API cannot be reached or its body cannot be deserialised
                // into RetornoPedidoFolgaApi. In that case a generic API-error message is shown.
                if (resposta == null)
                {                    
                    MostrarMensagem(ObterTraducao("PedidoFolga_ErroApi"));
                    return;
                }

                // The check ignores case, so "ok" also counts as success. Any other text makes the
                // page show the API's MensagemCliente.
                if (resposta.ErrTexto.ToUpper() != "OK")
                {                    
                    MostrarMensagem(resposta.MensagemCliente);
                    return;
                }

                MostrarMensagem(ObterTraducao("PedidoFolga_OperacaoRealizadaSucesso"));
                // Resets the sort and reloads, so the deleted row disappears.
                Pesquisar();
            }
        }

        /// <summary>
        /// Obtem o SeqPedido do usuário, o armazena na ViewState e o retorna
        /// </summary>
        /// <param name="e"></param>
        private int ObterDadosSelecaoPedido(GridViewCommandEventArgs e)
        {
            // CommandArgument carries the clicked row's index into the current page of rows. For
            // example, "2" reads the SeqPedido data key of the third row. This requires SeqPedido
            // to be listed in the grid's DataKeyNames.
            int index = int.Parse(e.CommandArgument.ToString());
            int seqPedido = int.Parse(gvPedidos.DataKeys[index]["SeqPedido"].ToString());
            ViewState["seqpedidoselecionada"] = seqPedido;
            return seqPedido;
        }

        #region Ordenação da Grid Pedidos

        protected void gvPedidos_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the column that is already sorted flips its direction; clicking a new
            // column always starts Ascending. For example, clicking the same header twice gives
            // ASC and then DESC.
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
            CarregarGridPedidos();
        }

        //Atribui o evento de click há uma mensagem de JS quando o tripulante deseja excluir um pedido
        protected void gvPedidos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button ExcluirButton = e.Row.FindControl("btnExcluirPedido") as Button;
                if (ExcluirButton != null)
                {
                    // The confirm dialog returns false when the user cancels, which stops the
                    // delete postback.
                    ExcluirButton.Attributes["Onclick"] = string.Format("return confirm('{0}')", ObterTraducao("PedidoFolga_ConfirmacaoExclusao"));
                }
            }
        }

        /// <summary>
        /// Carrega os pedidos de folga do usua´rio logado
        /// </summary>
        private void CarregarGridPedidos()
        {
            // Convert.ToInt32 turns a null session value into 0. The Tripulantes master page,
            // however, redirects away before this point when member is missing.
            int member = Convert.ToInt32(Session["member"]);

            List<PedidoFolgaDTO> lstPedidos = objPedidoFolgaBL.SelectPedidosUsuario(member);
            dtPedidos = CollectionHelper.ConvertTo(lstPedidos);

            if (GridPedidosSortExpression != null)
            {
                string strDirecao;

                // Builds a DataView sort string. For example, expression "Observacao" with
                // Descending gives "Observacao DESC".
                if (GridPedidosSortDirection == SortDirection.Ascending)
                    strDirecao = GridPedidosSortExpression + " ASC";
                else
                    strDirecao = GridPedidosSortExpression + " DESC";

                DataView dv = dtPedidos.DefaultView;
                dv.Sort = strDirecao;
                gvPedidos.DataSource = dv;
            }
            else
            {
                gvPedidos.DataSource = dtPedidos.DefaultView;
            }

            gvPedidos.DataBind();
        }

        /// <summary>
        /// Returns the position of the first column whose SortExpression equals the current one, or
        /// -1 when none does.
        /// </summary>
        private int GetSortColumnIndex()
        {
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
        /// The arrow image is appended after the header cell's existing content, such as the sort
        /// link.
        /// </summary>
        private void AddSortImage(int columnIndex, GridViewRow headerRow)
        {
            Image sortImage = new Image();
            if (GridPedidosSortDirection == SortDirection.Ascending)
            {
                sortImage.ImageUrl = "~/Images/triangle_up.png";
                sortImage.ToolTip = ObterTraducao("PedidoFolga_OrdemCrescente");
            }
            else
            {
                sortImage.ImageUrl = "~/Images/triangle_down.png";
                sortImage.ToolTip = ObterTraducao("PedidoFolga_OrdemDecrescente");
            }
            headerRow.Cells[columnIndex].Controls.Add(sortImage);
        }

        #endregion

        #region Propiedades

        private decimal? SeqAeroporto
        {
            // These three ViewState-backed values read back as null until set, and LimparCampos
            // resets them to null.
            get { return ViewState["SeqAeroporto"] != null ? (decimal?)Convert.ToDecimal(ViewState["SeqAeroporto"]) : null; }
            set { ViewState["SeqAeroporto"] = value; }
        }

        private string AeronavePrefixo
        {
            get { return ViewState["AeronavePrefixo"] != null ? ViewState["AeronavePrefixo"].ToString() : null; }
            set { ViewState["AeronavePrefixo"] = value; }
        }

        private DateTime? DataInicio
        {
            get { return ViewState["DataInicio"] != null ? (DateTime?)Convert.ToDateTime(ViewState["DataInicio"]) : null; }
            set { ViewState["DataInicio"] = value; }
        }
        #endregion

        #region Eventos da Página

        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is loaded only on the first request. Postbacks reuse the controls' state,
            // and each handler reloads the grid when it needs to.
            if (!IsPostBack)
            {
                Pesquisar();
                mvwPedidos.SetActiveView(vwConsulta);
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            View viewAtiva = mvwPedidos.GetActiveView();
        }

        protected void btnNovoRegistro_Click(object sender, EventArgs e)
        {
            LimparCampos();
            mvwPedidos.SetActiveView(vwDetalheRegistro);
            txtData.Focus();
        }

        protected void btnVoltarHome_Click(object sender, EventArgs e)
        {
            // Server.Transfer runs the bridge page inside this same request, passing the
            // destination page in its query string.
            Server.Transfer("~/ASP2ASPX/ASPX2ASP.aspx?paginaDestino=hometripulantes.asp");
        }

        protected void btnGravar_Click(object sender, EventArgs e)
        {
            // Page validators run first. The checks below then collect every problem, so all of
            // them are shown together in one alert.
            if (Page.IsValid)
            {
                sig_trippedido pedido = new sig_trippedido();
                List<string> erros = new List<string>();

                if (string.IsNullOrEmpty(txtData.Text.Trim()))
                {
                    erros.Add(ObterTraducao("PedidoFolga_DataObrigatoria"));
                }
                else
                {
                    DateTime dataInicio;
                    // DateTime.TryParse uses the current thread culture, so how a text such as
                    // "05/06/2017" is read depends on that culture.
                    if (DateTime.TryParse(txtData.Text.Trim(), out dataInicio))
                    {
                        pedido.dtpedido = dataInicio;
                    }
                    else
                    {
                        erros.Add(ObterTraducao("PedidoFolga_DataInvalida"));
                    }
                }

                if (string.IsNullOrEmpty(txtObservacao.Text.Trim()))
                {
                    erros.Add(ObterTraducao("PedidoFolga_ObservacaoInvalida"));
                }
                else
                {
                    pedido.observacao = txtObservacao.Text.Trim();
                }

                if (erros.Count != 0)
                {
                    MostrarMensagemErro(erros);
                }
                else
                {
                    // The inputs are cleared before the API call, whatever the call's outcome.
                    txtData.Text = "";
                    txtObservacao.Text = "";
                    pedido.seqtripulante = Convert.ToInt32(Session["member"]);

                    GravarPedidoFolga(pedido);
                }
            }
        }

        protected void btnEditar_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                sig_trippedido pedido = new sig_trippedido();
                List<string> erros = new List<string>();

                if (string.IsNullOrEmpty(txtDataEdit.Text.Trim()))
                {
                    erros.Add(ObterTraducao("PedidoFolga_DataObrigatoria"));
                }
                else
                {
                    DateTime dataInicio;
                    if (DateTime.TryParse(txtDataEdit.Text.Trim(), out dataInicio))
                    {
                        pedido.dtpedido = dataInicio;
                    }
                    else
                    {
                        erros.Add(ObterTraducao("PedidoFolga_DataInvalida"));
                    }
                }

                if (string.IsNullOrEmpty(txtObservacaoEdit.Text.Trim()))
                {
                    erros.Add(ObterTraducao("PedidoFolga_ObservacaoInvalida"));
                }
                else
                {
                    pedido.observacao = txtObservacaoEdit.Text.Trim();;
                }

                if (erros.Count != 0)
                {
                    MostrarMensagemErro(erros);
                }
                else
                {
                    pedido.seqtripulante = Convert.ToInt32(Session["member"]);
                    // The edit view is reached only through the grid's Select command, and that
                    // command writes this ViewState value.
                    pedido.seqpedido = int.Parse(ViewState["seqpedidoselecionada"].ToString());

                    GravarPedidoFolga(pedido);
                }
            }
        }

        /// <summary>
        /// New and edited requests both go here and are sent as PUT to api/pedidosfolga/{seqpedido}/,
        /// where a new request has seqpedido 0.
        /// </summary>
        private void GravarPedidoFolga(sig_trippedido pedido)
        {
            var client = new RestClient(ConfigurationManager.AppSettings["ServidorObvarixApi"]);
            var request = new RestRequest(string.Format("api/pedidosfolga/{0}/", pedido.seqpedido), Method.PUT);
            request.RequestFormat = RestSharp.DataFormat.Json;
            // The date is sent as a dd/MM/yyyy string rather than as a JSON date.
            request.AddBody(new { SeqTripulante = pedido.seqtripulante, DtPedido = pedido.dtpedido.ToString("dd/MM/yyyy"), Observacao = pedido.observacao, TokenAppObvarix = "<TOKEN_APP_OBVARIX>", Complemento = "" });
            RetornoPedidoFolgaApi resposta = null;

            resposta = client.Execute<RetornoPedidoFolgaApi>(request).Data;

            if (resposta == null)
            {
                MostrarMensagem(ObterTraducao("PedidoFolga_ErroApi"));
                return;
            }

            // A response containing "[ERR001]" redirects to the site's default page before the OK
            // check runs. Response.Redirect ends the request, so the rest of the method does not
            // run.
            if (resposta.ErrTexto.ToUpper().Contains("[ERR001]"))
            {
                Response.Redirect("~/default.aspx");
                return;
            }

            if (resposta.ErrTexto.ToUpper() != "OK")
            {
                MostrarMensagem(resposta.MensagemCliente);
                return;
            }
            // For a newly created request this stores the pedido's seqpedido as it was sent, not
            // an id returned by the API.
            ViewState["seqpedidoselecionada"] = pedido.seqpedido;
            // The grid is reloaded with the current sort kept, then the list view is shown and the
            // success alert is registered.
            CarregarGridPedidos();
            mvwPedidos.SetActiveView(vwConsulta);
            MostrarMensagem(ObterTraducao("PedidoFolga_OperacaoRealizadaSucesso"));
        }

        protected void btnVoltar_Click(object sender, EventArgs e)
        {
            LimparCampos();
            // Unlike the other back buttons, this one calls Pesquisar, so the sort resets to its
            // default.
            Pesquisar();
            mvwPedidos.SetActiveView(vwConsulta);
        }

        protected void btnVoltarListaParticipantes_Click(object sender, EventArgs e)
        {
            // The grid is reloaded so any changes show up, but the edit view stays active.
            CarregarGridPedidos();
            mvwPedidos.SetActiveView(vwParticipantes);
        }

        protected void btnVoltarListaPedidos_Click(object sender, EventArgs e)
        {
            CarregarGridPedidos();
            mvwPedidos.SetActiveView(vwConsulta);
        }

        #endregion

        #region Metodos

        private void Pesquisar()
        {
            // The sort state and cached table are cleared, so the list comes back in the order the
            // BL returns it.
            GridPedidosSortExpression = null;
            GridPedidosSortDirection = SortDirection.Ascending;
            dtPedidos = null;
            CarregarGridPedidos();

        }

        private void LimparCampos()
        {
            // Makes the date box editable by swapping the class ConteudoFixo for ConteudoEditavel.
            // If that class is absent, the CssClass is left as it is.
            txtData.CssClass = txtData.CssClass.Replace("ConteudoFixo", "ConteudoEditavel");
            txtData.ReadOnly = false;

            // Only text boxes inside the new-request panel are cleared; the edit form's boxes keep
            // their text.
            LimparCaixasDeTexto(pnlPermanenciaAeronave);
            
            SeqAeroporto = null;            
            AeronavePrefixo = null;
            DataInicio = null;
        }

        private void LimparCaixasDeTexto(Control controle)
        {
            foreach (Control campo in controle.Controls)
            {
                // Recurses only into controls that are not TextBoxes and that have children, so
                // text boxes nested at any depth are reached.
                if (campo is TextBox)
                    ((TextBox)campo).Text = string.Empty;
                else if (campo.HasControls())
                    LimparCaixasDeTexto(campo);
            }
        }

        /// <summary>
        /// Shows the text as a browser alert once the page loads. All calls share the key
        /// "Mensagem", and ASP.NET ignores a second registration with the same type and key in the
        /// same request, so only the first message is shown.
        /// </summary>
        private void MostrarMensagem(string mensagem)
        {
            // Iniciando classe para exibir mensagem de erro
            StringBuilder sbMensagem = new StringBuilder();

            sbMensagem.Append("alert('");
            // Single quotes are escaped so the text stays inside the JavaScript string literal;
            // for example "it's" becomes it\'s.
            sbMensagem.Append(mensagem.Replace("'", "\\'"));
            sbMensagem.Append("');");

            // Renderiza a mensagem
            ClientScript.RegisterStartupScript(this.GetType(), "Mensagem", sbMensagem.ToString(), true);
        }

        private void MostrarMensagemErro(List<string> erros)
        {
            // Iniciando classe para exibir mensagem de erro
            StringBuilder sbMensagem = new StringBuilder();

            sbMensagem.Append("alert('");

            // Messages are joined with the JavaScript \n escape, so two errors A and B become
            // alert('A\nB') and display on two lines. The separate key "ErroUpdate" lets this
            // alert appear alongside a "Mensagem" alert.
            for (int i = 0; i < erros.Count; i++)
            {
                if (i > 0)
                    sbMensagem.Append("\\n");

                sbMensagem.Append(erros[i].Replace("'", "\\'"));
            }
            sbMensagem.Append("');");

            // Renderiza a mensagem
            ClientScript.RegisterStartupScript(this.GetType(), "ErroUpdate", sbMensagem.ToString(), true);
        }
        #endregion

        #region Classes

        /// <summary>
        /// The response body of the PUT and DELETE calls. ErrTexto "OK" (any case) means success;
        /// otherwise MensagemCliente holds the text shown to the user.
        /// </summary>
        public class RetornoPedidoFolgaApi
        {
            public string PedidosFolgaRetorno { get; set; }
            public string MensagemCliente { get; set; }
            public string ErrTexto { get; set; }
        }
        #endregion
    }
}
