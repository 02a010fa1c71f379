<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SituacaoVoo.aspx.cs" Inherits="OBVARIX.Web.SituacaoVoo" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>OBVARIX - Situação do Voo</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
