<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StatusSistema.aspx.cs" Inherits="OBVARIX.Web.StatusSistema" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>OBVARIX - Status do Sistema</title>
</head>
<body style="font-family: Verdana, Arial; font-size: 12px;">
    <form id="form1" runat="server">
        <asp:Image ID="imgObvarix" runat="server" ImageUrl="~/Images/obvarix.gif" AlternateText="OBVARIX" />
        <h3>Status do Sistema</h3>
        <table border="1" cellpadding="4" cellspacing="0">
            <tr><td>Empresa</td><td id="empresa"><%= Session["OBVARIX_EMPRESA"] %></td></tr>
            <tr><td>Versão do sistema</td><td id="versao"><%= Session["VERSAO"] %></td></tr>
            <tr><td>Versão do banco de dados</td><td id="versaoBd"><%= Session["VERSAO_BD"] %></td></tr>
            <tr><td>Banco de dados</td><td id="statusBd"><%= Session["STATUS_BD"] %></td></tr>
            <tr><td>Diretórios</td><td id="statusDiretorios"><%= Session["STATUS_DIRETORIOS"] %></td></tr>
            <tr><td>OBVARIX API</td><td id="statusWebApi"><%= Session["STATUS_ACESSOWEBAPI"] %></td></tr>
            <tr><td>Versão do OBVARIX API</td><td id="versaoWebApi"><%= Session["VERSAO_WEBAPI"] %></td></tr>
            <tr><td>Erro</td><td id="erroGenerico"><%= Session["ERRO_GENERICO"] %></td></tr>
        </table>
    </form>
</body>
</html>
