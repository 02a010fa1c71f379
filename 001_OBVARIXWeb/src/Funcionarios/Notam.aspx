<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="Notam.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.Notam" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="Notam"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:MultiView ID="mvwPedidos" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            Código ICAO:
            <asp:TextBox ID="txtCodigoIcao" runat="server" MaxLength="4" Width="50px"></asp:TextBox>
            <asp:Button ID="btnAtualizarLista" runat="server" Text="Atualizar Lista" CausesValidation="false" OnClick="btnAtualizarLista_Click" />
            <asp:GridView ID="gvPedidos" runat="server" AutoGenerateColumns="false" AllowSorting="true"
                DataKeyNames="SeqNotam" EmptyDataText="Nenhum NOTAM encontrado."
                OnRowCreated="gvPedidos_RowCreated" OnRowCommand="gvPedidos_RowCommand"
                OnSorting="gvPedidos_Sorting" OnRowDataBound="gvPedidos_RowDataBound">
                <RowStyle BackColor="#FFFFFF" />
                <AlternatingRowStyle BackColor="#EEEEEE" />
                <Columns>
                    <asp:BoundField DataField="CodigoIcao" HeaderText="ICAO" SortExpression="CodigoIcao" />
                    <asp:BoundField DataField="DataAtualizacaoFormatada" HeaderText="Atualização" SortExpression="DataAtualizacao" />
                    <asp:BoundField DataField="ResumoFormatado" HeaderText="Resumo" SortExpression="Resumo" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:Button ID="btnDisponibilizar" runat="server" Text="Disponibilizar" CausesValidation="false" CommandName="Disponibilizar" CommandArgument='<%# Container.DataItemIndex %>' Visible='<%# Eval("Indisponivel") %>' />
                            <asp:Button ID="btnOcultar" runat="server" Text="Ocultar" CausesValidation="false" CommandName="Ocultar" CommandArgument='<%# Container.DataItemIndex %>' Visible='<%# Eval("Disponivel") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="vwDetalheRegistro" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronave" runat="server">
                <table>
                    <tr>
                        <td>Data:</td>
                        <td>
                            <asp:TextBox ID="txtData" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtData_MaskedEditExtender" runat="server" TargetControlID="txtData" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvData" runat="server" ControlToValidate="txtData" Display="None" ErrorMessage="Preencha o campo Data, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Observação:</td>
                        <td><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
                    </tr>
                </table>
            </asp:Panel>
            <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
            <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
        </asp:View>
        <asp:View ID="vwParticipantes" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronaveEdit" runat="server">
                <table>
                    <tr><td>Data de Envio:</td><td><asp:TextBox ID="txtDataEnvio" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
                    <tr><td>Voo:</td><td><asp:TextBox ID="txtNumeroVoo" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
                    <tr><td>Data de Operação:</td><td><asp:TextBox ID="txtDataOperacao" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
                    <tr><td>Status:</td><td><asp:TextBox ID="txtStatus" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
                    <tr><td>Retorno:</td><td><asp:TextBox ID="txtRetornoAmos" runat="server" ReadOnly="true" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td></tr>
                    <tr><td>Erro Interno:</td><td><asp:TextBox ID="txtErroInterno" runat="server" ReadOnly="true" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td></tr>
                </table>
            </asp:Panel>
            <asp:Button ID="btnVoltarAmosLista" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarAmosLista_Click1" />
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsPedidos" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
