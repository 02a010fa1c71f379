<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="TransitoAeropSec.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.TransitoAeropSec" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:GridView ID="gvTransito" runat="server" AutoGenerateColumns="false" DataKeyNames="SEQ_AEROP_DESTINO,NUMERO_VOO"
        EmptyDataText="Nenhuma conexão cadastrada."
        OnRowCreated="gvTransito_RowCreated" OnRowDataBound="gvTransito_RowDataBound" OnRowCommand="gvTransito_RowCommand">
        <RowStyle BackColor="#FFFFFF" />
        <AlternatingRowStyle BackColor="#EEEEEE" />
        <Columns>
            <asp:ButtonField HeaderText="Destino" CommandName="Destino" DataTextField="COD_IATA_AEROP_DEST" ButtonType="Link" />
            <asp:TemplateField HeaderText="Voo"></asp:TemplateField>
            <asp:TemplateField HeaderText="ADT"></asp:TemplateField>
            <asp:TemplateField HeaderText="CHD"></asp:TemplateField>
            <asp:TemplateField HeaderText="INF"></asp:TemplateField>
            <asp:TemplateField HeaderText="Total"></asp:TemplateField>
            <asp:TemplateField HeaderText="Grátis"></asp:TemplateField>
            <asp:TemplateField HeaderText="Livre"></asp:TemplateField>
            <asp:TemplateField HeaderText="Excesso"></asp:TemplateField>
            <asp:TemplateField HeaderText="Paga"></asp:TemplateField>
            <asp:TemplateField HeaderText="Grátis"></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table>
        <tr>
            <td><asp:Label ID="lblAeropDest" runat="server" Text="Aerop. Dest:" AssociatedControlID="ddlAeropDestino"></asp:Label></td>
            <td>
                <asp:DropDownList ID="ddlAeropDestino" runat="server"></asp:DropDownList>
                <asp:RequiredFieldValidator ID="rfvAeropDestino" runat="server" ControlToValidate="ddlAeropDestino" InitialValue="" Display="None" ErrorMessage="Selecione um aeroporto no campo Aerop. Dest, por favor!"></asp:RequiredFieldValidator>
            </td>
            <td><asp:Label ID="lblVoo" runat="server" Text="Voo:" AssociatedControlID="txtVoo"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtVoo" runat="server" MaxLength="4" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtVoo_MaskedEditExtender" runat="server" TargetControlID="txtVoo" Mask="9999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                <asp:RequiredFieldValidator ID="rfvVoo" runat="server" ControlToValidate="txtVoo" Display="None" ErrorMessage="Preencha o campo voo, por favor!"></asp:RequiredFieldValidator>
                <asp:RangeValidator ID="rvVoo" runat="server" ControlToValidate="txtVoo" Type="Integer" MinimumValue="0" MaximumValue="9999" Display="None" ErrorMessage="Preencha o campo voo com um número inteiro, por favor!"></asp:RangeValidator>
            </td>
        </tr>
    </table>
    <ajaxToolkit:TabContainer ID="tcPax" runat="server" ActiveTabIndex="0">
        <ajaxToolkit:TabPanel ID="tpSecaoPax1" runat="server" HeaderText="Setor A"></ajaxToolkit:TabPanel>
    </ajaxToolkit:TabContainer>
    <asp:Panel ID="pnlBagagem" runat="server" GroupingText="Bagagem">
        <table>
            <tr>
                <td></td>
                <td><asp:Label ID="lblBagLivrePeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblBagLivreVol" runat="server" Text="Volume"></asp:Label></td>
                <td></td>
                <td><asp:Label ID="lblBagExcessoPeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblBagExcessoVol" runat="server" Text="Volume"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblBagLivre" runat="server" Text="Livre"></asp:Label></td>
                <td><asp:TextBox ID="txtBagLivrePeso" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagLivrePeso_MaskedEditExtender" runat="server" TargetControlID="txtBagLivrePeso" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagLivreVol" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagLivreVol_MaskedEditExtender" runat="server" TargetControlID="txtBagLivreVol" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblBagExcesso" runat="server" Text="Excesso"></asp:Label></td>
                <td><asp:TextBox ID="txtBagExcessoPeso" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagExcessoPeso_MaskedEditExtender" runat="server" TargetControlID="txtBagExcessoPeso" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagExcessoVol" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagExcessoVol_MaskedEditExtender" runat="server" TargetControlID="txtBagExcessoVol" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="pnlCarga" runat="server" GroupingText="Carga">
        <table>
            <tr>
                <td></td>
                <td><asp:Label ID="lblCargaPagaPeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblCargaPagaVol" runat="server" Text="Volume"></asp:Label></td>
                <td></td>
                <td><asp:Label ID="lblCargaGratisPeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblCargaGratisVol" runat="server" Text="Volume"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCargaPaga" runat="server" Text="Paga"></asp:Label></td>
                <td><asp:TextBox ID="txtCargaPagaPeso" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaPagaPeso_MaskedEditExtender" runat="server" TargetControlID="txtCargaPagaPeso" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaPagaVol" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaPagaVol_MaskedEditExtender" runat="server" TargetControlID="txtCargaPagaVol" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblCargaGratis" runat="server" Text="Grátis"></asp:Label></td>
                <td><asp:TextBox ID="txtCargaGratisPeso" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaGratisPeso_MaskedEditExtender" runat="server" TargetControlID="txtCargaGratisPeso" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaGratisVol" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaGratisVol_MaskedEditExtender" runat="server" TargetControlID="txtCargaGratisVol" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="pnlPorao" runat="server" GroupingText="Porões (Kg)">
        <table>
            <tr>
                <td><asp:Label ID="lblPorao1" runat="server" Text="Porão 1" AssociatedControlID="txtPorao1"></asp:Label><br /><asp:TextBox ID="txtPorao1" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao1_MaskedEditExtender" runat="server" TargetControlID="txtPorao1" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao2" runat="server" Text="Porão 2" AssociatedControlID="txtPorao2"></asp:Label><br /><asp:TextBox ID="txtPorao2" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao2_MaskedEditExtender" runat="server" TargetControlID="txtPorao2" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao3" runat="server" Text="Porão 3" AssociatedControlID="txtPorao3"></asp:Label><br /><asp:TextBox ID="txtPorao3" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao3_MaskedEditExtender" runat="server" TargetControlID="txtPorao3" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao4" runat="server" Text="Porão 4" AssociatedControlID="txtPorao4"></asp:Label><br /><asp:TextBox ID="txtPorao4" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao4_MaskedEditExtender" runat="server" TargetControlID="txtPorao4" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
        </table>
        <asp:CustomValidator ID="custValBagLivrePeso" runat="server" ClientValidationFunction="VerificarPesoBagCargaPoroes" Display="None" ErrorMessage="O somatório do peso dos porões deve ser igual ao total dos pesos de bagagens e carga!"></asp:CustomValidator>
    </asp:Panel>
    <asp:Button ID="btnCancelar" runat="server" Text="Cancelar" CausesValidation="false" OnClick="btnCancelar_Click" />
    <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
    <asp:Button ID="btnExcluir" runat="server" Text="Excluir" CausesValidation="false" OnClick="btnExcluir_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
    <asp:ValidationSummary ID="vsTransitoAeropSec" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
