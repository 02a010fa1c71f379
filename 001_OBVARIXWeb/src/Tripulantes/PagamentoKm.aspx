<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="PagamentoKm.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.PagamentoKm" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblSubtitulo" runat="server" Text="<%$ Resources:Resources, ControleKm_Titulo %>" />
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
                    <th colspan="5"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Km %>" /></th>
                    <th colspan="5"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Horas %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Extra %>" /></th>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Total %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Total %>" /></th>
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
                    <td class="Numero"><%# Eval("KmDiurna") %></td>
                    <td class="Numero"><%# Eval("KmNoturna") %></td>
                    <td class="Numero"><%# Eval("KmEspDiurna") %></td>
                    <td class="Numero"><%# Eval("KmEspNoturna") %></td>
                    <td class="Numero"><%# Eval("KmTotal") %></td>
                    <td class="Numero"><%# Eval("HrDiurna") %></td>
                    <td class="Numero"><%# Eval("HrNoturna") %></td>
                    <td class="Numero"><%# Eval("HrEspDiurna") %></td>
                    <td class="Numero"><%# Eval("HrEspNoturna") %></td>
                    <td class="Numero"><%# Eval("HrTotal") %></td>
                    <td class="Numero"><%# Eval("HrExtra") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
                <tr class="Total">
                    <td colspan="7"><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Total %>" /></td>
                    <td class="Numero"><%# ObterTotalKmDiurno() %></td>
                    <td class="Numero"><%# ObterTotalKmNoturno() %></td>
                    <td class="Numero"><%# ObterTotalKmEspDiurno() %></td>
                    <td class="Numero"><%# ObterTotalKmEspNoturno() %></td>
                    <td class="Numero"><%# ObterTotalKmGeral() %></td>
                    <td class="Numero"><%# ObterTotalHrDiurno() %></td>
                    <td class="Numero"><%# ObterTotalHrNoturno() %></td>
                    <td class="Numero"><%# ObterTotalHrEspDiurno() %></td>
                    <td class="Numero"><%# ObterTotalHrEspNoturno() %></td>
                    <td class="Numero"><%# ObterTotalHrGeral() %></td>
                    <td class="Numero"><%# ObterTotalHrExtra() %></td>
                </tr>
            </table>
            <h3><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Quilometragem %>" /></h3>
            <table class="Listagem">
                <tr>
                    <th></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Diu %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Not %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_ED %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_EN %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Total %>" /></th>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_KmVoo %>" /></th>
                    <td class="Numero"><%# ObterKmVooDiurna() %></td>
                    <td class="Numero"><%# ObterKmVooNoturna() %></td>
                    <td class="Numero"><%# ObterKmVooEspDiurna() %></td>
                    <td class="Numero"><%# ObterKmVooEspNoturna() %></td>
                    <td class="Numero"><%# ObterKmVooTotal() %></td>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_KmReserva %>" /></th>
                    <td class="Numero"><%# ObterKmReservaDiurna() %></td>
                    <td class="Numero"><%# ObterKmReservaNoturna() %></td>
                    <td class="Numero"><%# ObterKmReservaEspDiurna() %></td>
                    <td class="Numero"><%# ObterKmReservaEspNoturna() %></td>
                    <td class="Numero"><%# ObterKmReservaTotal() %></td>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_KmSobreAviso %>" /></th>
                    <td class="Numero"><%# ObterKmSobreAvisoDiurna() %></td>
                    <td class="Numero"><%# ObterKmSobreAvisoNoturna() %></td>
                    <td class="Numero"><%# ObterKmSobreAvisoEspDiurna() %></td>
                    <td class="Numero"><%# ObterKmSobreAvisoEspNoturna() %></td>
                    <td class="Numero"><%# ObterKmSobreAvisoTotal() %></td>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_KmAtividades %>" /></th>
                    <td class="Numero"><%# ObterKmAtividadesDiurna() %></td>
                    <td class="Numero"><%# ObterKmAtividadesNoturna() %></td>
                    <td class="Numero"><%# ObterKmAtividadesEspDiurna() %></td>
                    <td class="Numero"><%# ObterKmAtividadesEspNoturna() %></td>
                    <td class="Numero"><%# ObterKmAtividadesTotal() %></td>
                </tr>
            </table>
            <h3><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_AtividadesInstrucaoCheque %>" /></h3>
            <table class="Listagem">
                <tr>
                    <th></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Horas %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Controle_Km %>" /></th>
                </tr>
                <tr>
                    <th>Instrução em rota</th>
                    <td class="Numero"><%# ObterHrInstRota() %></td>
                    <td class="Numero"><%# ObterKmInstRota() %></td>
                </tr>
                <tr>
                    <th>Cheque em rota</th>
                    <td class="Numero"><%# ObterHrCheqRota() %></td>
                    <td class="Numero"><%# ObterKmCheqRota() %></td>
                </tr>
                <tr>
                    <th>Instrução em curso</th>
                    <td class="Numero"><%# ObterHrInstCurso() %></td>
                    <td class="Numero"><%# ObterKmInstCurso() %></td>
                </tr>
            </table>
        </FooterTemplate>
    </asp:Repeater>
</asp:Content>
