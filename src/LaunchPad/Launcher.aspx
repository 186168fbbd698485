<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Launcher.aspx.cs" Inherits="LaunchPad.Launcher" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Launcher</title>
    <style>
        #Grid { display: grid; grid-template-columns: repeat(4, 10em); gap: 1em; }
        .Pos { min-height: 5em; }
        .AppDivBlock { border: 1px solid #888; padding: 1em; cursor: pointer; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div id="Menu">
            <span id="MenuItemUserName" runat="server">User: <span id="OpText" runat="server"></span></span>
            | Site: <span id="SiteText" runat="server"></span>
            | Origin: <span id="OriginText" runat="server"></span>
            | <span id="LastLogIndiv" runat="server"></span>
            <span id="DaysLeftdiv" runat="server" style="display: none">| Licence days left: <span id="DaysLeftCount" runat="server"></span></span>
            <span id="MenuItemDropDownItemChangePassword" runat="server">| <a href="#" onclick="return showChangePassword();">Change Password</a></span>
            <span id="LogOff" runat="server">| <asp:Button ID="BtLogOff" runat="server" Text="Log off" OnClick="BtLogOff_Click" /></span>
        </div>
        <div id="ChangePasswordBox" style="display: none">
            <label>Current password <input type="password" id="CurrentPasswordInput" /></label>
            <label>New password <input type="password" id="NewPasswordInput" /></label>
            <button type="button" onclick="changePassword()">Change</button>
            <span id="ChangePasswordMessage"></span>
        </div>
        <div id="Grid">
            <div id="divPos1" runat="server" class="Pos">
                <div id="div17" runat="server" class="Empty"></div>
            </div>
            <div id="divPos2" runat="server" class="Pos">
                <div id="divPos2Off" runat="server" class="Empty"></div>
            </div>
            <div id="divPos3" runat="server" class="Pos">
                <div id="div1" runat="server" class="Empty"></div>
            </div>
            <div id="divPos4" runat="server" class="Pos">
                <div id="div2" runat="server" class="Empty"></div>
            </div>
            <div id="divPos5" runat="server" class="Pos">
                <div id="div3" runat="server" class="Empty"></div>
            </div>
            <div id="divPos6" runat="server" class="Pos">
                <div id="div4" runat="server" class="Empty"></div>
            </div>
            <div id="divPos7" runat="server" class="Pos">
                <div id="div5" runat="server" class="Empty"></div>
            </div>
            <div id="divPos8" runat="server" class="Pos">
                <div id="div6" runat="server" class="Empty"></div>
            </div>
            <div id="divPos9" runat="server" class="Pos">
                <div id="div7" runat="server" class="Empty"></div>
            </div>
            <div id="divPos10" runat="server" class="Pos">
                <div id="div8" runat="server" class="Empty"></div>
            </div>
            <div id="divPos11" runat="server" class="Pos">
                <div id="div9" runat="server" class="Empty"></div>
            </div>
            <div id="divPos12" runat="server" class="Pos">
                <div id="div10" runat="server" class="Empty"></div>
            </div>
            <div id="divPos13" runat="server" class="Pos">
                <div id="div11" runat="server" class="Empty"></div>
            </div>
            <div id="divPos14" runat="server" class="Pos">
                <div id="div12" runat="server" class="Empty"></div>
            </div>
            <div id="divPos15" runat="server" class="Pos">
                <div id="div13" runat="server" class="Empty"></div>
            </div>
            <div id="divPos16" runat="server" class="Pos">
                <div id="div14" runat="server" class="Empty"></div>
            </div>
            <div id="divPos17" runat="server" class="Pos">
                <div id="div15" runat="server" class="Empty"></div>
            </div>
            <div id="divPos18" runat="server" class="Pos">
                <div id="div16" runat="server" class="Empty"></div>
            </div>
        </div>
    </form>
    <script>
        function post(url, body, done) {
            var xhr = new XMLHttpRequest();
            xhr.open("POST", url);
            xhr.setRequestHeader("Content-Type", "application/json");
            xhr.setRequestHeader("X-Requested-With", "XMLHttpRequest");
            xhr.onload = function () { if (xhr.status == 200 && xhr.responseText) done(JSON.parse(xhr.responseText)); };
            xhr.send(JSON.stringify(body));
        }
        document.querySelectorAll(".AppDivBlock").forEach(function (tile) {
            tile.addEventListener("click", function () { window.location.href = tile.getAttribute("href"); });
        });
        function showChangePassword() {
            document.getElementById("ChangePasswordBox").style.display = "block";
            return false;
        }
        function changePassword() {
            var fields = { CurrentPassword: document.getElementById("CurrentPasswordInput").value,
                           NewPassword: document.getElementById("NewPasswordInput").value };
            post("/UserManager/Handler/Handler1.ashx", { Func: "ChangeUserPassword", FieldData: JSON.stringify(fields) }, function (reply) {
                var message = reply.d[1].Value;
                document.getElementById("ChangePasswordMessage").textContent = message.length > 0 ? message : "Password changed";
            });
        }
        post("Handler/LaunchPad_Json.ashx", { Func: "GetLicenseDays" }, function (days) {
            if (days.length > 0) {
                document.getElementById("DaysLeftCount").textContent = days;
                document.getElementById("DaysLeftdiv").style.display = "inline";
            }
        });
    </script>
</body>
</html>
