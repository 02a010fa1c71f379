<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="EscalaTripulanteCS.cs" Inherits="OBVARIX.Web.Tripulantes.EscalaTripulante" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_Titulo %>" />
    <asp:Label ID="lblSubtitulo" runat="server" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <table class="Formulario">
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_Voo %>" /></td>
            <td><asp:Label ID="lblVoo" runat="server" CssClass="ConteudoFixo" /></td>
        </tr>
    </table>

    <asp:Repeater ID="rptProgramacao" runat="server">
        <HeaderTemplate>
            <table class="Listagem">
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_ListagemTripulante %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_ListagemCargo %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_ListagemFuncao %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_ListagemJornada %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_ListagemHorario %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("Tripulante") %></td>
                    <td><%# Eval("CodCargo") %></td>
                    <td><%# Eval("Funcao") %></td>
                    <td><%# Eval("Jornada") %></td>
                    <td><%# Eval("Horario") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>
    <div class="Botoes">
        <asp:HyperLink ID="lnkVoltar" runat="server" NavigateUrl="javascript:history.back();" Text="<%$ Resources:Resources, EscalaTripulantes_Voltar %>" />
    </div>
</asp:Content>
