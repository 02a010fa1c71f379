<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="CadastroPessoal.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.CadastroPessoal" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, CadastroPessoal_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:Panel ID="pnlDadosPessoais" runat="server" CssClass="Painel" GroupingText="<%$ Resources:Resources, CadastroPessoal_Grupo %>">
        <table class="Formulario">
            <tr>
                <td><asp:Label ID="lblNomeGuerra" runat="server" AssociatedControlID="txtNomeGuerra" Text="<%$ Resources:Resources, CadastroPessoal_NomeGuerra %>" /></td>
                <td><asp:TextBox ID="txtNomeGuerra" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
                <td><asp:Label ID="lblNome" runat="server" AssociatedControlID="txtNome" Text="<%$ Resources:Resources, CadastroPessoal_Nome %>" /></td>
                <td><asp:TextBox ID="txtNome" runat="server" ReadOnly="true" CssClass="ConteudoFixo" Width="300px" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblMatricula" runat="server" AssociatedControlID="txtMatricula" Text="<%$ Resources:Resources, CadastroPessoal_Matricula %>" /></td>
                <td><asp:TextBox ID="txtMatricula" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
                <td><asp:Label ID="lblSenioridade" runat="server" AssociatedControlID="txtSenioridade" Text="<%$ Resources:Resources, CadastroPessoal_Senioridade %>" /></td>
                <td><asp:TextBox ID="txtSenioridade" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCPF" runat="server" AssociatedControlID="txtCPF" Text="<%$ Resources:Resources, CadastroPessoal_Cpf %>" /></td>
                <td><asp:TextBox ID="txtCPF" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
                <td><asp:Label ID="lblIdentidade" runat="server" AssociatedControlID="txtIdentidade" Text="<%$ Resources:Resources, CadastroPessoal_Identidade %>" /></td>
                <td><asp:TextBox ID="txtIdentidade" runat="server" CssClass="ConteudoEditavel" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblSexo" runat="server" AssociatedControlID="txtSexo" Text="<%$ Resources:Resources, CadastroPessoal_Sexo %>" /></td>
                <td><asp:TextBox ID="txtSexo" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
                <td><asp:Label ID="lblNascimento" runat="server" AssociatedControlID="txtNascimento" Text="<%$ Resources:Resources, CadastroPessoal_Nascimento %>" /></td>
                <td><asp:TextBox ID="txtNascimento" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblNacionalidade" runat="server" AssociatedControlID="txtNacionalidade" Text="<%$ Resources:Resources, CadastroPessoal_Nacionalidade %>" /></td>
                <td><asp:TextBox ID="txtNacionalidade" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
                <td><asp:Label ID="lblAdmissao" runat="server" AssociatedControlID="txtAdmissao" Text="<%$ Resources:Resources, CadastroPessoal_Admissao %>" /></td>
                <td><asp:TextBox ID="txtAdmissao" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblDesligamento" runat="server" AssociatedControlID="txtDesligamento" Text="<%$ Resources:Resources, CadastroPessoal_Desligamento %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtDesligamento" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblEndereco" runat="server" AssociatedControlID="txtEndereco" Text="<%$ Resources:Resources, CadastroPessoal_Endereco %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtEndereco" runat="server" CssClass="ConteudoEditavel" Width="500px" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCEP" runat="server" AssociatedControlID="txtCEP" Text="<%$ Resources:Resources, CadastroPessoal_Cep %>" /></td>
                <td><asp:TextBox ID="txtCEP" runat="server" CssClass="ConteudoEditavel" /></td>
                <td><asp:Label ID="lblBairro" runat="server" AssociatedControlID="txtBairro" Text="<%$ Resources:Resources, CadastroPessoal_Bairro %>" /></td>
                <td><asp:TextBox ID="txtBairro" runat="server" CssClass="ConteudoEditavel" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblPais" runat="server" AssociatedControlID="ddlPais" Text="<%$ Resources:Resources, CadastroPessoal_Pais %>" /></td>
                <td><asp:DropDownList ID="ddlPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPais_SelectedIndexChanged" /></td>
                <td><asp:Label ID="lblUF" runat="server" AssociatedControlID="ddlUF" Text="<%$ Resources:Resources, CadastroPessoal_UF %>" /></td>
                <td><asp:DropDownList ID="ddlUF" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUF_SelectedIndexChanged" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCidade" runat="server" AssociatedControlID="ddlCidade" Text="<%$ Resources:Resources, CadastroPessoal_Cidade %>" /></td>
                <td colspan="3"><asp:DropDownList ID="ddlCidade" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblEmail" runat="server" AssociatedControlID="txtEmail" Text="<%$ Resources:Resources, CadastroPessoal_Email %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtEmail" runat="server" ReadOnly="true" CssClass="ConteudoFixo" Width="300px" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblTelefone" runat="server" AssociatedControlID="txtTelefone" Text="<%$ Resources:Resources, CadastroPessoal_Telefone %>" /></td>
                <td><asp:TextBox ID="txtTelefone" runat="server" CssClass="ConteudoEditavel" /></td>
                <td><asp:Label ID="lblCelular" runat="server" AssociatedControlID="txtCelular" Text="<%$ Resources:Resources, CadastroPessoal_Celular %>" /></td>
                <td><asp:TextBox ID="txtCelular" runat="server" CssClass="ConteudoEditavel" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCodigoDAC" runat="server" AssociatedControlID="txtCodigoDAC" Text="<%$ Resources:Resources, CadastroPessoal_CodigoDac %>" /></td>
                <td><asp:TextBox ID="txtCodigoDAC" runat="server" CssClass="ConteudoEditavel" /></td>
                <td><asp:Label ID="lblCodigoLicenca" runat="server" AssociatedControlID="txtCodigoLicenca" Text="<%$ Resources:Resources, CadastroPessoal_CodigoLicenca %>" /></td>
                <td><asp:TextBox ID="txtCodigoLicenca" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblLicenca" runat="server" AssociatedControlID="txtLicenca" Text="<%$ Resources:Resources, CadastroPessoal_Licenca %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtLicenca" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblPassaporte" runat="server" AssociatedControlID="txtPassaporte" Text="<%$ Resources:Resources, CadastroPessoal_Passaporte %>" /></td>
                <td><asp:TextBox ID="txtPassaporte" runat="server" CssClass="ConteudoEditavel" /></td>
                <td><asp:Label ID="lblPaisPassaporte" runat="server" AssociatedControlID="txtPaisPassaporte" Text="<%$ Resources:Resources, CadastroPessoal_PaisPassaporte %>" /></td>
                <td><asp:TextBox ID="txtPaisPassaporte" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblValidadePassaporte" runat="server" AssociatedControlID="txtValidadePassaporte" Text="<%$ Resources:Resources, CadastroPessoal_ValidadePassaporte %>" /></td>
                <td colspan="3">
                    <asp:TextBox ID="txtValidadePassaporte" runat="server" CssClass="ConteudoEditavel" MaxLength="10" />
                    <asp:CompareValidator ID="cvValidadePassaporte" runat="server" ControlToValidate="txtValidadePassaporte"
                        Operator="DataTypeCheck" Type="Date" Display="Dynamic" Text="*"
                        ErrorMessage="<%$ Resources:Resources, CadastroPessoal_ValidadePassaporteErro %>" />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lblBanco" runat="server" AssociatedControlID="txtBanco" Text="<%$ Resources:Resources, CadastroPessoal_Banco %>" /></td>
                <td><asp:TextBox ID="txtBanco" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
                <td><asp:Label ID="lblAgencia" runat="server" AssociatedControlID="txtAgencia" Text="<%$ Resources:Resources, CadastroPessoal_Agencia %>" /></td>
                <td><asp:TextBox ID="txtAgencia" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblContaCorrente" runat="server" AssociatedControlID="txtContaCorrente" Text="<%$ Resources:Resources, CadastroPessoal_ContaCorrente %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtContaCorrente" runat="server" ReadOnly="true" CssClass="ConteudoFixo" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblObservacao" runat="server" AssociatedControlID="txtObservacao" Text="<%$ Resources:Resources, CadastroPessoal_Observacao %>" /></td>
                <td colspan="3"><asp:TextBox ID="txtObservacao" runat="server" ReadOnly="true" CssClass="ConteudoFixo" TextMode="MultiLine" Rows="3" Width="500px" /></td>
            </tr>
        </table>
    </asp:Panel>
    <div class="Botoes">
        <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
        <asp:Button ID="btnVoltar" runat="server" Text="<%$ Resources:Resources, CadastroPessoal_Voltar %>" OnClick="btnVoltar_Click" CausesValidation="false" />
    </div>
    <asp:ValidationSummary ID="vsCadastroPessoal" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
