<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EndSession.aspx.cs" Inherits="LaunchPad.EndSession" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Session ended</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Your session has ended.</p>
    </form>
</body>
</html>
