<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" ValidateRequest="false" CodeBehind="ApisMclManual.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.ApisMclManual" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="APIS MCL Manual"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:MultiView ID="mvwPedidos" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            <table>
                <tr>
                    <td>Tripulante:</td>
                    <td>
                        <asp:TextBox ID="txtNomeGuerra" runat="server" MaxLength="20"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNomeGuerra" Display="None" ErrorMessage="Preencha o campo Tripulante, por favor."></asp:RequiredFieldValidator>
                    </td>
                    <td>Data:</td>
                    <td>
                        <asp:TextBox ID="txtDataReferencia" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtPeriodoDe_MaskedEditExtender" runat="server" TargetControlID="txtDataReferencia" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                        <ajaxToolkit:CalendarExtender ID="txtPeriodoDe_CalendarExtender" runat="server" TargetControlID="txtDataReferencia" Format="dd/MM/yyyy"></ajaxToolkit:CalendarExtender>
                        <asp:CompareValidator ID="cvPeriodoDe" runat="server" ControlToValidate="txtDataReferencia" Operator="DataTypeCheck" Type="Date" Display="None" ErrorMessage="O campo Data só pode ser preenchido com datas válidas no formato (dd/mm/aaaa)."></asp:CompareValidator>
                        <asp:RequiredFieldValidator ID="rfvPeriodoDe" runat="server" ControlToValidate="txtDataReferencia" Display="None" ErrorMessage="Preencha o campo Data, por favor."></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td>País:</td>
                    <td>
                        <asp:DropDownList ID="ddlPais" runat="server"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="rfvPais" runat="server" ControlToValidate="ddlPais" Display="None" ErrorMessage="Selecione um País, por favor."></asp:RequiredFieldValidator>
                    </td>
                    <td>Tipo:</td>
                    <td><asp:DropDownList ID="ddlTipo" runat="server"></asp:DropDownList></td>
                </tr>
            </table>
            <asp:Button ID="btnGerarMcl" runat="server" Text="Gerar MCL" OnClick="btnGerarMcl_Click" />
            <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome_Click" />
            <asp:Panel ID="Panel1" runat="server" GroupingText="Mensagem APIS">
                <asp:TextBox ID="txtXml" runat="server" TextMode="MultiLine" Rows="20" Columns="100" ReadOnly="true"></asp:TextBox>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsPedidos" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
