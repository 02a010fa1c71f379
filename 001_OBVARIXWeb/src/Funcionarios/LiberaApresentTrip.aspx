<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="LiberaApresentTrip.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.LiberaApresentTrip" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Liberação p/ Apresentação
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <p><asp:Label ID="lblSituacao" runat="server"></asp:Label></p>
    <p>
        <asp:Label ID="lblMensagemPaginaBloqueada" runat="server" Text="Selecione o aeroporto e clique em Liberar para permitir a apresentação de tripulantes neste computador."></asp:Label>
        <asp:Label ID="lblMensagemPaginaLiberada" runat="server" Text="Para bloquear a apresentação de tripulantes neste computador, clique em Bloquear."></asp:Label>
    </p>
    <p><asp:HyperLink ID="lnkApresentacaoTrip" runat="server" NavigateUrl="~/ASP/relatorioescalaapresentacao.asp" Text="Apresentação de Tripulantes"></asp:HyperLink></p>
    Aeroporto:
    <asp:DropDownList ID="ddlAeroporto" runat="server"></asp:DropDownList>
    <asp:Button ID="btnLiberarPagina" runat="server" Text="Liberar" OnClick="btnLiberarPagina_Click" />
    <asp:Button ID="btnBloquearPagina" runat="server" Text="Bloquear" OnClick="btnBloquearPagina_Click" />
    <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" OnClick="btnVoltarHome_Click" />
</asp:Content>
