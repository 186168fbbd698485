<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="LaunchPad.Login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Sign in</title>
    <style>#ErrorText { display: none; color: #b00; }</style>
</head>
<body>
    <form id="form1" runat="server" defaultbutton="OK">
        <h1><asp:Label ID="TitleLabel" runat="server" Text="Sign in" /></h1>
        <p><asp:Label ID="ErrorText" runat="server" /></p>
        <p><label>User name <asp:TextBox ID="UserName" runat="server" /></label></p>
        <p><label>Password <asp:TextBox ID="Password" runat="server" TextMode="Password" /></label></p>
        <p>
            <asp:Button ID="OK" runat="server" Text="Sign in" OnClick="OK_Click" />
            <asp:Button ID="PasswordHyper" runat="server" Text="Forgotten your password?" OnClick="PasswordHyper_Click" />
            <asp:Button ID="Button1" runat="server" Text="Sign in" OnClick="Button1_Click" style="display: none" />
        </p>
    </form>
</body>
</html>
