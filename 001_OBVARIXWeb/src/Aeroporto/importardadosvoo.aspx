<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="importardadosvoo.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.ImportarDadosVoo" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <table>
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="Arquivo:" AssociatedControlID="fileUploadDocumentos"></asp:Label></td>
            <td>
                <asp:FileUpload ID="fileUploadDocumentos" runat="server" Width="400px" />
                <asp:RequiredFieldValidator ID="rfvFileUploadDoc" runat="server" ControlToValidate="fileUploadDocumentos" Display="None" ValidationGroup="Upload" ErrorMessage="Selecione um arquivo, por favor."></asp:RequiredFieldValidator>
                <asp:Button ID="btnEnviarArquivo" runat="server" Text="Enviar Arquivo" ValidationGroup="Upload" OnClick="btnEnviarArquivo_Click" />
            </td>
        </tr>
    </table>
    <asp:Panel ID="pnlDadosVoo" runat="server" GroupingText="Dados do Arquivo" Visible="false">
        <asp:GridView ID="gvDadosVoo" runat="server" AutoGenerateColumns="false" EmptyDataText="Nenhuma linha do arquivo corresponde a este voo." OnRowDataBound="gvDadosVoo_RowDataBound">
            <RowStyle BackColor="#FFFFFF" />
            <AlternatingRowStyle BackColor="#EEEEEE" />
            <Columns>
            <asp:BoundField DataField="Ordem" HeaderText="Ordem" />
            <asp:BoundField DataField="DataFretamento" HeaderText="Dt. Fret." />
            <asp:BoundField DataField="NroVoo" HeaderText="Voo" />
            <asp:BoundField DataField="AeroportoOrigem" HeaderText="Orig." />
            <asp:BoundField DataField="AeroportoDestino" HeaderText="Dest." />
            <asp:BoundField DataField="Transito" HeaderText="Trâns." />
            <asp:BoundField DataField="Embarque" HeaderText="Emb." />
            <asp:BoundField DataField="Gratis" HeaderText="Grátis" />
            <asp:BoundField DataField="TotalPago" HeaderText="Pago" />
            <asp:BoundField DataField="AdtTotal" HeaderText="ADT" />
            <asp:BoundField DataField="ChdTotal" HeaderText="CHD" />
            <asp:BoundField DataField="InfTotal" HeaderText="INF" />
            <asp:BoundField DataField="NroVooCnxIn" HeaderText="Cnx-In" />
            <asp:BoundField DataField="NroVooCnxOut" HeaderText="Cnx-Out" />
            <asp:BoundField DataField="AeroportoOrigemSub" HeaderText="Orig. Sub" />
            <asp:BoundField DataField="AeroportoDestinoSub" HeaderText="Dest. Sub" />
            <asp:BoundField DataField="NroReservadosTrechoVenda" HeaderText="Res." />
            <asp:BoundField DataField="Bagagem" HeaderText="Bag." />
            <asp:BoundField DataField="ExcessoBagagem" HeaderText="Exc. Bag." />
            <asp:BoundField DataField="AdtComb" HeaderText="ADT Comb." />
            <asp:BoundField DataField="ChdComb" HeaderText="CHD Comb." />
            <asp:BoundField DataField="InfComb" HeaderText="INF Comb." />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pnlResumoDados" runat="server" GroupingText="Resumo da Importação" Visible="false">
        <asp:GridView ID="gvCombinadas" runat="server" AutoGenerateColumns="false" OnRowCreated="gvCombinadas_RowCreated" OnRowDataBound="gvCombinadas_RowDataBound">
            <RowStyle BackColor="#FFFFFF" />
            <AlternatingRowStyle BackColor="#EEEEEE" />
            <Columns>
            <asp:BoundField DataField="DataOperacao" HeaderText="Data" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:BoundField DataField="NumeroVoo" HeaderText="Voo" />
            <asp:BoundField DataField="CodIataAeropOrig" HeaderText="Orig." />
            <asp:BoundField DataField="CodIataAeropDest" HeaderText="Dest." />
            <asp:BoundField DataField="PaxAdt" HeaderText="ADT" />
            <asp:BoundField DataField="PaxChd" HeaderText="CHD" />
            <asp:BoundField DataField="PaxInf" HeaderText="INF" />
            <asp:BoundField DataField="PaxAdtTrc" HeaderText="ADT" />
            <asp:BoundField DataField="PaxChdTrc" HeaderText="CHD" />
            <asp:BoundField DataField="PaxInfTrc" HeaderText="INF" />
            <asp:BoundField DataField="Bagagem" HeaderText="Total" />
            <asp:BoundField DataField="BagLivre" HeaderText="Livre" />
            <asp:BoundField DataField="BagExcesso" HeaderText="Excesso" />
            <asp:BoundField DataField="BagagemTrc" HeaderText="Total" />
            <asp:BoundField DataField="BagLivreTrc" HeaderText="Livre" />
            <asp:BoundField DataField="BagExcessoTrc" HeaderText="Excesso" />
            </Columns>
        </asp:GridView>
        <asp:GridView ID="gvCnxOut" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvCnxOut_RowDataBound">
            <RowStyle BackColor="#FFFFFF" />
            <AlternatingRowStyle BackColor="#EEEEEE" />
            <Columns>
            <asp:BoundField DataField="DataOperacao" HeaderText="Data" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:BoundField DataField="NumeroVooCombinada" HeaderText="Voo" />
            <asp:BoundField DataField="CodIataAeropOrigCombinada" HeaderText="Orig." />
            <asp:BoundField DataField="CodIataAeropDestCombinada" HeaderText="Dest." />
            <asp:BoundField DataField="NumeroVooCnxOut" HeaderText="Voo Cnx-Out" />
            <asp:BoundField DataField="CodIataAeropDestCnxOut" HeaderText="Dest. Cnx-Out" />
            <asp:BoundField DataField="PaxAdt" HeaderText="ADT" />
            <asp:BoundField DataField="PaxChd" HeaderText="CHD" />
            <asp:BoundField DataField="PaxInf" HeaderText="INF" />
            <asp:BoundField DataField="Bagagem" HeaderText="Bagagem" />
            <asp:BoundField DataField="BagLivre" HeaderText="Bag. Livre" />
            <asp:BoundField DataField="BagExcesso" HeaderText="Bag. Excesso" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Button ID="btnCancelarImportacao" runat="server" Text="Cancelar Importação" CausesValidation="false" Visible="false" OnClientClick="ApagaToolTip();" OnClick="btnCancelarImportacao_Click" />
    <asp:Button ID="btnConfirmarImportacao" runat="server" Text="Confirmar Importação" CausesValidation="false" Visible="false" OnClick="btnConfirmarImportacao_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
    <asp:ValidationSummary ID="vsImportarDadosVoo" runat="server" ShowMessageBox="true" ShowSummary="false" ValidationGroup="Upload" />
</asp:Content>
