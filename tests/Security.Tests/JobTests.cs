/*
 * Drives the portal's sign-on pages and handlers over HTTP, one job per test. A Browser helper
 * keeps cookies, and each result is checked in two places: in the returned page, and in the
 * working files the sites write, which are read through Sites.ReadRunFile. Those files are the
 * security store XML, audit.log, errors.log and outbox.txt. Each test builds its own Browsers, so
 * sessions are shared only where a test copies a cookie across on purpose. The "Sites" collection
 * stops these tests from running in parallel with one another, since they all read and change the
 * same files. TokenOf links a browser to its store record through the ASP.NET session cookie.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Security.Tests
{
    /// <summary>One test a job of the portal, through the running sites as a browser uses them.</summary>
    [Collection("Sites")]
    public class JobTests
    {
        /// <summary>
        /// A store sign-in lands on the launcher with a tile only for each application the user
        /// holds, so the Web Review tile must be absent. The tile's link names the application in
        /// its query string.
        /// </summary>
        [Fact]
        public void StoreSignInShowsTheUsersTilesAndDetails()
        {
            Browser b = new Browser().SignIn("jsmith", "Welcome1");
            Assert.Equal("/Launcher.aspx", b.Path);
            Assert.Contains("href=\"/RolesExample/Default.ashx?app=apertaWS\"", b.Html);
            Assert.Contains("<span>Web Capture</span>", b.Html);
            Assert.DoesNotContain("Web Review", b.Html);
            Assert.Equal("jsmith", b.Text("OpText"));
            Assert.Equal("Head Office", b.Text("SiteText"));
            Assert.Equal("Counter", b.Text("OriginText"));
            // OpText, SiteText, OriginText and LastLogIndiv are element ids whose text the Browser
            // reads. Only the prefix of the last-login text is checked, because its value depends
            // on when the user last signed on.
            Assert.StartsWith("Last Login ", b.Text("LastLogIndiv"));
            // The change-password menu entry is shown to store users; the legacy test checks that
            // it is absent there.
            Assert.Contains("MenuItemDropDownItemChangePassword", b.Html);
            // The audit line is matched on its code, the user name and the Launchpad name
            // together.
            Assert.Contains("1821001 jsmith Launchpad", Sites.ReadRunFile("audit.log"));
        }

        [Fact]
        public void LoginRefusesWrongPasswordEmptyFieldAndBadCharacters()
        {
            // A wrong password leaves the browser on the login page and shows the store's "User
            // not found" text.
            Browser b = new Browser().SignIn("jsmith", "Wrong999");
            Assert.Equal("/Login.aspx", b.Path);
            Assert.Equal("User not found. Please enter a valid user name and password", b.Text("ErrorText"));
            // An empty password gives the shorter message, without the "User not found" part.
            b.Post("OK", "UserName", "jsmith", "Password", "");
            Assert.Equal("Please enter a valid user name and password", b.Text("ErrorText"));
            // The space fails the user-name rule in StringHasOnlyGoodCharacters; this line pins
            // the message the page gives for that case.
            b.Post("OK", "UserName", "j smith", "Password", "Welcome1");
            Assert.Equal("Password has invalid characters, please change your password", b.Text("ErrorText"));
            // The apostrophe is one of the characters the password rule refuses, so this password
            // gets the general message.
            b.Post("OK", "UserName", "jsmith", "Password", "Wel'come1");
            Assert.Equal("Please enter a valid user name and password", b.Text("ErrorText"));
        }

        [Fact]
        public void LegacySignInUsesTheWebServicePermissionsAndLastSignOn()
        {
            // The third argument sends the sign-on to the /Legacy site, which takes its tiles,
            // site and last sign-on from the web service instead of the store.
            Browser b = new Browser().SignIn("lwilson", "Legacy123", "/Legacy");
            Assert.Equal("/Legacy/Launcher.aspx", b.Path);
            Assert.Contains("<span>Web Supervisor</span>", b.Html);
            Assert.Contains("<span>Web Capture</span>", b.Html);
            Assert.Equal("North Branch", b.Text("SiteText"));
            Assert.DoesNotContain("MenuItemDropDownItemChangePassword", b.Html);
            // The first sign-on shows the last sign-on that was recorded before this test ran.
            Assert.Equal("Last Login 01/05/2026 - 09:30", b.Text("LastLogIndiv"));
            // The roles handler prints the user name in upper case, then the application, then the
            // roles it holds.
            Assert.Equal("User: LWILSON\nApplication: apertaWS\nRoles: SUPERVISE", b.Get("/RolesExample/Default.ashx?app=apertaWS").Html);
            string again = new Browser().SignIn("lwilson", "Legacy123", "/Legacy").Text("LastLogIndiv");
            // The second sign-on reports the sign-on just made, so its date is today's.
            // Substring(0, 21) keeps "Last Login " (11 characters) plus the 10-character
            // MM/dd/yyyy date and drops the time, which can move on between the two calls.
            Assert.Equal("Last Login " + DateTime.Now.ToString("MM/dd/yyyy"), again.Substring(0, 21));
            // A wrong password on the legacy site returns to that site's own login page.
            Assert.Equal("/Legacy/Login.aspx", new Browser().SignIn("lwilson", "nope", "/Legacy").Path);
        }

        [Fact]
        public void SingleSignOnTakesTheUserFromTheHeaderOrDeniesAccess()
        {
            // The UID value is the user the SSO login page signs on, and no password is posted.
            Browser b = new Browser("UID", "jsmith").Get("/Sso/Login.aspx");
            Assert.Equal("/Sso/Launcher.aspx", b.Path);
            Assert.Contains("<span>Web Supervisor</span>", b.Html);
            // The roles come back in the stored order, VIEW before SUPERVISOR.
            Assert.Contains("Roles: VIEW,SUPERVISOR", b.Get("/RolesExample/Default.ashx?app=apertaWS").Html);
            Assert.Equal("/Sso/AccessDenied.aspx", new Browser("UID", "nobody").Get("/Sso/Login.aspx").Path);
            // A floating user on the SsoLegacy site is sent to site selection rather than to the
            // launcher.
            Assert.Equal("/SsoLegacy/SelectSite.aspx", new Browser("UID", "lfloat").Get("/SsoLegacy/Login.aspx").Path);
            // Splitting on "<Token " gives one piece per token record, and Single requires exactly
            // one record for this user.
            string record = Sites.ReadRunFile("SecurityStore.xml").Split(new[] { "<Token " }, StringSplitOptions.None).Single(t => t.Contains("UserName=\"lfloat\""));
            // The restrictions are XML kept inside an attribute, so their tags appear escaped as
            // &lt; and &gt; in the store file.
            Assert.Contains("&lt;SiteID&gt;3&lt;/SiteID&gt;", record);
        }

        [Fact]
        public void LogOffDeletesTheTokenEndsTheSessionAndAudits()
        {
            Browser b = new Browser().SignIn("jsmith", "Welcome1");
            // The token has to be found before log-off, because TokenOf locates it through the
            // record's session id and log-off deletes that record.
            string tokenId = TokenOf(b);
            Assert.Contains(tokenId, Sites.ReadRunFile("SecurityStore.xml"));
            b.Post("BtLogOff");
            Assert.Equal("/Login.aspx", b.Path);
            // Cookie returns null once the log-off has removed the authentication cookie.
            Assert.Null(b.Cookie(".LAUNCHPADAUTH"));
            Assert.DoesNotContain(tokenId, Sites.ReadRunFile("SecurityStore.xml"));
            Assert.Contains("1821004 jsmith", Sites.ReadRunFile("audit.log"));
            // After log-off the launcher redirects to login, so the old ticket is no longer
            // accepted.
            Assert.Equal("/Login.aspx", b.Get("/Launcher.aspx").Path);
        }

        [Fact]
        public void ForcedPasswordChangeRefusesReuseThenGoesToTheLauncher()
        {
            Browser b = new Browser().SignIn("rreset", "Reset123");
            // This account is made to change its password before it can reach the launcher.
            Assert.Equal("/ChangePassword.aspx", b.Path);
            // The password rules are shown as the title tooltip, and the minimum they state is 8
            // characters.
            Assert.Contains("title=\"At least 8 characters", b.Html);
            // The confirmation swaps the last two digits, so the mismatch check fires before any
            // store rule is tried.
            b.Post("ChangePasswordButton", "Password", "Reset123", "NewPassword", "Fresh2026", "ConfirmPassword", "Fresh2062");
            Assert.Equal("Unable to change your password. The new password and its confirmation do not match.", b.Text("ErrorText"));
            // Oldpass1 is in the account's password history, and this is the message the page
            // gives for a password used before.
            b.Post("ChangePasswordButton", "Password", "Reset123", "NewPassword", "Oldpass1", "ConfirmPassword", "Oldpass1");
            Assert.Equal("Unable to change your password. Password been used before", b.Text("ErrorText"));
            // "short" has 5 characters, under the 8 the rules require.
            b.Post("ChangePasswordButton", "Password", "Reset123", "NewPassword", "short", "ConfirmPassword", "short");
            Assert.Equal("Unable to change your password. Please check that your new password meets the requirements.", b.Text("ErrorText"));
            b.Post("ChangePasswordButton", "Password", "Reset123", "NewPassword", "Fresh2026", "ConfirmPassword", "Fresh2026");
            Assert.Equal("/Launcher.aspx", b.Path);
            // The new password works at once from a fresh browser, which has no session left over
            // from the change.
            Assert.Equal("/Launcher.aspx", new Browser().SignIn("rreset", "Fresh2026").Path);
        }

        [Fact]
        public void RecoveryAsksTheQuestionAndIssuesAPasswordThatSignsIn()
        {
            Browser b = new Browser().Get("/RecoveryPassword.aspx");
            // Until a user name is given, the page does not render the answer field.
            Assert.DoesNotContain("QuestionAnswer", b.Html);
            b.Post("GetQuestion", "UserName", "mbrown");
            Assert.Equal("What is your favourite colour?", b.Text("SecurityQuestion"));
            // A wrong answer keeps the page open and issues no password.
            b.Post("SubmitAnswer", "QuestionAnswer", "red");
            Assert.Equal("The answer does not match", b.Text("ErrorText"));
            b.Post("SubmitAnswer", "QuestionAnswer", "Green");
            Assert.Equal("Your new password has been sent successfully", b.Text("ErrorText"));
            // The issued password is read from the outbox message for this user; \S+ takes
            // everything up to the first whitespace.
            string issued = Regex.Match(Sites.ReadRunFile("outbox.txt"), @"To: mbrown New password: (\S+)").Groups[1].Value;
            // The issued password signs in but lands on the change page, so the user must replace
            // it.
            Assert.Equal("/ChangePassword.aspx", new Browser().SignIn("mbrown", issued).Path);
            // After recovery the previous password is refused.
            Assert.Equal("/Login.aspx", new Browser().SignIn("mbrown", "Summer22").Path);
        }

        [Fact]
        public void FloatingUserPicksASiteThatTheLauncherAndTokenRecordsShow()
        {
            Browser b = new Browser().SignIn("fsite", "Floating1");
            Assert.Equal("/SelectSite.aspx", b.Path);
            // Collects the option values in page order. The first value is the empty placeholder,
            // and the sites that follow are in the order 2, 1, 3, not in numeric order.
            string[] options = Regex.Matches(b.Html, "<option value=\"(\\d*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(new[] { "", "2", "1", "3" }, options);
            b.Post("Button1", "SiteList", "3");
            Assert.Equal("/Launcher.aspx", b.Path);
            Assert.Equal("South Branch", b.Text("SiteText"));
            Assert.Contains("<span>Web Review</span>", b.Html);
            string store = Sites.ReadRunFile("SecurityStore.xml");
            // A token has one record per application, so the piece must contain both this
            // browser's token and apertaWC to pick out the record for the chosen site.
            string record = store.Split(new[] { "<Token " }, StringSplitOptions.None).Single(t => t.Contains(TokenOf(b)) && t.Contains("apertaWC"));
            Assert.Contains("&lt;SiteID&gt;3&lt;/SiteID&gt;", record);
            Assert.Contains("&lt;SiteName&gt;South Branch&lt;/SiteName&gt;", record);
        }

        [Fact]
        public void EndSessionSignsOutAndAccessDeniedShowsItsMessage()
        {
            Browser b = new Browser().SignIn("jsmith", "Welcome1");
            // EndSession.aspx signs out and redirects to the login page in a single request.
            Assert.Equal("/Login.aspx", b.Get("/EndSession.aspx").Path);
            Assert.Null(b.Cookie(".LAUNCHPADAUTH"));
            // AccessDenied.aspx can be opened without signing in.
            Assert.Equal("Access denied", new Browser().Get("/AccessDenied.aspx").Text("Label1"));
        }

        [Fact]
        public void LicenceDaysAreEmptyWhileTheLicenceServerRefuses()
        {
            Browser b = new Browser().SignIn("jsmith", "Welcome1");
            // While the licence server refuses, GetLicenseDays answers with a JSON empty string,
            // but an unknown function gets an empty body.
            Assert.Equal("\"\"", b.Json("/Handler/LaunchPad_Json.ashx", "GetLicenseDays"));
            Assert.Equal("", b.Json("/Handler/LaunchPad_Json.ashx", "Other"));
        }

        [Fact]
        public void PipelineSignsOutATicketFromAnotherSessionAndHidesXhrLoginRedirects()
        {
            Browser a = new Browser().SignIn("jsmith", "Welcome1");
            Browser other = new Browser().Get("/Login.aspx");
            // Copies the signed-on browser's ticket into a browser with a different session. The
            // ticket names the first session, so the pipeline signs the copy out.
            other.Cookies.Add(new Uri(Sites.Base), new Cookie(".LAUNCHPADAUTH", a.Cookie(".LAUNCHPADAUTH")));
            Assert.Equal("/Login.aspx", other.Get("/Launcher.aspx").Path);
            // The original browser stays signed on, so signing out the copy did not touch its
            // session.
            Assert.Equal("/Launcher.aspx", a.Get("/Launcher.aspx").Path);
            Browser anonymous = new Browser();
            anonymous.Json("/Handler/LaunchPad_Json.ashx", "GetLicenseDays");
            // An anonymous XHR request gets 404 instead of a redirect to the login page.
            Assert.Equal(HttpStatusCode.NotFound, anonymous.Status);
            // The same request sent without the XHR marker is redirected to login as usual.
            anonymous.Json("/Handler/LaunchPad_Json.ashx", "GetLicenseDays", argXhr: false);
            Assert.Equal("/Login.aspx", anonymous.Path);
        }

        [Fact]
        public void ErrorDuringALoginPostIsLoggedWithPasswordsHidden()
        {
            // The /Broken site fails during the login post, and this test checks how that failure
            // is reported and logged.
            Browser b = new Browser().SignIn("lwilson", "Secret999", "/Broken");
            Assert.Equal("There was an unknown error. Please contact admin to check details logs.", b.Text("ErrorText"));
            string log = Sites.ReadRunFile("errors.log");
            // The logged form values show the password masked, and the plain password appears
            // nowhere in the log.
            Assert.Contains("Password=***hidden***", log);
            Assert.DoesNotContain("Secret999", log);
        }

        [Fact]
        public void SessionHeartbeatAnswersItsFunctions()
        {
            Browser b = new Browser().SignIn("jsmith", "Welcome1");
            // The pattern requires exactly the keys LastTime and TimeOut, in that order, with any
            // non-empty LastTime.
            Assert.Matches("^\\{\"LastTime\":\".+\",\"TimeOut\":\"20\"\\}$", b.Json("/SessionHeartbeat/Handler/Handler1.ashx", "GetData"));
            Assert.Equal("{}", b.Json("/SessionHeartbeat/Handler/Handler1.ashx", "LogEvent", new { Message = "hello" }));
            Assert.Equal("{\"AppTrip\":\"\"}", b.Json("/SessionHeartbeat/Handler/Handler1.ashx", "GetTripData"));
            // KillSession, like an unknown function, answers with an empty body.
            Assert.Equal("", b.Json("/SessionHeartbeat/Handler/Handler1.ashx", "KillSession"));
            Assert.Equal("", b.Json("/SessionHeartbeat/Handler/Handler1.ashx", "Unknown"));
        }

        [Fact]
        public void UserManagerChangesThePasswordGivesRequirementsAndAudits()
        {
            Browser b = new Browser().SignIn("kjones", "Autumn33");
            string handler = "/UserManager/Handler/Handler1.ashx";
            // The requirements come as a JSON string inside the reply, so their quotes arrive
            // escaped.
            Assert.Contains("\\\"MinimumLength\\\":8", b.Json(handler, "GetPasswordRequirements"));
            // Replies are wrapped in "d" as key/value pairs; a wrong current password gives
            // ErrorCode -1 along with the login page's message.
            Assert.Equal("{\"d\":[{\"Key\":\"ErrorCode\",\"Value\":\"-1\"},{\"Key\":\"ErrorMessage\",\"Value\":\"User not found. Please enter a valid user name and password\"}]}",
                b.Json(handler, "ChangeUserPassword", new { CurrentPassword = "wrong", NewPassword = "Winter44x" }));
            // A successful change gives ErrorCode 0 and an empty message.
            Assert.Equal("{\"d\":[{\"Key\":\"ErrorCode\",\"Value\":\"0\"},{\"Key\":\"ErrorMessage\",\"Value\":\"\"}]}",
                b.Json(handler, "ChangeUserPassword", new { CurrentPassword = "Autumn33", NewPassword = "Winter44x" }));
            Assert.Equal("/Launcher.aspx", new Browser().SignIn("kjones", "Winter44x").Path);
            // The newline in Parameter becomes a space in the audit line, so an entry stays on one
            // line.
            Assert.Contains("\"OK\"", b.Json(handler, "Audit", new { Message = "1829999", Parameter = "line1\nline2" }));
            Assert.Contains("1829999 kjones line1 line2", Sites.ReadRunFile("audit.log"));
            // An unknown function gets a null "d" rather than an error.
            Assert.Equal("{\"d\":null}", b.Json(handler, "Unknown"));
        }

        [Fact]
        public void SetUpRolesExampleShowsTheStoredRolesOfTheUsersApplication()
        {
            Browser b = new Browser().SignIn("fsite", "Floating1");
            // Besides the roles text, the sign-on sets an application ticket cookie named
            // .LAUNCHPADAUTH_ followed by the application.
            Assert.Equal("User: FSITE\nApplication: apertaWC\nRoles: CAPTURE,FLOATING SITE", b.Get("/RolesExample/Default.ashx?app=apertaWC").Html);
            string fsiteTicket = b.Cookie(".LAUNCHPADAUTH_apertaWC");
            Assert.NotNull(fsiteTicket);
            // Asking for an application the user does not hold gives this message instead of
            // roles.
            Assert.Equal("The user holds no application named apertaWS", b.Get("/RolesExample/Default.ashx?app=apertaWS").Html);
            // Signing on as another user in the same browser leaves no apertaWC ticket.
            Assert.Null(b.SignIn("jsmith", "Welcome1").Cookie(".LAUNCHPADAUTH_apertaWC"));
            b.Cookies.Add(new Uri(Sites.Base), new Cookie(".LAUNCHPADAUTH_apertaWC", fsiteTicket));
            // Putting the earlier user's apertaWC ticket back does not bring back its roles: the
            // handler still answers that the current user holds no apertaWC.
            Assert.Equal("The user holds no application named apertaWC", b.Get("/RolesExample/Default.ashx?app=apertaWC").Html);
        }

        /// <summary>The token of the browser's sign-on: the store's records name its session.</summary>
        private static string TokenOf(Browser argBrowser)
        {
            // The session cookie's value, wrapped as the SessionId attribute appears in the store
            // file.
            string session = "SessionId=\"" + argBrowser.Cookie("ASP.NET_SessionId") + "\"";
            // Captures the Id of the Token element whose attributes, after Id, include that
            // SessionId. On no match, Groups[1].Value is "", so callers get an empty token rather
            // than an exception.
            return Regex.Match(Sites.ReadRunFile("SecurityStore.xml"), "<Token Id=\"([^\"]+)\"[^>]*" + session).Groups[1].Value;
        }
    }
}
