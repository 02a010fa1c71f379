<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="Default.aspx.cs" Inherits="OBVARIX.Web.Default" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>OBVARIX</title>
</head>
<body>
    <form id="form1" runat="server" defaultbutton="btnEntrar">
        <div style="width: 320px; margin: 60px auto; font-family: Verdana, Arial; font-size: 12px;">
            <asp:Image ID="imgLogin" runat="server" ImageUrl="<%$ Resources:Resources, Login_gif %>" AlternateText="OBVARIX" />
            <table>
                <tr>
                    <td><asp:Label ID="lblUsuario" runat="server" AssociatedControlID="txtUsuario" Text="<%$ Resources:Resources, Login_Usuario %>" /></td>
                    <td><asp:TextBox ID="txtUsuario" runat="server" MaxLength="50" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblSenha" runat="server" AssociatedControlID="txtSenha" Text="<%$ Resources:Resources, Login_Senha %>" /></td>
                    <td><asp:TextBox ID="txtSenha" runat="server" TextMode="Password" MaxLength="20" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblDominio" runat="server" AssociatedControlID="ddlDominio" Text="<%$ Resources:Resources, Login_Dominio %>" /></td>
                    <td>
                        <asp:DropDownList ID="ddlDominio" runat="server">
                            <asp:ListItem Value="1" Text="<%$ Resources:Resources, Login_Funcionarios %>" />
                            <asp:ListItem Value="2" Text="<%$ Resources:Resources, Login_Tripulantes %>" />
                            <asp:ListItem Value="3" Text="<%$ Resources:Resources, Login_Aeroporto %>" />
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="btnEntrar" runat="server" Text="<%$ Resources:Resources, Btn_Entrar %>" OnClick="btnEntrar_Click" /></td>
                </tr>
            </table>
            <p><asp:Label ID="lblErro" runat="server" ForeColor="Red" EnableViewState="false" /></p>
            <p><asp:HyperLink ID="hlEsqueci" runat="server" NavigateUrl="~/ReenvioSenha.aspx" Text="<%$ Resources:Resources, Login_Esqueci %>" /></p>
        </div>
    </form>
</body>
</html>
