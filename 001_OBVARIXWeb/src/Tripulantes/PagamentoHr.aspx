<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="PagamentoHr.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.PagamentoHr" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblSubtitulo" runat="server" Text="<%$ Resources:Resources, ControleHr_Titulo %>" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <table class="Formulario">
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, Controle_Tripulante %>" /></td>
            <td colspan="4"><asp:Label ID="lblTripulante" runat="server" CssClass="ConteudoFixo" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label2" runat="server" AssociatedControlID="txtDataInicio" Text="<%$ Resources:Resources, Controle_Inicio %>" /></td>
            <td>
                <asp:TextBox ID="txtDataInicio" runat="server" MaxLength="10" Width="80px" />
                <ajaxToolkit:MaskedEditExtender ID="txtDataInicio_MaskedEditExtender" runat="server" TargetControlID="txtDataInicio" Mask="99/99/9999" MaskType="Date" />
                <asp:CompareValidator ID="cvData" runat="server" ControlToValidate="txtDataInicio" Operator="DataTypeCheck" Type="Date" Display="Dynamic" Text="*"
                    ErrorMessage="<%$ Resources:Resources, Controle_Inicio_DataInvalida %>" />
                <asp:RequiredFieldValidator ID="rfvData" runat="server" ControlToValidate="txtDataInicio" Display="Dynamic" Text="*"
                    ErrorMessage="<%$ Resources:Resources, Controle_Inicio_DataObrigatoria %>" />
            </td>
            <td><asp:Label ID="Label3" runat="server" AssociatedControlID="txtDataFim" Text="<%$ Resources:Resources, Controle_Fim %>" /></td>
            <td>
                <asp:TextBox ID="txtDataFim" runat="server" MaxLength="10" Width="80px" />
                <ajaxToolkit:MaskedEditExtender ID="txtDataFim_MaskedEditExtender" runat="server" TargetControlID="txtDataFim" Mask="99/99/9999" MaskType="Date" />
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtDataFim" Operator="DataTypeCheck" Type="Date" Display="Dynamic" Text="*"
                    ErrorMessage="<%$ Resources:Resources, Controle_Fim_DataInvalida %>" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtDataFim" Display="Dynamic" Text="*"
                    ErrorMessage="<%$ Resources:Resources, Controle_Fim_DataObrigatoria %>" />
            </td>
            <td><asp:Button ID="btnPesquisar" runat="server" Text="<%$ Resources:Resources, Controle_Pesquisar %>" OnClick="btnPesquisar_Click" /></td>
        </tr>
    </table>
    <asp:ValidationSummary ID="vsDiarioBordo" runat="server" ShowMessageBox="true" ShowSummary="false" />

    <asp:Repeater ID="rptPagamentos" runat="server">
        <HeaderTemplate>
            <table class="Listagem">
                <tr>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Data %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Prog %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Funcao %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Etapa %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Part %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Cheg %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_DiarioBordo %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_TipoAtividade %>" /></th>
                    <th colspan="4"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_HorasVoo %>" /></th>
                    <th colspan="4"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_HorasAtividades %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Total %>" /></th>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("Data") %></td>
                    <td><%# Eval("Programacao") %></td>
                    <td><%# Eval("Funcao") %></td>
                    <td><%# Eval("Etapa") %></td>
                    <td><%# Eval("Partida") %></td>
                    <td><%# Eval("Chegada") %></td>
                    <td><%# Eval("DiarioBordo") %></td>
                    <td><%# Eval("TipoAtividade") %></td>
                    <td class="Numero"><%# Eval("HoraVooDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraVooNoturna") %></td>
                    <td class="Numero"><%# Eval("HoraVooEspDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraVooEspNoturna") %></td>
                    <td class="Numero"><%# Eval("HoraAtividadeDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraAtividadeNoturna") %></td>
                    <td class="Numero"><%# Eval("HoraAtividadeEspDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraAtividadeEspNoturna") %></td>
                    <td class="Numero"><%# Eval("HrTotal") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
                <tr class="Total">
                    <td colspan="8"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Total %>" /></td>
                    <td class="Numero"><%# ObterTotalHoraVooDiurna() %></td>
                    <td class="Numero"><%# ObterTotalHoraVooNoturna() %></td>
                    <td class="Numero"><%# ObterTotalHoraVooEspDiurna() %></td>
                    <td class="Numero"><%# ObterTotalHoraVooEspNoturna() %></td>
                    <td class="Numero"><%# ObterTotalHoraAtividadeDiurna() %></td>
                    <td class="Numero"><%# ObterTotalHoraAtividadeNoturna() %></td>
                    <td class="Numero"><%# ObterTotalHoraAtividadeEspDiurna() %></td>
                    <td class="Numero"><%# ObterTotalHoraAtividadeEspNoturna() %></td>
                    <td class="Numero"><%# ObterTotalHrTotal() %></td>
                </tr>
            </table>
        </FooterTemplate>
    </asp:Repeater>

    <asp:Repeater ID="rptSumarioAtividade" runat="server">
        <HeaderTemplate>
            <h3><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_AtividadesComPagamento %>" /></h3>
            <table class="Listagem">
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_TipoAtividade %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("TipoAtividade") %></td>
                    <td class="Numero"><%# Eval("HoraVooDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraVooNoturna") %></td>
                    <td class="Numero"><%# Eval("HoraVooEspDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraVooEspNoturna") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>

    <asp:Repeater ID="rptSumarioAtividadeInstrucaoCheque" runat="server">
        <HeaderTemplate>
            <h3><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_AtividadesInstrucaoCheque %>" /></h3>
            <table class="Listagem">
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_TipoAtividade %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Funcao %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("TipoAtividade") %></td>
                    <td><%# Eval("Funcao") %></td>
                    <td class="Numero"><%# Eval("HoraVooDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraVooNoturna") %></td>
                    <td class="Numero"><%# Eval("HoraVooEspDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraVooEspNoturna") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>

    <asp:Repeater ID="rptSolo" runat="server">
        <HeaderTemplate>
            <h3><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_TempoSolo %>" /></h3>
            <table class="Listagem">
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td class="Numero"><%# Eval("HoraTmpSoloDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraTmpSoloNoturna") %></td>
                    <td class="Numero"><%# Eval("HoraTmpSoloEspDiurna") %></td>
                    <td class="Numero"><%# Eval("HoraTmpSoloEspNoturna") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>
</asp:Content>
