<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="LaunchPad.ChangePassword" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Change password</title>
</head>
<body>
    <form id="form1" runat="server" defaultbutton="ChangePasswordButton">
        <h1><asp:Label ID="TorranorText" runat="server" Text="Change password" /></h1>
        <p><asp:Label ID="RecoveryInfo" runat="server" /></p>
        <p><asp:Label ID="ErrorText" runat="server" style="color: #b00" /></p>
        <p><label>Current password <asp:TextBox ID="Password" runat="server" TextMode="Password" /></label></p>
        <p><label>New password <asp:TextBox ID="NewPassword" runat="server" TextMode="Password" /></label></p>
        <p><label>Confirm password <asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password" /></label></p>
        <p><asp:Button ID="ChangePasswordButton" runat="server" OnClick="ChangePassword_Click" /></p>
    </form>
</body>
</html>
