<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="EntraDadosAeropDecol.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.EntraDadosAeropDecol" %>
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
    <div id="divDecolagem" runat="server">
        <table>
            <tr>
                <th>Voo</th><th>Aeronave</th><th>Origem</th><th>Destino</th><th>Partida Prevista</th><th>Partida Estimada</th>
            </tr>
            <tr>
                <td><asp:Label ID="lblNrVoo" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblPrefixoAeronave" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblOrigem" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblDestino" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblPartPrev" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblPartEst" runat="server"></asp:Label></td>
            </tr>
        </table>
        <table>
            <tr>
                <th>Pax Pago</th><th>PAD</th><th>DHC</th><th>Bagagem Livre</th><th>Bagagem Excesso</th><th>Carga Paga</th><th>Carga Grátis</th>
            </tr>
            <tr>
                <td><asp:Label ID="lblPaxPago" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblPaxPad" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblPaxDHC" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblBagLivre" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblBagExcesso" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblCargaPaga" runat="server"></asp:Label></td>
                <td><asp:Label ID="lblCargaGratis" runat="server"></asp:Label></td>
            </tr>
        </table>
        <table>
            <tr id="linhaCapacPax" runat="server" style="color:#FF0000;font-weight:bold">
                <td>Passageiros (pago + PAD) acima da capacidade da aeronave:</td>
                <td><asp:Label ID="lblCapacPax" runat="server"></asp:Label></td>
            </tr>
            <tr id="linhaCapacCga" runat="server" style="color:#FF0000;font-weight:bold">
                <td>Bagagem e carga acima da capacidade da aeronave (Kg):</td>
                <td><asp:Label ID="lblCapacCga" runat="server"></asp:Label></td>
            </tr>
        </table>
        <table>
            <tr>
                <td>Fechamento de Porta:</td>
                <td>
                    <asp:TextBox ID="txtDiaFechamPorta" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesFechamPorta" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoFechamPorta" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraFechamPorta" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoFechamPorta" runat="server" MaxLength="2" Width="30px"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="rfvDiaFechamPorta" runat="server" ControlToValidate="txtDiaFechamPorta" Display="None" ErrorMessage="Preencha o campo dia do fechamento de porta, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvMesFechamPorta" runat="server" ControlToValidate="txtMesFechamPorta" Display="None" ErrorMessage="Preencha o campo mês do fechamento de porta, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvAnoFechamPorta" runat="server" ControlToValidate="txtAnoFechamPorta" Display="None" ErrorMessage="Preencha o campo ano do fechamento de porta, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvHoraFechamPorta" runat="server" ControlToValidate="txtHoraFechamPorta" Display="None" ErrorMessage="Preencha o campo hora do fechamento de porta, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvMinutoFechamPorta" runat="server" ControlToValidate="txtMinutoFechamPorta" Display="None" ErrorMessage="Preencha o campo minuto do fechamento de porta, por favor!"></asp:RequiredFieldValidator>
                </td>
            </tr>
            <tr>
                <td>Partida Motor:</td>
                <td>
                    <asp:TextBox ID="txtDiaPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoPartidaMotor" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoPartidaMotor" runat="server" MaxLength="2" Width="30px"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="rfvDiaPartidaMotor" runat="server" ControlToValidate="txtDiaPartidaMotor" Display="None" ErrorMessage="Preencha o campo dia da partida motor, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvMesPartidaMotor" runat="server" ControlToValidate="txtMesPartidaMotor" Display="None" ErrorMessage="Preencha o campo mês da partida motor, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvAnoPartidaMotor" runat="server" ControlToValidate="txtAnoPartidaMotor" Display="None" ErrorMessage="Preencha o campo ano da partida motor, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvHoraPartidaMotor" runat="server" ControlToValidate="txtHoraPartidaMotor" Display="None" ErrorMessage="Preencha o campo hora da partida motor, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvMinutoPartidaMotor" runat="server" ControlToValidate="txtMinutoPartidaMotor" Display="None" ErrorMessage="Preencha o campo minuto da partida motor, por favor!"></asp:RequiredFieldValidator>
                </td>
            </tr>
            <tr>
                <td>Decolagem:</td>
                <td>
                    <asp:TextBox ID="txtDiaDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtMesDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>/<asp:TextBox ID="txtAnoDecolagem" runat="server" MaxLength="4" Width="50px"></asp:TextBox> <asp:TextBox ID="txtHoraDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>:<asp:TextBox ID="txtMinutoDecolagem" runat="server" MaxLength="2" Width="30px"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="rfvDiaDecolagem" runat="server" ControlToValidate="txtDiaDecolagem" Display="None" ErrorMessage="Preencha o campo dia da decolagem, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvMesDecolagem" runat="server" ControlToValidate="txtMesDecolagem" Display="None" ErrorMessage="Preencha o campo mês da decolagem, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvAnoDecolagem" runat="server" ControlToValidate="txtAnoDecolagem" Display="None" ErrorMessage="Preencha o campo ano da decolagem, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvHoraDecolagem" runat="server" ControlToValidate="txtHoraDecolagem" Display="None" ErrorMessage="Preencha o campo hora da decolagem, por favor!"></asp:RequiredFieldValidator>
                        <asp:RequiredFieldValidator ID="rfvMinutoDecolagem" runat="server" ControlToValidate="txtMinutoDecolagem" Display="None" ErrorMessage="Preencha o campo minuto da decolagem, por favor!"></asp:RequiredFieldValidator>
                </td>
            </tr>
            <tr>
                <td>Combustível (Kg):</td>
                <td><asp:TextBox ID="txtCombustivelPartida" runat="server" MaxLength="9" Width="80px"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Justificativa:</td>
                <td><asp:DropDownList ID="ddlJustificativa" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
                <td>Observação:</td>
                <td><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
            </tr>
        </table>
    </div>
    <asp:Button ID="btnCombinada" runat="server" Text="Combinada" CausesValidation="false" OnClick="btnCombinada_Click" />
    <asp:Button ID="btnGravar" runat="server" Text="Gravar" OnClick="btnGravar_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
    <asp:ValidationSummary ID="vsEntraDadosAeropDecol" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
