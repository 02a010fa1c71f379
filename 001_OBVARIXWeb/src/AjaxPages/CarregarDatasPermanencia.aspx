<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CarregarDatasPermanencia.aspx.cs" Inherits="OBVARIX.Web.AjaxPages.CarregarDatasPermanencia" %>
<form id="form1" runat="server">
</form>
