<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.Home" %>

<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, Home_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
</asp:Content>
