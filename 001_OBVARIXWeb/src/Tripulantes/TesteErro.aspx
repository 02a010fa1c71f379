<%@ Page Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="TesteErro.cs" Inherits="OBVARIX.Web.Tripulantes.TesteErro" %>

<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Teste de tratamento de erro
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:Button ID="btnGerarErro" runat="server" Text="Gerar erro" OnClick="btnGerarErro_Click" />
</asp:Content>
