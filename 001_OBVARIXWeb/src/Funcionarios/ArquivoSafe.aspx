<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="ArquivoSafe.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.ArquivoSafe" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    Arquivo SAFE
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:GridView ID="GridViewTeste" runat="server" AutoGenerateColumns="true" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="OnPageIndexChanging">
        <HeaderStyle BackColor="#3AC0F2" ForeColor="#FFFFFF" />
        <RowStyle BackColor="#A1DCF2" />
        <AlternatingRowStyle BackColor="#FFFFFF" />
    </asp:GridView>
    <br />
    <asp:Button ID="btnExcel" runat="server" Text="Exportar para Excel" OnClick="ExportToExcel" />
    <asp:Button ID="btnWord" runat="server" Text="Exportar para Word" OnClick="ExportToWord" />
    <asp:Button ID="btnCSV" runat="server" Text="Exportar para CSV" OnClick="ExportToCSV" />
    <asp:Button ID="btnPDF" runat="server" Text="Exportar para PDF" OnClick="ExportToPDF" />
</asp:Content>
