<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="EntraDadosAeropPouso.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.EntraDadosAeropPouso" %>
<asp:Content ID="cntHead" ContentPlaceHolderID="cphHead" runat="server">
    <script type="text/javascript">
        // Funções dos campos de data e hora (dia, mês, ano, hora, minuto) ligadas pelo código da página.
        var teclaTab = false;
        // Aceita só dígitos (e as teclas de controle, que chegam com código 0 ou 8).
        function SoNumeros(tecla, campo) {
            return (tecla >= 48 && tecla <= 57) || tecla == 0 || tecla == 8;
        }
        // Marca quando o usuário usa TAB ou SHIFT, para não pular de campo de novo no keyup.
        function ChecarTAB() {
            var evento = window.event;
            teclaTab = (evento != null && (evento.keyCode == 9 || evento.keyCode == 16));
        }
        // Campo completo: passa o foco para o próximo campo do formulário.
        function SimulaTab(campo) {
            if (teclaTab || campo.maxLength <= 0 || campo.value.length < campo.maxLength) return;
            var campos = campo.form.elements;
            for (var i = 0; i < campos.length - 1; i++) {
                if (campos[i] == campo) { campos[i + 1].focus(); break; }
            }
        }
        // Ao entrar no campo, seleciona o conteúdo para ser sobrescrito.
        function PararTAB(campo) {
            teclaTab = false;
            campo.select();
        }
    </script>
</asp:Content>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <div id="divPouso" runat="server">
        <table>
            <tr>
                <th>Voo</th><th>Aeronave</th><th>Origem</th><th>Chegada Prevista</th><th>Chegada Estimada</th>
            </tr>
            <tr>
                <td><asp:Label ID="lblNrVoo" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblPrefixoAeronave" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblOrigem" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblChegPrev" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblChegEst" runat="server"></asp:Label></td>
            </tr>
        </table>
        <table>
            <tr>
                <td>Partida Motor:</td>
                <td>
                    <div id="divPartidaMotorLabel" runat="server" style="display:block"><asp:Label ID="lblPartidaMotor" runat="server"></asp:Label></div>
                    <div id="divPartidaMotorText" runat="server" style="display:none">
                        <asp:TextBox ID="txtDiaPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoPartidaMotor" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>
                    </div>
                </td>
                <td id="tdBotaoCorrecaoDecolagem" runat="server" rowspan="2">
                    <a id="btnCorrecaoDecolagem" href="#" title="Correção de Decolagem" onclick="return CorrecaoDecolagem();"><img id="imgBtnCorrecaoDecolagem" src="../ASP/imagens/tick.png" alt="Correção de Decolagem" title="Correção de Decolagem" /></a>
                </td>
            </tr>
            <tr>
                <td>Decolagem:</td>
                <td>
                    <div id="divDecolagemLabel" style="display:block"><asp:Label ID="lblDecolagem" runat="server"></asp:Label></div>
                    <div id="divDecolagemText" runat="server" style="display:none">
                        <asp:TextBox ID="txtDiaDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoDecolagem" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>
                    </div>
                </td>
            </tr>
            <tr>
                <td>Pouso:</td>
                <td colspan="2"><asp:TextBox ID="txtDiaPouso" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesPouso" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoPouso" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraPouso" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoPouso" runat="server" MaxLength="2" Width="30px"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Corte Motor:</td>
                <td colspan="2"><asp:TextBox ID="txtDiaCorteMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesCorteMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoCorteMotor" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraCorteMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoCorteMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Combustível (Kg):</td>
                <td colspan="2"><asp:TextBox ID="txtCombustivelPouso" runat="server" MaxLength="9" Width="80px"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Justificativa:</td>
                <td colspan="2"><asp:DropDownList ID="ddlJustificativa" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td>Observação:</td>
                <td colspan="2"><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
            </tr>
        </table>
    </div>
    <asp:HiddenField ID="hidPartidaMotor" runat="server" />
    <asp:HiddenField ID="hidDecolagem" runat="server" />
    <asp:HiddenField ID="hidCorrigirDecolagem" runat="server" Value="false" />
    <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
    <script type="text/javascript">
        CarregaPagina();
    </script>
</asp:Content>
