<%@ Page Language="C#" MasterPageFile="~/Aeroporto/Aeroportos.master" AutoEventWireup="true" CodeBehind="CombinadaAeropSec.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.CombinadaAeropSec" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="cntTitulo" ContentPlaceHolderID="cphTituloPagina" runat="server">
    <asp:Label ID="lblTituloPagina" runat="server"></asp:Label>
</asp:Content>
<asp:Content ID="cntConteudo" ContentPlaceHolderID="cphConteudoPagina" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolKitScriptManager" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <asp:GridView ID="gvEtapasCombinadas" runat="server" AutoGenerateColumns="false" DataKeyNames="SEQ_COMBINADA"
        EmptyDataText="Nenhuma etapa combinada encontrada."
        OnRowCreated="gvEtapasCombinadas_RowCreated" OnRowDataBound="gvEtapasCombinadas_RowDataBound" OnRowCommand="gvEtapasCombinadas_RowCommand">
        <RowStyle BackColor="#FFFFFF" />
        <AlternatingRowStyle BackColor="#EEEEEE" />
        <Columns>
            <asp:ButtonField HeaderText="Destino" CommandName="Destino" DataTextField="COD_IATA_AEROP_DEST" ButtonType="Link" />
            <asp:TemplateField HeaderText="ADT"></asp:TemplateField>
            <asp:TemplateField HeaderText="CHD"></asp:TemplateField>
            <asp:TemplateField HeaderText="INF"></asp:TemplateField>
            <asp:TemplateField HeaderText="Total"></asp:TemplateField>
            <asp:TemplateField HeaderText="Grátis"></asp:TemplateField>
            <asp:TemplateField HeaderText="DHC"></asp:TemplateField>
            <asp:TemplateField HeaderText="Cnx-In"></asp:TemplateField>
            <asp:TemplateField HeaderText="Livre"></asp:TemplateField>
            <asp:TemplateField HeaderText="Excesso"></asp:TemplateField>
            <asp:TemplateField HeaderText="Paga"></asp:TemplateField>
            <asp:TemplateField HeaderText="Grátis"></asp:TemplateField>
            <asp:ButtonField HeaderText="Cnx-Out" CommandName="CNX_OUT" Text="Cnx-Out" ButtonType="Link" />
        </Columns>
    </asp:GridView>
    <div id="divEmbarque" runat="server" visible="false">
        <h3><asp:Label ID="lblTituloEmbarque" runat="server"></asp:Label></h3>
        <ajaxToolkit:TabContainer ID="tcPax" runat="server" ActiveTabIndex="0">
            <ajaxToolkit:TabPanel ID="tpSecaoPax1" runat="server" HeaderText="Setor A"></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:Panel ID="pnlBagagem" runat="server" GroupingText="Bagagem">
        <table>
            <tr>
                <td></td>
                <th colspan="2"><asp:Label ID="lblBagLivre" runat="server" Text="Livre"></asp:Label></th>
                <th colspan="2"><asp:Label ID="lblBagExcesso" runat="server" Text="Excesso"></asp:Label></th>
            </tr>
            <tr>
                <td></td>
                <td><asp:Label ID="lblBagLivrePeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblBagLivreVol" runat="server" Text="Volume"></asp:Label></td>
                <td><asp:Label ID="lblBagExcessoPeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblBagExcessoVol" runat="server" Text="Volume"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblBagLocal" runat="server" Text="Local"></asp:Label></td>
                <td><asp:TextBox ID="txtBagLivrePesoLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagLivrePesoLocal_MaskedEditExtender" runat="server" TargetControlID="txtBagLivrePesoLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagLivreVolLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagLivreVolLocal_MaskedEditExtender" runat="server" TargetControlID="txtBagLivreVolLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagExcessoPesoLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagExcessoPesoLocal_MaskedEditExtender" runat="server" TargetControlID="txtBagExcessoPesoLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagExcessoVolLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagExcessoVolLocal_MaskedEditExtender" runat="server" TargetControlID="txtBagExcessoVolLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblBagCnxIn" runat="server" Text="Cnx-In"></asp:Label></td>
                <td><asp:TextBox ID="txtBagLivrePesoCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagLivrePesoCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtBagLivrePesoCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagLivreVolCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagLivreVolCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtBagLivreVolCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagExcessoPesoCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagExcessoPesoCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtBagExcessoPesoCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtBagExcessoVolCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtBagExcessoVolCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtBagExcessoVolCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblBagTotal" runat="server" Text="Total"></asp:Label></td>
                <td><asp:TextBox ID="txtBagLivrePesoTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtBagLivreVolTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtBagExcessoPesoTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtBagExcessoVolTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
            </tr>
        </table>
        </asp:Panel>
        <asp:Panel ID="pnlCarga" runat="server" GroupingText="Carga">
        <table>
            <tr>
                <td></td>
                <th colspan="2"><asp:Label ID="lblCargaPaga" runat="server" Text="Paga"></asp:Label></th>
                <th colspan="2"><asp:Label ID="lblCargaGratis" runat="server" Text="Grátis"></asp:Label></th>
            </tr>
            <tr>
                <td></td>
                <td><asp:Label ID="lblCargaPagaPeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblCargaPagaVol" runat="server" Text="Volume"></asp:Label></td>
                <td><asp:Label ID="lblCargaGratisPeso" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblCargaGratisVol" runat="server" Text="Volume"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCargaLocal" runat="server" Text="Local"></asp:Label></td>
                <td><asp:TextBox ID="txtCargaPagaPesoLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaPagaPesoLocal_MaskedEditExtender" runat="server" TargetControlID="txtCargaPagaPesoLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaPagaVolLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaPagaVolLocal_MaskedEditExtender" runat="server" TargetControlID="txtCargaPagaVolLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaGratisPesoLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaGratisPesoLocal_MaskedEditExtender" runat="server" TargetControlID="txtCargaGratisPesoLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaGratisVolLocal" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaGratisVolLocal_MaskedEditExtender" runat="server" TargetControlID="txtCargaGratisVolLocal" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCargaCnxIn" runat="server" Text="Cnx-In"></asp:Label></td>
                <td><asp:TextBox ID="txtCargaPagaPesoCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaPagaPesoCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtCargaPagaPesoCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaPagaVolCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaPagaVolCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtCargaPagaVolCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaGratisPesoCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaGratisPesoCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtCargaGratisPesoCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:TextBox ID="txtCargaGratisVolCnxIn" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCargaGratisVolCnxIn_MaskedEditExtender" runat="server" TargetControlID="txtCargaGratisVolCnxIn" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCargaTotal" runat="server" Text="Total"></asp:Label></td>
                <td><asp:TextBox ID="txtCargaPagaPesoTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtCargaPagaVolTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtCargaGratisPesoTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtCargaGratisVolTotal" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
            </tr>
        </table>
        </asp:Panel>
        <asp:Panel ID="pnlPorao" runat="server" GroupingText="Porões (Kg)">
            <table>
                <tr>
                <td><asp:Label ID="lblPorao1" runat="server" Text="Porão 1" AssociatedControlID="txtPorao1"></asp:Label><br /><asp:TextBox ID="txtPorao1" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao1_MaskedEditExtender" runat="server" TargetControlID="txtPorao1" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao2" runat="server" Text="Porão 2" AssociatedControlID="txtPorao2"></asp:Label><br /><asp:TextBox ID="txtPorao2" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao2_MaskedEditExtender" runat="server" TargetControlID="txtPorao2" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao3" runat="server" Text="Porão 3" AssociatedControlID="txtPorao3"></asp:Label><br /><asp:TextBox ID="txtPorao3" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao3_MaskedEditExtender" runat="server" TargetControlID="txtPorao3" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao4" runat="server" Text="Porão 4" AssociatedControlID="txtPorao4"></asp:Label><br /><asp:TextBox ID="txtPorao4" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao4_MaskedEditExtender" runat="server" TargetControlID="txtPorao4" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao5" runat="server" Text="Porão 5" AssociatedControlID="txtPorao5"></asp:Label><br /><asp:TextBox ID="txtPorao5" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao5_MaskedEditExtender" runat="server" TargetControlID="txtPorao5" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                <td><asp:Label ID="lblPorao6" runat="server" Text="Porão 6" AssociatedControlID="txtPorao6"></asp:Label><br /><asp:TextBox ID="txtPorao6" runat="server" MaxLength="5" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtPorao6_MaskedEditExtender" runat="server" TargetControlID="txtPorao6" Mask="99999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
                </tr>
            </table>
            <asp:Label ID="lblObs1" runat="server" Text="Obs. 1: com um único porão o peso do porão é a soma dos pesos de bagagem e carga."></asp:Label><br />
            <asp:Label ID="lblObs2" runat="server" Text="Obs. 2: com mais de um porão a soma dos pesos dos porões deve ser igual à soma dos pesos de bagagem e carga."></asp:Label>
            <asp:CustomValidator ID="custValBagLivreLocal" runat="server" ClientValidationFunction="VerificarPesoBagCargaPoroes" Display="None" ErrorMessage="O somatório do peso dos porões deve ser igual ao total dos pesos de bagagens e carga!"></asp:CustomValidator>
        </asp:Panel>
    </div>
    <div id="divConexao" runat="server" visible="false">
        <h3><asp:Label ID="lblTituloConexao" runat="server" Text="Conexão (Cnx-Out)"></asp:Label></h3>
        <asp:Panel ID="pnlPaxTran" runat="server" GroupingText="Passageiros">
            <table>
                <tr>
                    <td><asp:Label ID="lblPaxAdtTran" runat="server" Text="ADT"></asp:Label></td>
                    <td><asp:Label ID="lblPaxChdTran" runat="server" Text="CHD"></asp:Label></td>
                    <td><asp:Label ID="lblPaxInfTran" runat="server" Text="INF"></asp:Label></td>
                    <td><asp:Label ID="lblPaxEconomicaTran" runat="server" Text="Pago"></asp:Label></td>
                    <td><asp:Label ID="lblPaxGratisTran" runat="server" Text="Grátis"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:TextBox ID="txtPaxAdtTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                    <td><asp:TextBox ID="txtPaxChdTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                    <td><asp:TextBox ID="txtPaxInfTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                    <td><asp:TextBox ID="txtPaxEconomicaTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                    <td><asp:TextBox ID="txtPaxGratisTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                </tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="pnlBagagemTran" runat="server" GroupingText="Bagagem">
        <table>
            <tr>
                <th colspan="2"><asp:Label ID="lblBagLivreTran" runat="server" Text="Livre"></asp:Label></th>
                <th colspan="2"><asp:Label ID="lblBagExcessoTran" runat="server" Text="Excesso"></asp:Label></th>
            </tr>
            <tr>
                <td><asp:Label ID="lblBagLivrePesoTran" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblBagLivreVolTran" runat="server" Text="Volume"></asp:Label></td>
                <td><asp:Label ID="lblBagExcessoPesoTran" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblBagExcessoVolTran" runat="server" Text="Volume"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:TextBox ID="txtBagLivrePesoTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtBagLivreVolTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtBagExcessoPesoTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtBagExcessoVolTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
            </tr>
        </table>
        </asp:Panel>
        <asp:Panel ID="pnlCargaTran" runat="server" GroupingText="Carga">
        <table>
            <tr>
                <th colspan="2"><asp:Label ID="lblCargaPagaTran" runat="server" Text="Paga"></asp:Label></th>
                <th colspan="2"><asp:Label ID="lblCargaGratisTran" runat="server" Text="Grátis"></asp:Label></th>
            </tr>
            <tr>
                <td><asp:Label ID="lblCargaPagaPesoTran" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblCargaPagaVolTran" runat="server" Text="Volume"></asp:Label></td>
                <td><asp:Label ID="lblCargaGratisPesoTran" runat="server" Text="Peso (Kg)"></asp:Label></td>
                <td><asp:Label ID="lblCargaGratisVolTran" runat="server" Text="Volume"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:TextBox ID="txtCargaPagaPesoTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtCargaPagaVolTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtCargaGratisPesoTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:TextBox ID="txtCargaGratisVolTran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
            </tr>
        </table>
        </asp:Panel>
        <asp:Panel ID="pnlPoraoTran" runat="server" GroupingText="Porões (Kg)">
            <table>
                <tr>
                <td><asp:Label ID="lblPorao1Tran" runat="server" Text="Porão 1"></asp:Label><br /><asp:TextBox ID="txtPorao1Tran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:Label ID="lblPorao2Tran" runat="server" Text="Porão 2"></asp:Label><br /><asp:TextBox ID="txtPorao2Tran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:Label ID="lblPorao3Tran" runat="server" Text="Porão 3"></asp:Label><br /><asp:TextBox ID="txtPorao3Tran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:Label ID="lblPorao4Tran" runat="server" Text="Porão 4"></asp:Label><br /><asp:TextBox ID="txtPorao4Tran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:Label ID="lblPorao5Tran" runat="server" Text="Porão 5"></asp:Label><br /><asp:TextBox ID="txtPorao5Tran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                <td><asp:Label ID="lblPorao6Tran" runat="server" Text="Porão 6"></asp:Label><br /><asp:TextBox ID="txtPorao6Tran" runat="server" Width="50px" ReadOnly="true"></asp:TextBox></td>
                </tr>
            </table>
        </asp:Panel>
    </div>
    <div id="divInformacoesAdicionais" runat="server" visible="false">
        <h3><asp:Label ID="lblInformacoesAdicionais" runat="server" Text="Informações Adicionais"></asp:Label></h3>
        <table>
            <tr>
                <td><asp:Label ID="lblAtdEspeciais" runat="server" Text="Atendimentos Especiais:" AssociatedControlID="txtAtdEspeciais"></asp:Label></td>
                <td><asp:TextBox ID="txtAtdEspeciais" runat="server" MaxLength="100" Width="400px"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblMalotes" runat="server" Text="Malotes:" AssociatedControlID="txtMalotes"></asp:Label></td>
                <td><asp:TextBox ID="txtMalotes" runat="server" MaxLength="100" Width="400px"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblAgente" runat="server" Text="Agente:" AssociatedControlID="txtAgente"></asp:Label></td>
                <td><asp:TextBox ID="txtAgente" runat="server" MaxLength="50" Width="300px"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblSupervisor" runat="server" Text="Supervisor:" AssociatedControlID="txtSupervisor"></asp:Label></td>
                <td><asp:TextBox ID="txtSupervisor" runat="server" MaxLength="50" Width="300px"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblObservacao" runat="server" Text="Observação:" AssociatedControlID="txtObservacao"></asp:Label></td>
                <td><asp:TextBox ID="txtObservacao" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCombustivel" runat="server" Text="Combustível (Kg):" AssociatedControlID="txtCombustivel"></asp:Label></td>
                <td><asp:TextBox ID="txtCombustivel" runat="server" MaxLength="6" Width="50px"></asp:TextBox><ajaxToolkit:MaskedEditExtender ID="txtCombustivel_MaskedEditExtender" runat="server" TargetControlID="txtCombustivel" Mask="999999" MaskType="Number"></ajaxToolkit:MaskedEditExtender></td>
            </tr>
        </table>
    </div>
    <asp:Button ID="btnCancelar" runat="server" Text="Cancelar" CausesValidation="false" Visible="false" OnClick="btnCancelar_Click" />
    <asp:Button ID="btnGravar" runat="server" Text="Gravar" Visible="false" OnClick="btnGravar_Click" />
    <asp:Button ID="btnServicosAeroportuarios" runat="server" Text="Serviços Aeroportuários" CausesValidation="false" OnClick="btnServicosAeroportuarios_Click" />
    <asp:Button ID="btnVoltar" runat="server" Text="Voltar" CausesValidation="false" OnClick="btnVoltar_Click" />
    <asp:ValidationSummary ID="vsCombinadaAeropSec" runat="server" ShowMessageBox="true" ShowSummary="false" />
</asp:Content>
