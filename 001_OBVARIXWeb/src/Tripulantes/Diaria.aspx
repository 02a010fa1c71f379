<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="Diaria.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.Diaria" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, Diaria_Titulo %>" />
    - <asp:Label ID="lblSubtitulo" runat="server" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <table class="Formulario">
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, Diaria_Tripulante %>" /></td>
            <td colspan="4"><asp:Label ID="lblTripulante" runat="server" CssClass="ConteudoFixo" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblMes" runat="server" AssociatedControlID="ddlMeses" Text="Mês" /></td>
            <td><asp:DropDownList ID="ddlMeses" runat="server" /></td>
            <td><asp:Label ID="lblAno" runat="server" AssociatedControlID="ddlAnos" Text="Ano" /></td>
            <td><asp:DropDownList ID="ddlAnos" runat="server" /></td>
            <td><asp:Button ID="btnPesquisar" runat="server" Text="<%$ Resources:Resources, Diaria_Pesquisar %>" OnClick="btnPesquisar_Click1" /></td>
        </tr>
    </table>
    <asp:ValidationSummary ID="vsHorasVooMensais" runat="server" ShowMessageBox="true" ShowSummary="false" />

    <asp:Repeater ID="rptEscala" runat="server">
        <HeaderTemplate>
            <table class="Listagem">
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemData %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemApresentacao %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemFimRealiz %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemProgramacao %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemOrigem %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemDestino %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemAeronave %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemTipoDiaria %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemDiaria %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemObservacao %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("DataFormatada") %></td>
                    <td><%# Eval("ApresentacaoFormatada") %></td>
                    <td><%# Eval("FimRealizacaoFormatada") %></td>
                    <td><%# Eval("Programacao") %></td>
                    <td><%# Eval("OrigemFormatada") %></td>
                    <td><%# Eval("DestinoFormatado") %></td>
                    <td><%# Eval("AeronaveFormatada") %></td>
                    <td><%# Eval("TipoDiariaFormatado") %></td>
                    <td class="Numero"><%# Eval("ValorDiariaFormatado") %></td>
                    <td><%# Eval("ObservacaoFormatada") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
                <tr class="Total">
                    <td colspan="8"><asp:Literal runat="server" Text="<%$ Resources:Resources, Diaria_ListagemTotal %>" /></td>
                    <td class="Numero"><%# ObterTotalGeral() %></td>
                    <td></td>
                </tr>
            </table>
        </FooterTemplate>
    </asp:Repeater>
</asp:Content>
