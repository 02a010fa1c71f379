<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SecaoPaxTransito.ascx.cs" Inherits="OBVARIX.Web.Controles.SecaoPaxTransito" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Panel ID="pnlPax" runat="server" GroupingText="Passageiros">
    <table>
        <tr>
            <td><asp:Label ID="lblPaxAdt" runat="server" Text="ADT" AssociatedControlID="txtPaxAdt"></asp:Label></td>
            <td><asp:Label ID="lblPaxChd" runat="server" Text="CHD" AssociatedControlID="txtPaxChd"></asp:Label></td>
            <td><asp:Label ID="lblPaxInf" runat="server" Text="INF" AssociatedControlID="txtPaxInf"></asp:Label></td>
            <td><asp:Label ID="lblPaxPago" runat="server" Text="Pago" AssociatedControlID="txtPaxPago"></asp:Label></td>
            <td><asp:Label ID="lblPaxPad" runat="server" Text="PAD" AssociatedControlID="txtPaxPad"></asp:Label></td>
        </tr>
        <tr>
            <td><asp:TextBox ID="txtPaxAdt" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxAdt_MaskedEditExtender" runat="server" TargetControlID="txtPaxAdt" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxChd" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxChd_MaskedEditExtender" runat="server" TargetControlID="txtPaxChd" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxInf" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxInf_MaskedEditExtender" runat="server" TargetControlID="txtPaxInf" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxPago" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
            <td><asp:TextBox ID="txtPaxPad" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxPad_MaskedEditExtender" runat="server" TargetControlID="txtPaxPad" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
        </tr>
    </table>
</asp:Panel>
