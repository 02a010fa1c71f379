<%@ Page Title="" Language="C#" MasterPageFile="~/Tripulantes/Tripulantes.master" AutoEventWireup="true" CodeBehind="ProgramacaoTripulanteCS.cs" Inherits="OBVARIX.Web.Tripulantes.ProgramacaoTripulante" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Literal ID="litTitulo" runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_Titulo %>" />
    - <asp:Label ID="lblSubtitulo" runat="server" />
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server" />
    <table class="Formulario">
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_Tripulante %>" /></td>
            <td><asp:Label ID="lblTripulante" runat="server" CssClass="ConteudoFixo" /></td>
        </tr>
    </table>

    <asp:Repeater ID="rptProgramacao" runat="server">
        <HeaderTemplate>
            <table class="Listagem">
                <tr>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemTipoProgramacao %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemEmpresa %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, EscalaTripulantes_Voo %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemOrigem %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemDestino %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemPartida %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemAeronave %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemFuncao %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemAtividade %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemLocalidade %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemInicio %>" /></th>
                    <th><asp:Literal runat="server" Text="<%$ Resources:Resources, ProgramacaoTripulante_ListagemFim %>" /></th>
                </tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("DescrProgr") %></td>
                    <td><%# Eval("Empresa") %></td>
                    <td>
                        <asp:HyperLink runat="server" Text='<%# Eval("Voo") %>' Visible='<%# !string.IsNullOrEmpty((string)Eval("SeqVooDiaEsc")) %>'
                            NavigateUrl='<%# string.Format("EscalaTripulante.aspx?voo={0}&origem={1}&destino={2}&seqVooDiaEsc={3}&seqTrecho={4}", Eval("Voo"), Eval("Origem"), Eval("Destino"), Eval("SeqVooDiaEsc"), Eval("SeqTrecho")) %>' />
                    </td>
                    <td><%# Eval("Origem") %></td>
                    <td><%# Eval("Destino") %></td>
                    <td><%# Eval("PartidaEst") %></td>
                    <td>
                        <asp:HyperLink runat="server" Text='<%# Eval("Aeronave") %>' Target="_blank" Visible='<%# !string.IsNullOrEmpty((string)Eval("Aeronave")) %>'
                            NavigateUrl='<%# "DetalhesAeronave.aspx?prefixo=" + Server.UrlEncode((string)Eval("Aeronave")) %>' />
                    </td>
                    <td><%# Eval("Funcao") %></td>
                    <td><%# Eval("Atividade") %></td>
                    <td><%# Eval("Localidade") %></td>
                    <td><%# Eval("Inicio") %></td>
                    <td><%# Eval("Fim") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>
    <div class="Botoes">
        <asp:HyperLink ID="lnkVoltar" runat="server" NavigateUrl="javascript:history.back();" Text="<%$ Resources:Resources, ProgramacaoTripulante_Voltar %>" />
    </div>
</asp:Content>
