<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="ImportaViagens.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.ImportaViagens" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Importar Viagens
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:Label ID="Label1" runat="server" Text="Planilha (.xlsx):" AssociatedControlID="FileUpload1"></asp:Label>
    <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:Button ID="btnImport" runat="server" Text="Importar" OnClick="ImportExcel" />
    <br />
    <asp:GridView ID="GridViagens" runat="server" AutoGenerateColumns="true">
        <RowStyle BackColor="#FFFFFF" />
        <AlternatingRowStyle BackColor="#EEEEEE" />
    </asp:GridView>
</asp:Content>
