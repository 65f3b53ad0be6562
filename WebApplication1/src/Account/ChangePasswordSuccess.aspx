<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="WebApplication1.Account.ChangePasswordSuccess" %>
<asp:Content runat="server" ContentPlaceHolderID="MainContent">
    <h2>Change Password</h2>
    <p>Your password has been changed successfully.</p>
</asp:Content>
