<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CarregarDatasPermanencia.aspx.cs" Inherits="OBVARIX.Web.AjaxPages.CarregarDatasPermanencia" %>
