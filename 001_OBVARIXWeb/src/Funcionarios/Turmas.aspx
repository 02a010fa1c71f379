<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="Turmas.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.Turmas" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="Turmas"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:MultiView ID="mvwTurmas" runat="server">
        <asp:View ID="vwConsulta" runat="server">
            <table>
                <tr>
                    <td><asp:Label ID="Label2" runat="server" Text="Período:" AssociatedControlID="txtPeriodoDe"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtPeriodoDe" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtPeriodoDe_MaskedEditExtender" runat="server" TargetControlID="txtPeriodoDe" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                        <ajaxToolkit:CalendarExtender ID="txtPeriodoDe_CalendarExtender" runat="server" TargetControlID="txtPeriodoDe" Format="dd/MM/yyyy"></ajaxToolkit:CalendarExtender>
                        <asp:CompareValidator ID="cvPeriodoDe" runat="server" ControlToValidate="txtPeriodoDe" Operator="DataTypeCheck" Type="Date" Display="None" ErrorMessage="O campo inicial do período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa)."></asp:CompareValidator>
                        <asp:RequiredFieldValidator ID="rfvPeriodoDe" runat="server" ControlToValidate="txtPeriodoDe" Display="None" ErrorMessage="Preencha o campo inicial do período, por favor."></asp:RequiredFieldValidator>
                    </td>
                    <td><asp:Label ID="Label4" runat="server" Text="até" AssociatedControlID="txtPeriodoAte"></asp:Label></td>
                    <td>
                        <asp:TextBox ID="txtPeriodoAte" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                        <ajaxToolkit:MaskedEditExtender ID="txtPeriodoAte_MaskedEditExtender" runat="server" TargetControlID="txtPeriodoAte" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                        <ajaxToolkit:CalendarExtender ID="txtPeriodoAte_CalendarExtender" runat="server" TargetControlID="txtPeriodoAte" Format="dd/MM/yyyy"></ajaxToolkit:CalendarExtender>
                        <asp:CompareValidator ID="cvPeriodoAte" runat="server" ControlToValidate="txtPeriodoAte" Operator="DataTypeCheck" Type="Date" Display="None" ErrorMessage="O campo final do período só pode ser preenchido com datas válidas no formato (dd/mm/aaaa)."></asp:CompareValidator>
                        <asp:RequiredFieldValidator ID="rfvPeriodoAte" runat="server" ControlToValidate="txtPeriodoAte" Display="None" ErrorMessage="Preencha o campo final do período, por favor."></asp:RequiredFieldValidator>
                        <asp:CompareValidator ID="cvPeriodo" runat="server" ControlToValidate="txtPeriodoAte" ControlToCompare="txtPeriodoDe" Operator="GreaterThanEqual" Type="Date" Display="None" ErrorMessage="A data inicial do período deve ser menor ou igual à data final do período."></asp:CompareValidator>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label1" runat="server" Text="Tripulante:" AssociatedControlID="txtNomeGuerra"></asp:Label></td>
                    <td><asp:TextBox ID="txtNomeGuerra" runat="server" MaxLength="20"></asp:TextBox></td>
                    <td><asp:Label ID="Label3" runat="server" Text="Aeroporto:" AssociatedControlID="ddlAeroportoFiltro"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlAeroportoFiltro" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label6" runat="server" Text="Cargo:" AssociatedControlID="ddlCargo"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlCargo" runat="server"></asp:DropDownList></td>
                    <td><asp:Label ID="Label7" runat="server" Text="Base:" AssociatedControlID="ddlBase"></asp:Label></td>
                    <td><asp:DropDownList ID="ddlBase" runat="server"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label5" runat="server" Text="Atividade:" AssociatedControlID="ddlAtividadeFiltro"></asp:Label></td>
                    <td colspan="3"><asp:DropDownList ID="ddlAtividadeFiltro" runat="server"></asp:DropDownList></td>
                </tr>
            </table>
            <asp:Button ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
            <asp:Button ID="btnNovoRegistro" runat="server" Text="Nova Turma" CausesValidation="false" OnClick="btnNovoRegistro_Click" />
            <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome_Click" />
            <asp:GridView ID="gvTurmas" runat="server" AutoGenerateColumns="false" AllowSorting="true"
                DataKeyNames="SeqTurma" EmptyDataText="Nenhuma turma encontrada."
                OnRowCreated="gvTurmas_RowCreated" OnRowCommand="gvTurmas_RowCommand"
                OnSorting="gvTurmas_Sorting" OnRowDataBound="gvTurmas_RowDataBound">
                <RowStyle BackColor="#FFFFFF" />
                <AlternatingRowStyle BackColor="#EEEEEE" />
                <Columns>
                    <asp:ButtonField CommandName="Select" Text="Selecionar" CausesValidation="false" />
                    <asp:BoundField DataField="InicioDataFormatada" HeaderText="Início" SortExpression="InicioData" />
                    <asp:BoundField DataField="InicioHoraFormatada" HeaderText="Hora Início" SortExpression="InicioHora" />
                    <asp:BoundField DataField="FimDataFormatada" HeaderText="Fim" SortExpression="FimData" />
                    <asp:BoundField DataField="FimHoraFormatada" HeaderText="Hora Fim" SortExpression="FimHora" />
                    <asp:BoundField DataField="Aeroporto" HeaderText="Aeroporto" SortExpression="Aeroporto" />
                    <asp:BoundField DataField="Atividade" HeaderText="Atividade" SortExpression="Atividade" />
                    <asp:BoundField DataField="QuantidadesParticipantes" HeaderText="Participantes" SortExpression="QuantidadesParticipantes" />
                    <asp:BoundField DataField="Observacao" HeaderText="Observação" SortExpression="Observacao" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:Button ID="btnExcluirTurma" runat="server" Text="Excluir" CausesValidation="false" CommandName="Excluir" CommandArgument='<%# Container.DataItemIndex %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="vwDetalheRegistro" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronave" runat="server">
                <table>
                    <tr>
                        <td>Atividade:</td>
                        <td>
                            <asp:DropDownList ID="ddlAtividade" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAtividade_SelectedIndexChanged"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvAtividade" runat="server" ControlToValidate="ddlAtividade" Display="None" ErrorMessage="Selecione uma Atividade, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Aeroporto:</td>
                        <td>
                            <asp:DropDownList ID="ddlAeroporto" runat="server"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvAeroporto" runat="server" ControlToValidate="ddlAeroporto" Display="None" ErrorMessage="Selecione um Aeroporto, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Início:</td>
                        <td>
                            <asp:TextBox ID="txtInicio" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtInicio_MaskedEditExtender" runat="server" TargetControlID="txtInicio" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvInicio" runat="server" ControlToValidate="txtInicio" Display="None" ErrorMessage="Preencha o campo Início, por favor."></asp:RequiredFieldValidator>
                            <asp:TextBox ID="txtInicioHora" runat="server" MaxLength="5" Width="45px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtInicioHora" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtInicioHora" Display="None" ErrorMessage="Preencha o campo Hora Início, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Fim:</td>
                        <td>
                            <asp:TextBox ID="txtFim" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtFim_MaskedEditExtender" runat="server" TargetControlID="txtFim" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvFim" runat="server" ControlToValidate="txtFim" Display="None" ErrorMessage="Preencha o campo Fim, por favor."></asp:RequiredFieldValidator>
                            <asp:TextBox ID="txtFimHora" runat="server" MaxLength="5" Width="45px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFimHora" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtFimHora" Display="None" ErrorMessage="Preencha o campo Hora Fim, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Observação:</td>
                        <td colspan="3"><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
                    </tr>
                </table>
            </asp:Panel>
            <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
            <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
        </asp:View>
        <asp:View ID="vwParticipantes" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronaveEdit" runat="server" GroupingText="Turma">
                <table>
                    <tr>
                        <td>Atividade:</td>
                        <td>
                            <asp:DropDownList ID="ddlAtividadeEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAtividadeEdit_SelectedIndexChanged"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvAtividadeEdit" runat="server" ControlToValidate="ddlAtividadeEdit" Display="Dynamic" Text="*" ValidationGroup="Editar" ErrorMessage="Selecione uma Atividade, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Aeroporto:</td>
                        <td>
                            <asp:DropDownList ID="ddlAeroportoEdit" runat="server"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvAeroportoEdit" runat="server" ControlToValidate="ddlAeroportoEdit" Display="Dynamic" Text="*" ValidationGroup="Editar" ErrorMessage="Selecione um Aeroporto, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Início:</td>
                        <td>
                            <asp:TextBox ID="txtInicioEdit" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtInicioEdit_MaskedEditExtender" runat="server" TargetControlID="txtInicioEdit" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvInicioEdit" runat="server" ControlToValidate="txtInicioEdit" Display="Dynamic" Text="*" ValidationGroup="Editar" ErrorMessage="Preencha o campo Início, por favor."></asp:RequiredFieldValidator>
                            <asp:TextBox ID="txtInicioHoraEdit" runat="server" MaxLength="5" Width="45px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtInicioHoraEdit" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtInicioHoraEdit" Display="Dynamic" Text="*" ValidationGroup="Editar" ErrorMessage="Preencha o campo Hora Início, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Fim:</td>
                        <td>
                            <asp:TextBox ID="txtFimEdit" runat="server" MaxLength="10" Width="80px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtFim_MaskedEditExtenderEdit" runat="server" TargetControlID="txtFimEdit" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtFimEdit" Display="Dynamic" Text="*" ValidationGroup="Editar" ErrorMessage="Preencha o campo Fim, por favor."></asp:RequiredFieldValidator>
                            <asp:TextBox ID="txtFimHoraEdit" runat="server" MaxLength="5" Width="45px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="txtFimHoraEdit" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtFimHoraEdit" Display="Dynamic" Text="*" ValidationGroup="Editar" ErrorMessage="Preencha o campo Hora Fim, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Observação:</td>
                        <td colspan="3"><asp:TextBox ID="txtObservacaoEdit" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
                    </tr>
                </table>
                <asp:Button ID="btnEditar" runat="server" Text="Gravar Turma" ValidationGroup="Editar" OnClick="btnEditar_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="Participantes">
                <table>
                    <tr>
                        <td>Tripulante:</td>
                        <td>
                            <asp:DropDownList ID="ddlTripulante" runat="server"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="ddlTripulante" Display="Dynamic" Text="*" ValidationGroup="Participante" ErrorMessage="Selecione um Tripulante, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Função:</td>
                        <td>
                            <asp:DropDownList ID="ddlFuncao" runat="server"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="ddlFuncao" Display="Dynamic" Text="*" ValidationGroup="Participante" ErrorMessage="Selecione uma Função, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Observação:</td>
                        <td colspan="3"><asp:TextBox ID="txtObervacaoParticipante" runat="server" MaxLength="100" Width="400px"></asp:TextBox></td>
                    </tr>
                </table>
                <asp:Button ID="Button1" runat="server" Text="Incluir Participante" ValidationGroup="Participante" OnClick="btnGravarParticipante_Click" />
                <asp:GridView ID="gvParticipantes" runat="server" AutoGenerateColumns="false"
                    DataKeyNames="seqturma,seqtripulante" EmptyDataText="Nenhum participante."
                    OnRowCommand="gvTripulante_RowCommand" OnRowDataBound="gvParticipantes_RowDataBound">
                    <RowStyle BackColor="#FFFFFF" />
                    <AlternatingRowStyle BackColor="#EEEEEE" />
                    <Columns>
                        <asp:BoundField DataField="Nome" HeaderText="Tripulante" />
                        <asp:BoundField DataField="Funcao" HeaderText="Função" />
                        <asp:BoundField DataField="Observacao" HeaderText="Observação" />
                        <asp:ButtonField ButtonType="Button" CommandName="Excluir" Text="Excluir" CausesValidation="false" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Button ID="Button5" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarListaTurmas_Click" />
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsTurmas" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
