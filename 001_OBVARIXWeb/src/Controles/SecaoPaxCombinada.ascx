<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SecaoPaxCombinada.ascx.cs" Inherits="OBVARIX.Web.Controles.SecaoPaxCombinada" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Panel ID="pnlPaxPago" runat="server" GroupingText="Passageiros Pagos">
    <table>
        <tr>
            <td></td>
            <td><asp:Label ID="lblPaxAdt" runat="server" Text="ADT"></asp:Label></td>
            <td><asp:Label ID="lblPaxChd" runat="server" Text="CHD"></asp:Label></td>
            <td><asp:Label ID="lblPaxInf" runat="server" Text="INF"></asp:Label></td>
            <td><asp:Label ID="lblPaxPago" runat="server" Text="Pago"></asp:Label></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblPaxLocal" runat="server" Text="Local"></asp:Label></td>
            <td><asp:TextBox ID="txtPaxAdtLocal" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxAdtLocal_MaskedEditExtender" runat="server" TargetControlID="txtPaxAdtLocal" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxChdLocal" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxChdLocal_MaskedEditExtender" runat="server" TargetControlID="txtPaxChdLocal" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxInfLocal" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxInfLocal_MaskedEditExtender" runat="server" TargetControlID="txtPaxInfLocal" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxPagoLocal" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblPaxCnxIn" runat="server" Text="Cnx-In"></asp:Label></td>
            <td><asp:TextBox ID="txtPaxAdtCnxIn" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxAdtCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtPaxAdtCnxIn" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxChdCnxIn" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxChdCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtPaxChdCnxIn" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxInfCnxIn" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxInfCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtPaxInfCnxIn" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            <td><asp:TextBox ID="txtPaxPagoCnxIn" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblPaxTotal" runat="server" Text="Total"></asp:Label></td>
            <td><asp:TextBox ID="txtPaxAdtTotal" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
            <td><asp:TextBox ID="txtPaxChdTotal" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
            <td><asp:TextBox ID="txtPaxInfTotal" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
            <td><asp:TextBox ID="txtPaxPagoTotal" runat="server" Width="40px" ReadOnly="true"></asp:TextBox></td>
        </tr>
    </table>
</asp:Panel>
<asp:Panel ID="pnlPaxNaoPago" runat="server" GroupingText="Passageiros Não Pagos">
    <asp:Label ID="lblPaxPad" runat="server" Text="PAD" AssociatedControlID="txtPaxPad"></asp:Label>
    <asp:TextBox ID="txtPaxPad" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxPad_MaskedEditExtender" runat="server" TargetControlID="txtPaxPad" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
    <asp:Label ID="lblPaxDhc" runat="server" Text="DHC" AssociatedControlID="txtPaxDhc"></asp:Label>
    <asp:TextBox ID="txtPaxDhc" runat="server" MaxLength="3" Width="40px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPaxDhc_MaskedEditExtender" runat="server" TargetControlID="txtPaxDhc" Mask="999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
</asp:Panel>
<asp:Panel ID="pnlPaxCodeShared" runat="server" GroupingText="Passageiros Code-Share">
    <asp:Label ID="lblPaxCsEmbarcados" runat="server" Text="Embarcados" AssociatedControlID="txtPaxCsEmbarcados"></asp:Label>
    <asp:TextBox ID="txtPaxCsEmbarcados" runat="server" MaxLength="3" Width="40px"></asp:TextBox>
    <asp:Label ID="lblPaxCsReservados" runat="server" Text="Reservados" AssociatedControlID="txtPaxCsReservados"></asp:Label>
    <asp:TextBox ID="txtPaxCsReservados" runat="server" MaxLength="3" Width="40px"></asp:TextBox>
    <asp:CompareValidator ID="compValPaxCs" runat="server" ControlToValidate="txtPaxCsEmbarcados" ControlToCompare="txtPaxCsReservados" Operator="LessThanEqual" Type="Integer" Display="None" ErrorMessage="O campo passageiros code-shared embarcados não pode ser maior do que o campo passageiros code-shared reservados!"></asp:CompareValidator>
    <asp:CustomValidator ID="custValPaxCs" runat="server" ControlToValidate="txtPaxCsEmbarcados" ClientValidationFunction="VerificarPaxCsPaxPago" Display="None" ErrorMessage="O campo passageiros code-shared embarcados não pode ser maior do que o total de passageiros pagos!"></asp:CustomValidator>
</asp:Panel>
