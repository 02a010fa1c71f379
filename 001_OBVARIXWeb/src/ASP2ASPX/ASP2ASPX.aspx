<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ASP2ASPX.aspx.cs" Inherits="OBVARIX.Web.ASP2ASPX.ASP2ASPX" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>ASP2ASPX</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
