<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReenvioSenha.aspx.cs" Inherits="OBVARIX.Web.ReenvioSenha" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>OBVARIX - Reenvio de Senha</title>
</head>
<body>
    <form id="form1" runat="server" defaultbutton="btnEnviar">
        <div style="width: 420px; margin: 60px auto; font-family: Verdana, Arial; font-size: 12px;">
            <h3>Reenvio de Senha</h3>
            <p>Informe o seu nome de guerra e o seu CPF. Uma nova senha será enviada para o e-mail do seu cadastro.</p>
            <table>
                <tr>
                    <td><asp:Label ID="lblUsuario" runat="server" AssociatedControlID="txtUsuario" Text="Usuário" /></td>
                    <td>
                        <asp:TextBox ID="txtUsuario" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="rfvUsuario" runat="server" ControlToValidate="txtUsuario" Display="None" ErrorMessage="Preencha o campo Usuário, por favor." />
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCpf" runat="server" AssociatedControlID="txtCpf" Text="CPF" /></td>
                    <td>
                        <asp:TextBox ID="txtCpf" runat="server" MaxLength="14" />
                        <asp:RequiredFieldValidator ID="rfvCpf" runat="server" ControlToValidate="txtCpf" Display="None" ErrorMessage="Preencha o campo CPF, por favor." />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:Button ID="btnEnviar" runat="server" Text="Enviar" OnClick="btnEnviar_Click" />
                        <asp:Button ID="btnVoltar" runat="server" Text="Voltar" OnClick="btnVoltar_Click" CausesValidation="false" />
                    </td>
                </tr>
            </table>
            <asp:ValidationSummary ID="vsReenvioSenha" runat="server" ShowMessageBox="true" ShowSummary="false" />
        </div>
    </form>
</body>
</html>
