<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="AlterarSenha.aspx.cs" Inherits="OBVARIX.Web.AlterarSenha" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>OBVARIX</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="width: 420px; margin: 60px auto; font-family: Verdana, Arial; font-size: 12px;">
            <h3><asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, AlterarSenha_Titulo %>" /></h3>
            <table>
                <tr>
                    <td><asp:Label ID="lblSenhaAtual" runat="server" AssociatedControlID="txtSenhaAtual" Text="<%$ Resources:Resources, AlterarSenha_SenhaAtual %>" /></td>
                    <td>
                        <asp:TextBox ID="txtSenhaAtual" runat="server" TextMode="Password" MaxLength="20" />
                        <asp:RequiredFieldValidator ID="rfvSenhaAtual" runat="server" ControlToValidate="txtSenhaAtual" Display="None" ErrorMessage="<%$ Resources:Resources, AlterarSenha_SenhaAtualObrigatoria %>" />
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblNovaSenha" runat="server" AssociatedControlID="txtNovaSenha" Text="<%$ Resources:Resources, AlterarSenha_NovaSenha %>" /></td>
                    <td>
                        <asp:TextBox ID="txtNovaSenha" runat="server" TextMode="Password" MaxLength="20" />
                        <asp:RequiredFieldValidator ID="rfvNovaSenha" runat="server" ControlToValidate="txtNovaSenha" Display="None" ErrorMessage="<%$ Resources:Resources, AlterarSenha_NovaSenhaObrigatoria %>" />
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblConfirmacaoSenha" runat="server" AssociatedControlID="txtConfirmacaoSenha" Text="<%$ Resources:Resources, AlterarSenha_ConfirmacaoSenha %>" /></td>
                    <td>
                        <asp:TextBox ID="txtConfirmacaoSenha" runat="server" TextMode="Password" MaxLength="20" />
                        <asp:RequiredFieldValidator ID="rfvConfirmacaoSenha" runat="server" ControlToValidate="txtConfirmacaoSenha" Display="None" ErrorMessage="<%$ Resources:Resources, AlterarSenha_ConfirmacaoSenhaObrigatoria %>" />
                        <asp:CompareValidator ID="cvConfirmacaoSenha" runat="server" ControlToValidate="txtConfirmacaoSenha" ControlToCompare="txtNovaSenha" Display="None" ErrorMessage="<%$ Resources:Resources, AlterarSenha_ConfirmacaoSenhaInvalida %>" />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:Button ID="btnConfirmar" runat="server" Text="<%$ Resources:Resources, AlterarSenha_Confirmar %>" OnClick="btnConfirmar_Click" />
                        <asp:Button ID="btnCancelar" runat="server" Text="<%$ Resources:Resources, AlterarSenha_Cancelar %>" OnClick="btnCancelar_Click" CausesValidation="false" />
                    </td>
                </tr>
            </table>
            <asp:ValidationSummary ID="vsAlterarSenha" runat="server" ShowMessageBox="true" ShowSummary="false" />
        </div>
    </form>
</body>
</html>
