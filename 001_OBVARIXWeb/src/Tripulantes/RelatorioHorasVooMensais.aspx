<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="RelatorioHorasVooMensais.cs" Inherits="OBVARIX.Web.Tripulantes.RelatorioHorasVooMensais" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, RelatorioHorasVooMensais_Titulo %>" />
    <asp:Label ID="lblAno" runat="server" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <table class="Formulario">
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, RelatorioHorasVooMensais_Tripulante %>" /></td>
            <td colspan="2"><asp:Label ID="lblTripulante" runat="server" CssClass="ConteudoFixo" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label2" runat="server" AssociatedControlID="txtAno" Text="<%$ Resources:Resources, RelatorioHorasVooMensais_Ano %>" /></td>
            <td>
                <asp:TextBox ID="txtAno" runat="server" MaxLength="4" Width="50px" />
                <ajaxToolkit:MaskedEditExtender ID="txtAno_MaskedEditExtender" runat="server" TargetControlID="txtAno" Mask="9999" MaskType="Number" />
                <asp:RequiredFieldValidator ID="rfvAno" runat="server" ControlToValidate="txtAno" Display="Dynamic" Text="*"
                    ErrorMessage="<%$ Resources:Resources, RelatorioHorasVooMensais_AnoObrigatorio %>" />
            </td>
            <td>
                <asp:Button ID="btnPesquisar" runat="server" Text="<%$ Resources:Resources, RelatorioHorasVooMensais_Pesquisar %>" OnClick="btnPesquisar_Click" />
                <asp:Button ID="btnVoltarHome" runat="server" Text="<%$ Resources:Resources, RelatorioHorasVooMensais_Voltar %>" OnClick="btnVoltarHome_Click" CausesValidation="false" />
            </td>
        </tr>
    </table>
    <asp:ValidationSummary ID="vsHorasVooMensais" runat="server" ShowMessageBox="true" ShowSummary="false" />

    <asp:GridView ID="gvHorasVooMensais" runat="server" AutoGenerateColumns="false" CssClass="Listagem">
        <Columns>
            <asp:BoundField DataField="Tipo" />
            <asp:BoundField DataField="Janeiro" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Jan %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Fevereiro" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Fev %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Marco" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Mar %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Abril" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Abr %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Maio" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Mai %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Junho" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Jun %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Julho" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Jul %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Agosto" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Ago %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Setembro" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Set %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Outubro" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Out %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Novembro" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Nov %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Dezembro" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Dez %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:Resources, RelatorioHorasVooMensais_Total %>" DataFormatString="{0:0.00}" ItemStyle-HorizontalAlign="Right" />
        </Columns>
    </asp:GridView>
</asp:Content>
