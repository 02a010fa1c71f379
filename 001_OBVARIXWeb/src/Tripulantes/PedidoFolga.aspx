<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="PedidoFolga.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.PedidoFolga" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="<%$ Resources:Resources, PedidoFolga_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <asp:MultiView ID="mvwPedidos" runat="server" ActiveViewIndex="0">
        <asp:View ID="vwConsulta" runat="server">
            <asp:GridView ID="gvPedidos" runat="server" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="SeqPedido" CssClass="Listagem"
                EmptyDataText="<%$ Resources:Resources, PedidoFolga_ListaVazia %>"
                OnRowCreated="gvPedidos_RowCreated" OnRowCommand="gvPedidos_RowCommand" OnSorting="gvPedidos_Sorting" OnRowDataBound="gvPedidos_RowDataBound">
                <AlternatingRowStyle BackColor="#EEEEEE" />
                <Columns>
                    <asp:ButtonField CommandName="Select" DataTextField="DataFormatada" SortExpression="DataPedido" HeaderText="<%$ Resources:Resources, PedidoFolga_ListaData %>" />
                    <asp:BoundField DataField="Observacao" SortExpression="Observacao" HeaderText="<%$ Resources:Resources, PedidoFolga_ListaObservacao %>" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:Button ID="btnExcluirPedido" runat="server" CommandName="Excluir" CommandArgument="<%# Container.DataItemIndex %>" CausesValidation="false"
                                Text="Excluir" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div class="Botoes">
                <asp:Button ID="btnNovoRegistro" runat="server" Text="<%$ Resources:Resources, PedidoFolga_NovoRegistro %>" OnClick="btnNovoRegistro_Click" CausesValidation="false" />
                <asp:Button ID="btnVoltarHome" runat="server" Text="<%$ Resources:Resources, PedidoFolga_Voltar %>" OnClick="btnVoltarHome_Click" CausesValidation="false" />
            </div>
        </asp:View>
        <asp:View ID="vwDetalheRegistro" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronave" runat="server" GroupingText="<%$ Resources:Resources, PedidoFolga_NovoPedido %>">
                <table class="Formulario">
                    <tr>
                        <td><asp:Label runat="server" AssociatedControlID="txtData" Text="<%$ Resources:Resources, PedidoFolga_Data %>" /></td>
                        <td>
                            <asp:TextBox ID="txtData" runat="server" MaxLength="10" Width="80px" CssClass="ConteudoEditavel" />
                            <ajaxToolkit:MaskedEditExtender ID="txtData_MaskedEditExtender" runat="server" TargetControlID="txtData" Mask="99/99/9999" MaskType="Date" />
                            <asp:RequiredFieldValidator ID="rfvData" runat="server" ControlToValidate="txtData" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, PedidoFolga_DataObrigatoria %>" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label runat="server" AssociatedControlID="txtObservacao" Text="<%$ Resources:Resources, PedidoFolga_Observacao %>" /></td>
                        <td><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Width="400px" /></td>
                    </tr>
                </table>
            </asp:Panel>
            <div class="Botoes">
                <asp:Button ID="btnGravar" runat="server" Text="<%$ Resources:Resources, PedidoFolga_Gravar %>" OnClick="btnGravar_Click" />
                <asp:Button ID="btnVoltar" runat="server" Text="<%$ Resources:Resources, PedidoFolga_Voltar %>" OnClick="btnVoltar_Click" CausesValidation="false" />
            </div>
        </asp:View>
        <asp:View ID="vwParticipantes" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronaveEdit" runat="server" GroupingText="<%$ Resources:Resources, PedidoFolga_Alterar %>">
                <table class="Formulario">
                    <tr>
                        <td><asp:Label runat="server" AssociatedControlID="txtDataEdit" Text="<%$ Resources:Resources, PedidoFolga_Data %>" /></td>
                        <td>
                            <asp:TextBox ID="txtDataEdit" runat="server" MaxLength="10" Width="80px" CssClass="ConteudoEditavel" />
                            <ajaxToolkit:MaskedEditExtender ID="txtDataEdit_MaskedEditExtender" runat="server" TargetControlID="txtDataEdit" Mask="99/99/9999" MaskType="Date" />
                            <asp:RequiredFieldValidator ID="rfvInicioEdit" runat="server" ControlToValidate="txtDataEdit" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, PedidoFolga_DataObrigatoria %>" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label runat="server" AssociatedControlID="txtObservacaoEdit" Text="<%$ Resources:Resources, PedidoFolga_Observacao %>" /></td>
                        <td><asp:TextBox ID="txtObservacaoEdit" runat="server" TextMode="MultiLine" Rows="3" Width="400px" /></td>
                    </tr>
                </table>
            </asp:Panel>
            <div class="Botoes">
                <asp:Button ID="btnEditar" runat="server" Text="<%$ Resources:Resources, PedidoFolga_Gravar %>" OnClick="btnEditar_Click" />
                <asp:Button ID="Button5" runat="server" Text="<%$ Resources:Resources, PedidoFolga_Voltar %>" OnClick="btnVoltarListaPedidos_Click" CausesValidation="false" />
            </div>
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsPedidos" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
