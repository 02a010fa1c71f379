<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="SolicitacaoPasse.cs" Inherits="OBVARIX.Web.Tripulantes.SolicitacaoPasse" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:MultiView ID="mvwSolicitacaoPasse" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            <table class="Formulario">
                <tr>
                    <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Tripulante %>" /></td>
                    <td><asp:Label ID="lblTripulante" runat="server" CssClass="ConteudoFixo" /></td>
                    <td><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Data %>" /></td>
                    <td><asp:Label ID="lblDataInicioConsulta" runat="server" CssClass="ConteudoFixo" /></td>
                </tr>
            </table>
            <asp:GridView ID="gvPassesSolicitados" runat="server" AutoGenerateColumns="false" CssClass="Listagem"
                EmptyDataText="-" OnRowDataBound="gvPassesSolicitados_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="nrvoo" HeaderText="<%$ Resources:Resources, SolicitacaoPasse_Voo %>" />
                    <asp:BoundField DataField="dtoper" HeaderText="<%$ Resources:Resources, SolicitacaoPasse_DataVoo %>" DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:TemplateField HeaderText="<%$ Resources:Resources, SolicitacaoPasse_Origem %>">
                        <ItemTemplate><%# Eval("sig_aeroportoOrigem.codiata") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Resources, SolicitacaoPasse_Destino %>">
                        <ItemTemplate><%# Eval("sig_aeroportoDestino.codiata") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Resources, SolicitacaoPasse_ListagemDescricao %>">
                        <ItemTemplate>
                            <asp:Label ID="lblObservacao" runat="server" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="dtcancelado" HeaderText="<%$ Resources:Resources, SolicitacaoPasse_Cancelamento %>" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:ImageButton ID="ibtnCancelarPasse" runat="server" Visible="false" CausesValidation="false"
                                AlternateText="<%$ Resources:Resources, SolicitacaoPasse_Cancelamento %>" ToolTip="<%$ Resources:Resources, SolicitacaoPasse_Cancelamento %>"
                                OnClick="ibtnCancelarPasse_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div class="Botoes">
                <asp:Button ID="btnNovoPasse" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_NovoPasse %>" OnClick="btnNovoPasse_Click" CausesValidation="false" />
                <asp:Button ID="btnVoltarHome" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Voltar %>" OnClick="btnVoltarHome_Click" CausesValidation="false" />
            </div>
        </asp:View>
        <asp:View ID="vwInsere" runat="server">
            <asp:Panel ID="pnlPasseTripulanteExtra" runat="server" GroupingText="<%$ Resources:Resources, SolicitacaoPasse_NovoPasse %>">
                <table class="Formulario">
                    <tr>
                        <td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Cargo %>" /></td>
                        <td><asp:Label ID="lblCargo" runat="server" CssClass="ConteudoFixo" /></td>
                        <td><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_NomeGuerra %>" /></td>
                        <td><asp:Label ID="lblNomeGuerra" runat="server" CssClass="ConteudoFixo" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="Label8" runat="server" AssociatedControlID="txtNumeroVoo" Text="<%$ Resources:Resources, SolicitacaoPasse_NumeroVoo %>" /></td>
                        <td colspan="3">
                            <asp:TextBox ID="txtNumeroVoo" runat="server" MaxLength="4" Width="60px" />
                            <asp:RequiredFieldValidator ID="rfvNumeroVoo" runat="server" ControlToValidate="txtNumeroVoo" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, SolicitacaoPasse_VooObrigatorio %>" />
                            <asp:CompareValidator ID="cvNumeroVoo" runat="server" ControlToValidate="txtNumeroVoo" Operator="DataTypeCheck" Type="Integer" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, SolicitacaoPasse_VooNumerico %>" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Voo %>" /></td>
                        <td colspan="3">
                            <asp:Label ID="Label10" runat="server" AssociatedControlID="ddlAeropOrigem" Text="<%$ Resources:Resources, SolicitacaoPasse_De %>" />
                            <asp:DropDownList ID="ddlAeropOrigem" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvAeropOrigem" runat="server" ControlToValidate="ddlAeropOrigem" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, SolicitacaoPasse_DeObrigatorio %>" />
                            <asp:Label ID="Label11" runat="server" AssociatedControlID="ddlAeropDestino" Text="<%$ Resources:Resources, SolicitacaoPasse_Para %>" />
                            <asp:DropDownList ID="ddlAeropDestino" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvAeropDestino" runat="server" ControlToValidate="ddlAeropDestino" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, SolicitacaoPasse_ParaObrigatorio %>" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="Label12" runat="server" AssociatedControlID="txtDataVoo" Text="<%$ Resources:Resources, SolicitacaoPasse_DataVoo %>" /></td>
                        <td colspan="3">
                            <asp:TextBox ID="txtDataVoo" runat="server" MaxLength="10" Width="80px" />
                            <asp:RequiredFieldValidator ID="rfvDataVoo" runat="server" ControlToValidate="txtDataVoo" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, SolicitacaoPasse_DataVooObrigatorio %>" />
                            <asp:CompareValidator ID="cvDataVoo" runat="server" ControlToValidate="txtDataVoo" Operator="GreaterThanEqual" Type="Date" Display="Dynamic" Text="*"
                                ErrorMessage="<%$ Resources:Resources, SolicitacaoPasse_DataVooInvalida %>" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="Label13" runat="server" AssociatedControlID="txtObservacao" Text="<%$ Resources:Resources, SolicitacaoPasse_Observacao %>" /></td>
                        <td colspan="3">
                            <asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Width="400px" /><br />
                            <asp:Label ID="Label14" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_ObsEmbarque %>" CssClass="Observacao" />
                        </td>
                    </tr>
                </table>
            </asp:Panel>
            <div class="Botoes">
                <asp:Button ID="btnEnviar" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Enviar %>" OnClick="btnEnviar_Click" />
                <asp:Button ID="btnLimpar" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Limpar %>" OnClick="btnLimpar_Click" CausesValidation="false" />
                <asp:Button ID="btnVoltarConsultaPasse" runat="server" Text="<%$ Resources:Resources, SolicitacaoPasse_Voltar %>" OnClick="btnVoltarConsultaPasse_Click" CausesValidation="false" />
            </div>
            <asp:ValidationSummary ID="vsPasseTripulanteExtra" runat="server" ShowMessageBox="true" ShowSummary="false" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
