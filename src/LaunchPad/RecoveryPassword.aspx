<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecoveryPassword.aspx.cs" Inherits="LaunchPad.RecoveryPassword" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Recover password</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Recover password</h1>
        <p><asp:Label ID="ErrorText" runat="server" style="color: #b00" /></p>
        <p><asp:Label ID="TitleLabel" runat="server" Text="Enter your user name" /></p>
        <p><asp:TextBox ID="UserName" runat="server" /> <asp:Button ID="GetQuestion" runat="server" Text="Next" OnClick="GetQuestion_Click" /></p>
        <p><asp:Label ID="RecoveryInfo" runat="server" Text="Answer your security question to be sent a new password." Visible="false" /></p>
        <p><asp:Label ID="SecurityQuestion" runat="server" Visible="false" /></p>
        <p><asp:TextBox ID="QuestionAnswer" runat="server" Visible="false" /> <asp:Button ID="SubmitAnswer" runat="server" Text="Send new password" OnClick="SubmitAnswer_Click" Visible="false" /></p>
        <p><asp:Button ID="PasswordHyper" runat="server" Text="Back to sign in" OnClick="PasswordHyper_Click" /></p>
    </form>
</body>
</html>
