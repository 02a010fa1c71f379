<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="DadosAeropDecolSec.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.DadosAeropDecolSec" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <table>
        <tr>
            <th>Voo</th><th>Aeronave</th><th>Origem</th><th>Destino</th><th>Partida Prevista</th><th>Partida Estimada</th>
        </tr>
        <tr>
            <td><asp:Label ID="lblVoo" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblAeronave" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblAeropOrig" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblAeropDest" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblPartPrev" runat="server"></asp:Label></td>
            <td><asp:Label ID="lblPartEst" runat="server"></asp:Label></td>
        </tr>
    </table>
    <ajaxToolkit:TabContainer ID="tcPax" runat="server" ActiveTabIndex="0">
        <ajaxToolkit:TabPanel ID="tpSecaoPax1" runat="server" HeaderText="Setor A"></ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>
    <asp:Panel ID="pnlPorao" runat="server" GroupingText="Porões (Kg)">
        <table>
            <tr>
            <td><asp:Label ID="lblPorao1" runat="server" Text="Porão 1" AssociatedControlID="txtPorao1"></asp:Label><br /><asp:TextBox ID="txtPorao1" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao1_MaskedEditExtender" runat="server" TargetControlID="txtPorao1" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:Label ID="lblPorao2" runat="server" Text="Porão 2" AssociatedControlID="txtPorao2"></asp:Label><br /><asp:TextBox ID="txtPorao2" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao2_MaskedEditExtender" runat="server" TargetControlID="txtPorao2" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:Label ID="lblPorao3" runat="server" Text="Porão 3" AssociatedControlID="txtPorao3"></asp:Label><br /><asp:TextBox ID="txtPorao3" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao3_MaskedEditExtender" runat="server" TargetControlID="txtPorao3" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:Label ID="lblPorao4" runat="server" Text="Porão 4" AssociatedControlID="txtPorao4"></asp:Label><br /><asp:TextBox ID="txtPorao4" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao4_MaskedEditExtender" runat="server" TargetControlID="txtPorao4" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:Label ID="lblPorao5" runat="server" Text="Porão 5" AssociatedControlID="txtPorao5"></asp:Label><br /><asp:TextBox ID="txtPorao5" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao5_MaskedEditExtender" runat="server" TargetControlID="txtPorao5" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:Label ID="lblPorao6" runat="server" Text="Porão 6" AssociatedControlID="txtPorao6"></asp:Label><br /><asp:TextBox ID="txtPorao6" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao6_MaskedEditExtender" runat="server" TargetControlID="txtPorao6" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
        </table>
    </asp:Panel>
    <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
    <asp:ValidationSummary ID="vsTransitoAeropSec" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
