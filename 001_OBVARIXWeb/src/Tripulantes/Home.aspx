<%@ Page Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="HomeCS.cs" Inherits="OBVARIX.Web.Tripulantes.Home" %>

<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, Home_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <h4><asp:Literal ID="litSubTitulo" runat="server" Text="<%$ Resources:Resources, Home_SubTitulo %>" /></h4>
    <asp:Repeater ID="rptHome" runat="server">
        <ItemTemplate>
            <div class="mensagem">
                <b><%# HttpUtility.HtmlEncode(Eval("Titulo")) %></b>
                <p><%# HttpUtility.HtmlEncode(Eval("Mensagem")) %></p>
            </div>
        </ItemTemplate>
        <FooterTemplate>
            <asp:Label ID="lblListaVazia" runat="server" Text="<%$ Resources:Resources, Home_ListaVazia %>" Visible="<%# ((Repeater)Container.NamingContainer).Items.Count == 0 %>" />
        </FooterTemplate>
    </asp:Repeater>
</asp:Content>
