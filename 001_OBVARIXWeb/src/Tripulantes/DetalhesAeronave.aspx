<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DetalhesAeronave.aspx.cs" Inherits="OBVARIX.Web.Tripulantes.DetalhesAeronave" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Detalhes da Aeronave</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:TextBox ID="txtResultado" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="30" Columns="100" />
        </div>
    </form>
</body>
</html>
