<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="DiarioBordo.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.DiarioBordo" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="Diário de Bordo"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:MultiView ID="mvwDiarioBordo" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            <table>
                <tr>
                    <td><asp:Label ID="Label1" runat="server" Text="Data:" AssociatedControlID="txtData"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtData" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtData_MaskedEditExtender" runat="server" TargetControlID="txtData" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                        <ajaxToolkit:CalendarExtender ID="txtData_CalendarExtender" runat="server" TargetControlID="txtData" Format="dd/MM/yyyy"></ajaxToolkit:CalendarExtender>
                        <asp:CompareValidator ID="cvData" runat="server" ControlToValidate="txtData" Operator="DataTypeCheck" Type="Date" Display="None" ErrorMessage="O campo data só pode ser preenchido com datas válidas no formato (dd/mm/aaaa)."></asp:CompareValidator>
                        <asp:RequiredFieldValidator ID="rfvData" runat="server" ControlToValidate="txtData" Display="None" ErrorMessage="Preencha o campo data, por favor."></asp:RequiredFieldValidator>
                    </td>
                    <td><asp:Label ID="Label5" runat="server" Text="Voo:" AssociatedControlID="txtVoo"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtVoo" runat="server" MaxLength="4" Width="50px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtVoo_MaskedEditExtender" runat="server" TargetControlID="txtVoo" Mask="9999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                    </td>
                    <td><asp:Label ID="Label3" runat="server" Text="Base:" AssociatedControlID="txtBase"></asp:Label></td>
                    <td><asp:TextBox ID="txtBase" runat="server" MaxLength="4" Width="50px"></asp:TextBox></td>
                </tr>
            </table>
            <asp:Button ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
            <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome_Click" />
            <asp:GridView ID="gvDiarioBordo" runat="server" AutoGenerateColumns="false" AllowSorting="true"
                DataKeyNames="SeqVooDia,SeqTrecho" EmptyDataText="Nenhum voo encontrado."
                OnRowCreated="gvDiarioBordo_RowCreated" OnRowCommand="gvDiarioBordo_RowCommand" OnSorting="gvDiarioBordo_Sorting">
                <RowStyle BackColor="#FFFFFF" />
                <AlternatingRowStyle BackColor="#EEEEEE" />
                <Columns>
                    <asp:BoundField DataField="DataOperacao" HeaderText="Data" SortExpression="DataOperacao" DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:BoundField DataField="NumeroVoo" HeaderText="Voo" SortExpression="NumeroVoo" />
                    <asp:BoundField DataField="CodigoFrota" HeaderText="Frota" SortExpression="CodigoFrota" />
                    <asp:BoundField DataField="Aeronave" HeaderText="Aeronave" SortExpression="Aeronave" />
                    <asp:BoundField DataField="CodIataAeroportoOrigem" HeaderText="Origem" SortExpression="CodIataAeroportoOrigem" />
                    <asp:BoundField DataField="CodIataAeroportoDestino" HeaderText="Destino" SortExpression="CodIataAeroportoDestino" />
                    <asp:BoundField DataField="PartidaPrevista" HeaderText="Partida Prevista" SortExpression="PartidaPrevista" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:BoundField DataField="ChegadaPrevista" HeaderText="Chegada Prevista" SortExpression="ChegadaPrevista" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:BoundField DataField="PartidaMotor" HeaderText="Partida Motor" SortExpression="PartidaMotor" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:BoundField DataField="CorteMotor" HeaderText="Corte Motor" SortExpression="CorteMotor" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="vwDetalheRegistro" runat="server">
            <table>
                <tr>
                    <td>Voo:</td><td><asp:Label ID="lblVoo" runat="server"></asp:Label></td>
                    <td>Aeronave:</td><td><asp:Label ID="lblAeronave" runat="server"></asp:Label></td>
                    <td>Origem:</td><td><asp:Label ID="lblOrigem" runat="server"></asp:Label></td>
                    <td>Destino:</td><td><asp:Label ID="lblDestino" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td>Partida Prevista:</td><td><asp:Label ID="lblPartidaPrev" runat="server"></asp:Label></td>
                    <td>Chegada Prevista:</td><td><asp:Label ID="lblChegadaPrev" runat="server"></asp:Label></td>
                    <td>Partida:</td><td><asp:Label ID="lblPartida" runat="server"></asp:Label></td>
                    <td>Chegada:</td><td><asp:Label ID="lblChegada" runat="server"></asp:Label></td>
                </tr>
            </table>
            <asp:Panel ID="pnlDiarioDeBordo" runat="server" GroupingText="Diário de Bordo">
                <asp:TextBox ID="txtDiarioBordo" runat="server" MaxLength="20"></asp:TextBox>
                <asp:RequiredFieldValidator ID="rfvDiarioBordo" runat="server" ControlToValidate="txtDiarioBordo" Display="None" ErrorMessage="Preencha o campo Diário de Bordo, por favor."></asp:RequiredFieldValidator>
            </asp:Panel>
            <asp:Panel ID="pnlHorarios" runat="server" GroupingText="Horários">
                <table>
                    <tr>
                        <td>Partida Motor:</td>
                        <td>
                            <asp:TextBox ID="txtDataPartidaMotor" runat="server" MaxLength="16" Width="120px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtDataPartidaMotor_MaskedEditExtender" runat="server" TargetControlID="txtDataPartidaMotor" Mask="99/99/9999 99:99" MaskType="DateTime"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvDataPartidaMotor" runat="server" ControlToValidate="txtDataPartidaMotor" Display="None" ErrorMessage="Preencha o campo Horários -> Partida Motor, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Decolagem:</td>
                        <td>
                            <asp:TextBox ID="txtDataDecolagem" runat="server" MaxLength="16" Width="120px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtDataDecolagem_MaskedEditExtender" runat="server" TargetControlID="txtDataDecolagem" Mask="99/99/9999 99:99" MaskType="DateTime"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvDataDecolagem" runat="server" ControlToValidate="txtDataDecolagem" Display="None" ErrorMessage="Preencha o campo Horários -> Decolagem, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Pouso:</td>
                        <td>
                            <asp:TextBox ID="txtDataPouso" runat="server" MaxLength="16" Width="120px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtDataPouso_MaskedEditExtender" runat="server" TargetControlID="txtDataPouso" Mask="99/99/9999 99:99" MaskType="DateTime"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvDataPouso" runat="server" ControlToValidate="txtDataPouso" Display="None" ErrorMessage="Preencha o campo Horários -> Pouso, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Corte Motor:</td>
                        <td>
                            <asp:TextBox ID="txtDataCorteMotor" runat="server" MaxLength="16" Width="120px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtDataCorteMotor_MaskedEditExtender" runat="server" TargetControlID="txtDataCorteMotor" Mask="99/99/9999 99:99" MaskType="DateTime"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvDataCorteMotor" runat="server" ControlToValidate="txtDataCorteMotor" Display="None" ErrorMessage="Preencha o campo Horários -> Corte Motor, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                </table>
            </asp:Panel>
            <asp:Panel ID="pnlCombustivel" runat="server" GroupingText="Combustível">
                <table>
                    <tr>
                        <td>Partida Motor:</td>
                        <td>
                            <asp:TextBox ID="txtCombPartidaMotor" runat="server" MaxLength="6" Width="70px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtCombPartidaMotor_MaskedEditExtender" runat="server" TargetControlID="txtCombPartidaMotor" Mask="999999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvCombPartidaMotor" runat="server" ControlToValidate="txtCombPartidaMotor" Display="None" ErrorMessage="Preencha o campo Combustível -> Partida Motor, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Decolagem:</td>
                        <td><asp:TextBox ID="txtCombDecolagem" runat="server" MaxLength="6" Width="70px"></asp:TextBox></td>
                        <td>Pouso:</td>
                        <td><asp:TextBox ID="txtCombPouso" runat="server" MaxLength="6" Width="70px"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td>Corte Motor:</td>
                        <td>
                            <asp:TextBox ID="txtCombCorteMotor" runat="server" MaxLength="6" Width="70px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtCombCorteMotor_MaskedEditExtender" runat="server" TargetControlID="txtCombCorteMotor" Mask="999999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvCombCorteMotor" runat="server" ControlToValidate="txtCombCorteMotor" Display="None" ErrorMessage="Preencha o campo Combustível -> Corte Motor, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Fuel Used:</td>
                        <td>
                            <asp:TextBox ID="txtCombTotal" runat="server" MaxLength="6" Width="70px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtCombTotal_MaskedEditExtender" runat="server" TargetControlID="txtCombTotal" Mask="999999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvCombTotal" runat="server" ControlToValidate="txtCombTotal" Display="None" ErrorMessage="Preencha o campo Combustível -> Fuel Used, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                </table>
            </asp:Panel>
            <asp:Panel ID="pnlPeso" runat="server" GroupingText="Peso">
                Peso de Decolagem:
                <asp:TextBox ID="txtPesoDecolagem" runat="server" MaxLength="6" Width="70px"></asp:TextBox>
                <ajaxToolkit:MaskedEditExtender ID="txtPesoDecolagem_MaskedEditExtender" runat="server" TargetControlID="txtPesoDecolagem" Mask="999999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                <asp:RequiredFieldValidator ID="rfvPesoDecolagem" runat="server" ControlToValidate="txtPesoDecolagem" Display="None" ErrorMessage="Preencha o campo Peso -> Peso de Decolagem, por favor."></asp:RequiredFieldValidator>
            </asp:Panel>
            <asp:Panel ID="pnlTripulantes" runat="server" GroupingText="Tripulantes">
                <asp:Repeater ID="repTripulantes" runat="server">
                    <HeaderTemplate><table><tr><th>Ordem</th><th>Cargo</th><th>Função</th><th>Nome de Guerra</th><th>DAC</th></tr></HeaderTemplate>
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("Ordem") %></td>
                            <td><%# Eval("CodCargo") %></td>
                            <td><%# Eval("CodFuncaoBordo") %></td>
                            <td><%# Eval("NomeGuerra") %></td>
                            <td><%# Eval("CodDac") %></td>
                        </tr>
                    </ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
            </asp:Panel>
            <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
            <asp:Button ID="btnConversaoLibraKg" runat="server" Text="Converter lb → kg" CausesValidation="false" OnClick="btnConversaoLibraKg_Click" />
            <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsDiarioBordo" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
