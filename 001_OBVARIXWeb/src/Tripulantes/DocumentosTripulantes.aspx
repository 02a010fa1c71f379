<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="DocumentosTripulantes.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.DocumentosTripulantes" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, DocumentosTripulantes_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <table class="Formulario">
        <tr>
            <td><asp:Label runat="server" AssociatedControlID="ddlFiltros" Text="<%$ Resources:Resources, DocumentosTripulantes_Documentos %>" /></td>
            <td><asp:DropDownList ID="ddlFiltros" runat="server" /></td>
            <td><asp:Button ID="btnAtualizarLista" runat="server" Text="<%$ Resources:Resources, DocumentosTripulantes_AtualizarLista %>" OnClick="btnAtualizarLista_Click" /></td>
        </tr>
    </table>

    <%-- A coluna 4 (nome do grupo) e lida em gvDocTrip_RowCommand para a auditoria do download. --%>
    <asp:GridView ID="gvDocTrip" runat="server" AutoGenerateColumns="false" AllowSorting="true" CssClass="Listagem"
        DataKeyNames="NomeArquivo,SeqArquivoGrupo,CodigoCargo,SeqCidade,SeqFrota,SeqAeroporto,SeqUsuarioAerop,CodFuncaoTrip"
        EmptyDataText="<%$ Resources:Resources, DocumentosTripulantes_ListaVazia %>"
        OnRowCreated="gvDocTrip_RowCreated" OnRowDataBound="gvDocTrip_RowDataBound" OnRowCommand="gvDocTrip_RowCommand" OnSorting="gvDocTrip_Sorting">
        <Columns>
            <asp:TemplateField SortExpression="NomeArquivo" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaNome %>">
                <ItemTemplate>
                    <asp:LinkButton ID="lkbNomeArquivo" runat="server" CommandName="Download" CausesValidation="false" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="TipoArquivo" SortExpression="TipoArquivo" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaTipo %>" />
            <asp:BoundField DataField="TamanhoArquivoKB" SortExpression="TamanhoArquivoBytes" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaTamanho %>" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="DataArquivo" SortExpression="DataArquivo" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaData %>" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
            <asp:BoundField DataField="NomeGrupo" SortExpression="NomeGrupo" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaNomeGrupo %>" />
            <asp:BoundField DataField="DescricaoComplementarGrupo" SortExpression="DescricaoComplementarGrupo" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaAgrupamento %>" />
            <asp:BoundField DataField="DocObrigatorio" SortExpression="DocObrigatorio" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaObrigatorio %>" ItemStyle-HorizontalAlign="Center" />
            <asp:BoundField DataField="QtdAcessos" SortExpression="QtdAcessos" HeaderText="<%$ Resources:Resources, DocumentosTripulantes_ListaAcessos %>" ItemStyle-HorizontalAlign="Right" />
        </Columns>
    </asp:GridView>
    <div class="Botoes">
        <asp:Button ID="btnVoltar" runat="server" Text="<%$ Resources:Resources, DocumentosTripulantes_Voltar %>" OnClick="btnVoltar_Click" CausesValidation="false" />
    </div>
</asp:Content>
