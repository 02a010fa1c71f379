<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="TesteErro.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.TesteErro" %>

<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Teste de tratamento de erro
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:Button ID="btnGerarErro" runat="server" Text="Gerar erro" OnClick="btnGerarErro_Click" />
</asp:Content>
