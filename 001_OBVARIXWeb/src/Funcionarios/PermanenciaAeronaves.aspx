<%@ Page Language="C#" MasterPageFile="~/Funcionarios/Funcionarios.Master" AutoEventWireup="true" CodeBehind="PermanenciaAeronaves.aspx.cs" Inherits="OBVARIX.Web.Funcionarios.PermanenciaAeronaves" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
    <script type="text/javascript" src="../Scripts/Core.js"></script>
    <style type="text/css">
        .Visivel { display: inline; }
        .Invisivel { display: none; }
        .ConteudoEditavel { background-color: #FFFFFF; }
        .ConteudoFixo { background-color: #EEEEEE; }
    </style>
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server" Text="Registro de Permanência de Aeronaves"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:MultiView ID="mvwPermanenciaAeronaves" runat="server">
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
                    <td><asp:Label ID="Label1" runat="server" Text="Aeronave:" AssociatedControlID="txtAeronave"></asp:Label></td>
                    <td><asp:TextBox ID="txtAeronave" runat="server" MaxLength="10" Width="80px"></asp:TextBox></td>
                    <td><asp:Label ID="Label3" runat="server" Text="Base:" AssociatedControlID="txtBase"></asp:Label></td>
                    <td><asp:TextBox ID="txtBase" runat="server" MaxLength="4" Width="50px"></asp:TextBox></td>
                    <td><asp:Label ID="Label5" runat="server" Text="Tipo:" AssociatedControlID="ddlTipoPermanencia"></asp:Label></td>
                    <td>
                        <asp:DropDownList ID="ddlTipoPermanencia" runat="server">
                            <asp:ListItem Value="" Text=""></asp:ListItem>
                            <asp:ListItem Value="P" Text="Pátio"></asp:ListItem>
                            <asp:ListItem Value="M" Text="Manobra"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
            </table>
            <asp:Button ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
            <asp:Button ID="btnNovoRegistro" runat="server" Text="Novo Registro" CausesValidation="false" OnClick="btnNovoRegistro_Click" />
            <asp:Button ID="btnVoltarHome" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltarHome_Click" />
            <asp:GridView ID="gvPermanenciaAeronaves" runat="server" AutoGenerateColumns="false" AllowSorting="true"
                DataKeyNames="SeqAeroporto,AeronavePrefixo,DataInicio" EmptyDataText="Nenhum registro encontrado."
                OnRowCreated="gvPermanenciaAeronaves_RowCreated" OnRowCommand="gvPermanenciaAeronaves_RowCommand"
                OnSorting="gvPermanenciaAeronaves_Sorting" OnRowDataBound="gvPermanenciaAeronaves_RowDataBound">
                <RowStyle BackColor="#FFFFFF" />
                <AlternatingRowStyle BackColor="#EEEEEE" />
                <Columns>
                    <asp:BoundField DataField="CodIataAerop" HeaderText="Aeroporto" SortExpression="CodIataAerop" />
                    <asp:BoundField DataField="AeronavePrefixoRed" HeaderText="Aeronave" SortExpression="AeronavePrefixoRed" />
                    <asp:BoundField DataField="DataInicio" HeaderText="Início" SortExpression="DataInicio" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:BoundField DataField="DataFim" HeaderText="Fim" SortExpression="DataFim" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:BoundField DataField="TipoPermanenciaExtenso" HeaderText="Tipo" SortExpression="TipoPermanenciaExtenso" />
                    <asp:TemplateField HeaderText="Observação" SortExpression="Observacao">
                        <ItemTemplate><asp:Label ID="lblObservacao" runat="server"></asp:Label></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="vwDetalheRegistro" runat="server">
            <asp:Panel ID="pnlPermanenciaAeronave" runat="server">
                <table>
                    <tr>
                        <td>Aeroporto:</td>
                        <td>
                            <asp:DropDownList ID="ddlAeroporto" runat="server" CssClass="ConteudoEditavel"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvAeroporto" runat="server" ControlToValidate="ddlAeroporto" Display="None" ErrorMessage="Selecione um Aeroporto, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Aeronave:</td>
                        <td>
                            <asp:DropDownList ID="ddlAeronave" runat="server" CssClass="ConteudoEditavel"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvAeronave" runat="server" ControlToValidate="ddlAeronave" Display="None" ErrorMessage="Selecione uma Aeronave, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Data do Voo:</td>
                        <td>
                            <asp:TextBox ID="txtDataVoo" runat="server" Width="120px" CssClass="ConteudoEditavel"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtDataVoo_MaskedEditExtender" runat="server" TargetControlID="txtDataVoo" Mask="99/99/9999" MaskType="Date"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvDataVoo" runat="server" ControlToValidate="txtDataVoo" Display="None" ErrorMessage="Preencha o campo Data do Voo, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Voo:</td>
                        <td>
                            <asp:TextBox ID="txtVoo" runat="server" MaxLength="4" Width="50px" CssClass="ConteudoEditavel"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtVoo_MaskedEditExtender" runat="server" TargetControlID="txtVoo" Mask="9999" MaskType="Number"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvVoo2" runat="server" ControlToValidate="txtVoo" Display="None" ErrorMessage="Preencha o campo Voo, por favor."></asp:RequiredFieldValidator>
                            <asp:Button ID="btnCarregarDatasPermanencia" runat="server" Text="Carregar Datas" CausesValidation="false" OnClick="btnCarregarDatasPermanencia_Click" />
                            <span id="AjaxCarregando" class="Invisivel"><asp:Image ID="imgCarregando" runat="server" AlternateText="Carregando..." /></span>
                        </td>
                    </tr>
                    <tr>
                        <td>Início:</td>
                        <td>
                            <asp:TextBox ID="txtInicio" runat="server" MaxLength="16" Width="120px" CssClass="ConteudoEditavel"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtInicio_MaskedEditExtender" runat="server" TargetControlID="txtInicio" Mask="99/99/9999 99:99" MaskType="DateTime"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvInicio" runat="server" ControlToValidate="txtInicio" Display="None" ErrorMessage="Preencha o campo Início, por favor."></asp:RequiredFieldValidator>
                        </td>
                        <td>Fim:</td>
                        <td>
                            <asp:TextBox ID="txtFim" runat="server" MaxLength="16" Width="120px"></asp:TextBox>
                            <ajaxToolkit:MaskedEditExtender ID="txtFim_MaskedEditExtender" runat="server" TargetControlID="txtFim" Mask="99/99/9999 99:99" MaskType="DateTime"></ajaxToolkit:MaskedEditExtender>
                            <asp:RequiredFieldValidator ID="rfvFim" runat="server" ControlToValidate="txtFim" Display="None" ErrorMessage="Preencha o campo Fim, por favor."></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td>Observação:</td>
                        <td colspan="3"><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td>Tipo:</td>
                        <td colspan="3">
                            <asp:RadioButton ID="rdoPatio" runat="server" GroupName="TipoPermanencia" Text="Pátio" Checked="true" />
                            <asp:RadioButton ID="rdoManobra" runat="server" GroupName="TipoPermanencia" Text="Manobra" />
                        </td>
                    </tr>
                </table>
            </asp:Panel>
            <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
            <asp:Button ID="btnExcluir" runat="server" Text="Excluir" CausesValidation="false" Visible="false" OnClick="btnExcluir_Click" />
            <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
        </asp:View>
    </asp:MultiView>
    <asp:ValidationSummary ID="vsPermanenciaAeronaves" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
