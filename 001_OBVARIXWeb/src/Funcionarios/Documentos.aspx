<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="Documentos.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.Documentos" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Documentos
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <table>
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="Arquivo:" AssociatedControlID="fileUploadDocumentos"></asp:Label></td>
            <td>
                <asp:FileUpload ID="fileUploadDocumentos" runat="server" Width="400px" />
                <asp:RequiredFieldValidator ID="rfvFileUploadDoc" runat="server" ControlToValidate="fileUploadDocumentos" Display="None" ValidationGroup="Upload" ErrorMessage="Selecione um arquivo, por favor."></asp:RequiredFieldValidator>
                <a href="javascript:ApagaToolTip();">Limpar</a>
                <asp:Label ID="lblTamanhoMaximoArquivo" runat="server"></asp:Label>
            </td>
        </tr>
    </table>
    <asp:UpdatePanel ID="UpdatePanel" runat="server">
        <ContentTemplate>
            <table>
                <tr>
                    <td><asp:Label ID="Label2" runat="server" Text="Grupo:" AssociatedControlID="ddlArquivoGrupo"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlArquivoGrupo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlArquivoGrupo_SelectedIndexChanged"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblCargo" runat="server" Text="Cargo:" AssociatedControlID="ddlCargo"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlCargo" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblBase" runat="server" Text="Base:" AssociatedControlID="ddlBase"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlBase" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFrota" runat="server" Text="Frota:" AssociatedControlID="ddlFrota"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlFrota" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFuncao" runat="server" Text="Função:" AssociatedControlID="ddlFuncao"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlFuncao" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblAeroporto" runat="server" Text="Aeroporto:" AssociatedControlID="ddlAeroporto"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlAeroporto" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAeroporto_SelectedIndexChanged"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblLoginAeroporto" runat="server" Text="Login Aeroporto:" AssociatedControlID="ddlLoginAeroporto"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlLoginAeroporto" runat="server"></asp:DropDownList></td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:CheckBox ID="chkDocObrigatorio" runat="server" Text="Documento obrigatório" />
    <asp:Button ID="btnEnviarArquivo" runat="server" Text="Enviar Arquivo" ValidationGroup="Upload" OnClick="btnEnviarArquivo_Click" />
    <asp:GridView ID="gvDocumentos" runat="server" AutoGenerateColumns="false" AllowSorting="true"
        DataKeyNames="NomeArquivo,SeqArquivoGrupo,CodigoCargo,SeqCidade,SeqFrota,SeqAeroporto,CodFuncaoTrip,SeqUsuarioAerop"
        EmptyDataText="Nenhum arquivo encontrado."
        OnRowCreated="gvDocumentos_RowCreated" OnRowDataBound="gvDocumentos_RowDataBound"
        OnRowCommand="gvDocumentos_RowCommand" OnSorting="gvDocumentos_Sorting">
        <RowStyle BackColor="#FFFFFF" />
        <AlternatingRowStyle BackColor="#EEEEEE" />
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><asp:CheckBox ID="chkArquivo" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Arquivo" SortExpression="NomeArquivo">
                <ItemTemplate><asp:LinkButton ID="lkbNomeArquivo" runat="server" CommandName="Download" CausesValidation="false"></asp:LinkButton></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="TipoArquivo" HeaderText="Tipo" SortExpression="TipoArquivo" />
            <asp:BoundField DataField="TamanhoArquivoKB" HeaderText="Tamanho" SortExpression="TamanhoArquivoBytes" />
            <asp:BoundField DataField="DataArquivo" HeaderText="Data" SortExpression="DataArquivo" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
            <asp:BoundField DataField="DescricaoComplementarGrupo" HeaderText="Grupo" SortExpression="DescricaoComplementarGrupo" />
            <asp:BoundField DataField="DocObrigatorio" HeaderText="Obrigatório" SortExpression="DocObrigatorio" />
            <asp:BoundField DataField="QtdAcessos" HeaderText="Acessos" SortExpression="QtdAcessos" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnExcluirArquivos" runat="server" Text="Excluir Arquivos" CausesValidation="false" OnClientClick="return ConfirmaExclusaoDeArquivos();" OnClick="btnExcluirArquivos_Click" />
    <asp:ValidationSummary ID="vsUploadDoc" runat="server" ShowMessageBox="true" ShowSummary="false" ValidationGroup="Upload" />
</asp:Content>
