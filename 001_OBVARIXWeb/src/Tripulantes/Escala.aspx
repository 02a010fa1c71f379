<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="Escala.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.Escala" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, Escala_Titulo %>" />
    - <asp:Label ID="lblSubtitulo" runat="server" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <table class="Formulario">
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, Escala_Tripulante %>" /></td>
            <td colspan="5"><asp:Label ID="lblTripulante" runat="server" CssClass="ConteudoFixo" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblMes" runat="server" AssociatedControlID="ddlMeses" Text="Mês" /></td>
            <td><asp:DropDownList ID="ddlMeses" runat="server" /></td>
            <td><asp:Label ID="lblAno" runat="server" AssociatedControlID="ddlAnos" Text="Ano" /></td>
            <td><asp:DropDownList ID="ddlAnos" runat="server" /></td>
            <td><asp:DropDownList ID="ddlModos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlModos_SelectedIndexChanged" /></td>
            <td><asp:Button ID="btnPesquisar" runat="server" Text="<%$ Resources:Resources, Controle_Pesquisar %>" OnClick="btnPesquisar_Click1" /></td>
        </tr>
    </table>
    <asp:ValidationSummary ID="vsHorasVooMensais" runat="server" ShowMessageBox="true" ShowSummary="false" />

    <asp:Repeater ID="rptEscala" runat="server">
        <HeaderTemplate>
            <table class="Listagem">
                <tr>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemDia %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemSemana %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemProgramacao %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemApresentacao %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemCorte %>" /></th>
                    <th rowspan="2"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemEtapas %>" /></th>
                    <th colspan="5"><%# ObterListagemAgrupamento() %></th>
                </tr>
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemDiurna %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemNoturna %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemEspecial %>" /> <asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemDiurna %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemEspecial %>" /> <asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemNoturna %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemTotal %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("DataFormatada") %></td>
                    <td><%# Eval("DiaSemana") %></td>
                    <td>
                        <a href='ProgramacaoTripulante.aspx?jornada=<%# Eval("SeqJornada") %>&amp;Ano=<%# Eval("DataAno") %>&amp;Mes=<%# Eval("DataMes") %>&amp;Dia=<%# Eval("DataDia") %>'><%# Eval("Programacao") %></a>
                        <%# Eval("ProgramacaoAux") %>
                        <asp:HyperLink runat="server" Visible='<%# Eval("Estado").ToString() == "A" %>' Text="<%$ Resources:Resources, Escala_Alterada %>" CssClass="EscalaAlterada"
                            NavigateUrl='<%# string.Format("Escala.aspx?flgestado={0}&avisado=true&mes={1}&ano={2}&jornada={3}", Request.QueryString["flgestado"], Eval("DataMes"), Eval("DataAno"), Eval("SeqJornada")) %>' />
                    </td>
                    <td><%# Eval("Apresentacao") %></td>
                    <td><%# Eval("Corte") %></td>
                    <td><%# Eval("Etapas") %></td>
                    <td class="Numero"><%# Eval("DiurnaFormatada") %></td>
                    <td class="Numero"><%# Eval("NoturnaFormatada") %></td>
                    <td class="Numero"><%# Eval("EspecialDiurnaFormatada") %></td>
                    <td class="Numero"><%# Eval("EspecialNoturnaFormatada") %></td>
                    <td class="Numero"><%# Eval("TotalFormatado") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
                <tr class="Total">
                    <td colspan="6"><asp:Literal runat="server" Text="<%$ Resources:Resources, Escala_ListagemResumo %>" /></td>
                    <td class="Numero"><%# ObterTotalDiurna() %></td>
                    <td class="Numero"><%# ObterTotalNoturna() %></td>
                    <td class="Numero"><%# ObterTotalEspecialDiurna() %></td>
                    <td class="Numero"><%# ObterTotalEspecialNoturna() %></td>
                    <td class="Numero"><%# ObterTotalGeral() %></td>
                </tr>
            </table>
            <div class="Observacao"><%# ObterObservacao() %></div>
        </FooterTemplate>
    </asp:Repeater>
</asp:Content>
