<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GraficoBalanceamento.aspx.cs" Inherits="OBVARIX.Web.Aeroporto.GraficoBalanceamento" %>
<%@ Register Assembly="System.Web.DataVisualization" Namespace="System.Web.UI.DataVisualization.Charting" TagPrefix="asp" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Gráfico de Balanceamento</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Chart ID="ChartBalanceamento" runat="server" Width="800px" Height="600px">
            <ChartAreas>
                <asp:ChartArea Name="ChartAreaEnvelopes"></asp:ChartArea>
            </ChartAreas>
        </asp:Chart>
    </form>
</body>
</html>
