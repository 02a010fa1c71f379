<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" ValidateRequest="false" CodeBehind="ApisFcmManual.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.ApisFcmManual" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="APIS FCM Manual"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:MultiView ID="mvwPedidos" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            <table>
                <tr>
                    <td>Voo:</td>
                    <td>
                        <asp:TextBox ID="txtNumeroVoo" runat="server" MaxLength="4" Width="50px"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="rfvNumeroVoo" runat="server" ControlToValidate="txtNumeroVoo" Display="None" ErrorMessage="Preencha o campo Voo, por favor."></asp:RequiredFieldValidator>
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtNumeroVoo" ValidationExpression="\d+" Display="None" ErrorMessage="O campo Voo só pode ser preenchido com números."></asp:RegularExpressionValidator>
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
                    <td>Origem:</td>
                    <td>
                        <asp:TextBox ID="txtOrigem" runat="server" MaxLength="4" Width="50px"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtOrigem" Display="None" ErrorMessage="Preencha o campo Origem, por favor."></asp:RequiredFieldValidator>
                    </td>
                    <td>Destino:</td>
                    <td>
                        <asp:TextBox ID="txtDestino" runat="server" MaxLength="4" Width="50px"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtDestino" Display="None" ErrorMessage="Preencha o campo Destino, por favor."></asp:RequiredFieldValidator>
                    </td>
                </tr>
            </table>
            <asp:Button ID="btnGerarFcm" runat="server" Text="Gerar FCM" OnClick="btnGerarFcm_Click" />
            <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome_Click" />
            <asp:Panel ID="Panel1" runat="server" GroupingText="Mensagem APIS">
                <asp:TextBox ID="txtXml" runat="server" TextMode="MultiLine" Rows="20" Columns="100" ReadOnly="true"></asp:TextBox>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsPedidos" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
