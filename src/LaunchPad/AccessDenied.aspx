<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AccessDenied.aspx.cs" Inherits="LaunchPad.AccessDenied" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Access denied</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="Label1" runat="server" Text="Access denied" /></h1>
        <p><asp:Label ID="Label2" runat="server" Text="You are not allowed to use this portal. Please contact your administrator." /></p>
    </form>
</body>
</html>
