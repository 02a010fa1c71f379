<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErroAerop.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.ErroAerop" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>OBVARIX</title>
</head>
<body style="font-family: Verdana, Arial; font-size: 12px;">
    <h3><asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, Erro_Titulo %>" /></h3>
    <p><asp:Literal ID="litSubTitulo" runat="server" Text="<%$ Resources:Resources, Erro_SubTitulo %>" /></p>
    <p><b><asp:Label ID="lblMensagemErro" runat="server" /></b></p>
    <pre><asp:Label ID="lblStackTrace" runat="server" /></pre>
    <pre><asp:Label ID="lblErroComplemento" runat="server" /></pre>
    <p><a href="Home.aspx"><asp:Literal ID="litHome" runat="server" Text="<%$ Resources:Resources, Home_Titulo %>" /></a></p>
</body>
</html>
