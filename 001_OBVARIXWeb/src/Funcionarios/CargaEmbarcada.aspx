<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="CargaEmbarcada.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.CargaEmbarcada" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="Carga Embarcada"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:MultiView ID="mvwCargaEmbarcada" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            <table>
                <tr>
                    <td><asp:Label ID="Label1" runat="server" Text="Período:" AssociatedControlID="txtPeriodoDe"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtPeriodoDe" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtPeriodoDe_MaskedEditExtender" runat="server" TargetControlID="txtPeriodoDe" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                        <ajaxToolkit:CalendarExtender ID="txtPeriodoDe_CalendarExtender" runat="server" TargetControlID="txtPeriodoDe" Format="dd/MM/yyyy"></ajaxToolkit:CalendarExtender>
                        <asp:CompareValidator ID="cvPeriodoDe" runat="server" ControlToValidate="txtPeriodoDe" Operator="DataTypeCheck" Type="Date" Display="None" ErrorMessage="O campo período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa)."></asp:CompareValidator>
                        <asp:RequiredFieldValidator ID="rfvPeriodoDe" runat="server" ControlToValidate="txtPeriodoDe" Display="None" ErrorMessage="Preencha o campo período, por favor."></asp:RequiredFieldValidator>
                        <asp:CompareValidator ID="cvPeriodo" runat="server" ControlToValidate="txtPeriodoDe" ControlToCompare="txtPeriodoAte" Operator="LessThanEqual" Type="Date" Display="None" ErrorMessage="A data inicial do período deve ser menor ou igual à data final do período."></asp:CompareValidator>
                    </td>
                    <td><asp:Label ID="Label2" runat="server" Text="até:" AssociatedControlID="txtPeriodoAte"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtPeriodoAte" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtPeriodoAte_MaskedEditExtender" runat="server" TargetControlID="txtPeriodoAte" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                        <ajaxToolkit:CalendarExtender ID="txtPeriodoAte_CalendarExtender" runat="server" TargetControlID="txtPeriodoAte" Format="dd/MM/yyyy"></ajaxToolkit:CalendarExtender>
                        <asp:CompareValidator ID="cvPeriodoAte" runat="server" ControlToValidate="txtPeriodoAte" Operator="DataTypeCheck" Type="Date" Display="None" ErrorMessage="O campo até só pode ser preenchido com datas válidas no formato (dd/mm/aaaa)."></asp:CompareValidator>
                        <asp:RequiredFieldValidator ID="rfvPeriodoAte" runat="server" ControlToValidate="txtPeriodoAte" Display="None" ErrorMessage="Preencha o campo até, por favor."></asp:RequiredFieldValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label3" runat="server" Text="Origem:" AssociatedControlID="txtOrigem"></asp:Label></td>
                    <td><asp:TextBox ID="txtOrigem" runat="server" MaxLength="3" Width="40px"></asp:TextBox></td>
                    <td><asp:Label ID="Label5" runat="server" Text="Voo:" AssociatedControlID="txtVoo"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtVoo" runat="server" MaxLength="4" Width="50px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtVoo_MaskedEditExtender" runat="server" TargetControlID="txtVoo" Mask="9999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:RadioButton ID="rdoAnalitico" runat="server" GroupName="TipoRelatorio" Text="Analítico" />
                        <asp:RadioButton ID="rdoSintetico" runat="server" GroupName="TipoRelatorio" Text="Sintético" Checked="true" />
                    </td>
                </tr>
            </table>
            <asp:Button ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
            <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome_Click" />
            <asp:ValidationSummary ID="vsCargaEmbarcada" runat="server" ShowMessageBox="true" ShowSummary="false" />
        </asp:View>
        <asp:View ID="vwRelatorio" runat="server">
            <asp:Button ID="btnNovaPesquisa" runat="server" Text="Nova Pesquisa" CausesValidation="false" OnClick="btnNovaPesquisa_Click" />
            <asp:Button ID="btnVoltarHome2" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome2_Click" />
            <table>
                <tr>
                    <th>Período:</th><td><asp:Label ID="lblPeriodoDe" runat="server"></asp:Label> até <asp:Label ID="lblPeriodoAte" runat="server"></asp:Label></td>
                    <th>Origem:</th><td><asp:Label ID="lblOrigem" runat="server"></asp:Label></td>
                    <th>Voo:</th><td><asp:Label ID="lblVoo" runat="server"></asp:Label></td>
                </tr>
            </table>
            <asp:Repeater ID="repRelatorioSintetico" runat="server" OnItemDataBound="repRelatorioSintetico_ItemDataBound">
                <HeaderTemplate>
                    <table border="1" cellspacing="0" cellpadding="2">
                        <tr><th>Data</th><th>Voo</th><th>Origem</th><th>Destino</th><th>Carga Paga</th><th>Carga Grátis</th><th>Correio AO</th><th>Correio LC</th><th>Peso Bruto</th></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <asp:Repeater ID="repRelatorioSinteticoVoos" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td><%# Eval("DataOperacao", "{0:dd/MM/yyyy}") %></td>
                                <td><%# Eval("NumeroVoo") %></td>
                                <td><%# Eval("Origem") %></td>
                                <td><%# Eval("Destino") %></td>
                                <td><%# Eval("CargaPaga") %></td>
                                <td><%# Eval("CargaGratis") %></td>
                                <td><%# Eval("CorreioAO") %></td>
                                <td><%# Eval("CorreioLC") %></td>
                                <td><%# Eval("PesoBruto") %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                    <tr>
                        <th colspan="4">Total do dia <%# Eval("DataOperacao", "{0:dd/MM/yyyy}") %></th>
                        <th><%# Eval("CargaPaga") %></th>
                        <th><%# Eval("CargaGratis") %></th>
                        <th><%# Eval("CorreioAO") %></th>
                        <th><%# Eval("CorreioLC") %></th>
                        <th><%# Eval("PesoBruto") %></th>
                    </tr>
                </ItemTemplate>
                <FooterTemplate>
                    </table>
                </FooterTemplate>
            </asp:Repeater>
            <asp:Repeater ID="repRelatorioAnalitico" runat="server" OnItemDataBound="repRelatorioAnalitico_ItemDataBound">
                <HeaderTemplate>
                    <table border="1" cellspacing="0" cellpadding="2">
                </HeaderTemplate>
                <ItemTemplate>
                    <asp:Repeater ID="repRelatorioAnaliticoEtapas" runat="server" OnItemDataBound="repRelatorioAnaliticoEtapas_ItemDataBound">
                        <ItemTemplate>
                            <tr>
                                <th colspan="13" align="left"><%# Eval("DataOperacao", "{0:dd/MM/yyyy}") %> - Voo <%# Eval("NumeroVoo") %> - <%# Eval("Prefixo") %> - <%# Eval("Origem") %> -&gt; <%# Eval("Destino") %></th>
                            </tr>
                            <tr><th>ULD</th><th>Id ULD</th><th>Tipo ULD</th><th>Posição</th><th>Cubagem</th><th>Carga Paga</th><th>Carga Grátis</th><th>Correio AO</th><th>Correio LC</th><th>Peso Bruto</th><th>Tipos de Carga</th><th colspan="2">Observação</th></tr>
                            <asp:Repeater ID="repRelatorioAnaliticoDetalheEtapa" runat="server" OnItemDataBound="repRelatorioAnaliticoDetalheEtapa_ItemDataBound">
                                <ItemTemplate>
                                    <tr>
                                        <td><asp:CheckBox ID="chkFlgUld" runat="server" /></td>
                                        <td><%# Eval("IdUld") %></td>
                                        <td><%# Eval("TipoUld") %></td>
                                        <td><%# Eval("Posicao") %></td>
                                        <td><asp:Label ID="lblCubagem" runat="server"></asp:Label></td>
                                        <td><%# Eval("CargaPaga") %></td>
                                        <td><%# Eval("CargaGratis") %></td>
                                        <td><%# Eval("CorreioAO") %></td>
                                        <td><%# Eval("CorreioLC") %></td>
                                        <td><%# Eval("PesoBruto") %></td>
                                        <td><%# Eval("CodTipoCarga1") %> <%# Eval("CodTipoCarga2") %> <%# Eval("CodTipoCarga3") %></td>
                                        <td colspan="2"><asp:Label ID="lblObservacao" runat="server"></asp:Label></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                            <tr>
                                <th colspan="5">Total da etapa</th>
                                <th><%# Eval("CargaPaga") %></th>
                                <th><%# Eval("CargaGratis") %></th>
                                <th><%# Eval("CorreioAO") %></th>
                                <th><%# Eval("CorreioLC") %></th>
                                <th><%# Eval("PesoBruto") %></th>
                                <th colspan="3"></th>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                    <tr>
                        <th colspan="5">Total do dia <%# Eval("DataOperacao", "{0:dd/MM/yyyy}") %></th>
                        <th><%# Eval("CargaPaga") %></th>
                        <th><%# Eval("CargaGratis") %></th>
                        <th><%# Eval("CorreioAO") %></th>
                        <th><%# Eval("CorreioLC") %></th>
                        <th><%# Eval("PesoBruto") %></th>
                        <th colspan="3"></th>
                    </tr>
                </ItemTemplate>
                <FooterTemplate>
                    </table>
                </FooterTemplate>
            </asp:Repeater>
        </asp:View>
    </asp:MultiView>
</asp:Content>
