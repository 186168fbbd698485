<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SelectSite.aspx.cs" Inherits="LaunchPad.SelectSite" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Select site</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="TitleLabel" runat="server" Text="Select site" /></h1>
        <p><asp:Label ID="ErrorText" runat="server" style="color: #b00" /></p>
        <p><asp:Label ID="SelectSiteText" runat="server" Text="Choose the site you work at today" /></p>
        <p><asp:DropDownList ID="SiteList" runat="server" /> <asp:Button ID="Button1" runat="server" Text="Confirm" /></p>
    </form>
</body>
</html>
