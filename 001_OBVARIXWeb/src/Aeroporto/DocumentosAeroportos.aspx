<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="DocumentosAeroportos.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.DocumentosAeroportos" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Documentos para os Aeroportos
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:GridView ID="gvDocAerop" runat="server" AutoGenerateColumns="false" AllowSorting="true"
        DataKeyNames="NomeArquivo,SeqArquivoGrupo,CodigoCargo,SeqCidade,SeqFrota,SeqAeroporto,SeqUsuarioAerop"
        EmptyDataText="Nenhum documento encontrado."
        OnRowCreated="gvDocAerop_RowCreated" OnRowDataBound="gvDocAerop_RowDataBound"
        OnRowCommand="gvDocAerop_RowCommand" OnSorting="gvDocAerop_Sorting">
        <RowStyle BackColor="#FFFFFF" />
        <AlternatingRowStyle BackColor="#EEEEEE" />
        <Columns>
            <asp:TemplateField HeaderText="Arquivo" SortExpression="NomeArquivo">
                <ItemTemplate><asp:LinkButton ID="lkbNomeArquivo" runat="server" CommandName="Download" CausesValidation="false"></asp:LinkButton></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="TipoArquivo" HeaderText="Tipo" SortExpression="TipoArquivo" />
            <asp:BoundField DataField="TamanhoArquivoKB" HeaderText="Tamanho" SortExpression="TamanhoArquivoBytes" />
            <asp:BoundField DataField="DataArquivo" HeaderText="Data" SortExpression="DataArquivo" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
            <asp:BoundField DataField="DescricaoComplementarGrupo" HeaderText="Grupo" SortExpression="DescricaoComplementarGrupo" />
            <asp:BoundField DataField="DocObrigatorio" HeaderText="Obrigatório" SortExpression="DocObrigatorio" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAtualizarLista" runat="server" Text="Atualizar Lista" CausesValidation="false" OnClick="btnAtualizarLista_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
</asp:Content>
