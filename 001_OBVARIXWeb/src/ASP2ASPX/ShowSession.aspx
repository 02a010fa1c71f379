<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShowSession.aspx.cs" Inherits="OBVARIX.Web.ASP2ASPX.ShowSession" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>ShowSession</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
