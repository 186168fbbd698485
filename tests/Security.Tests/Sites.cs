/*
 * Sets up a shared test server and a scripted client for the security tests. The fixture builds
 * edited copies of the LaunchPad site, passes them to the start script as extra applications, and
 * polls the login page until it renders. On dispose it stops the process. xUnit creates one
 * fixture per "Sites" collection, so every test in that collection uses the same running server.
 * Browser sends each request to Sites.Base and keeps its own cookies, last URL, status and HTML
 * between calls, so later calls work on the page that the previous call loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Starts the program with start.sh on its own ports, serving beside the three sites configured
    /// copies of LaunchPad: /Legacy (UseASDSignOn 0), /Sso (SSOLOGIN 1), /SsoLegacy (both) and
    /// /Broken (legacy route, web service endpoint on a closed port).
    /// </summary>
    public class Sites : IDisposable
    {
        public const string Base = "http://127.0.0.1:8090";
        /// <summary>
        /// Resolved from the test binaries' directory by going up three levels.
        /// </summary>
        public static readonly string Top = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
        public static string Run => Path.Combine(Top, "run");
        private readonly Process ovStart;

        public Sites()
        {
            // Cleared first because File.Copy in Copy throws if a destination file already exists
            // from an earlier run.
            string copies = Path.Combine(Top, "run-tests");
            if (Directory.Exists(copies))
                Directory.Delete(copies, true);
            string legacy = "key=\"UseASDSignOn\" value=\"0\"";
            Func<string, string> sso = c => c.Replace("key=\"SSOLOGIN\" value=\"0\"", "key=\"SSOLOGIN\" value=\"1\"");
            string extra = Copy(copies, "Legacy", c => c.Replace("key=\"UseASDSignOn\" value=\"1\"", legacy))
                + Copy(copies, "Sso", sso)
                + Copy(copies, "SsoLegacy", c => sso(c).Replace("key=\"UseASDSignOn\" value=\"1\"", legacy))
                + Copy(copies, "Broken", c => c.Replace("key=\"UseASDSignOn\" value=\"1\"", legacy).Replace("127.0.0.1:8731", "127.0.0.1:1"));
            // The script path is quoted so that a Top containing spaces stays a single bash
            // argument.
            ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(Top, "start.sh") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = "8090";
            start.EnvironmentVariables["FCGI_PORT"] = "9090";
            start.EnvironmentVariables["EXTRA_APPLICATIONS"] = extra;
            ovStart = Process.Start(start);
            // 240 tries with a 500 ms pause each allow about two minutes. Connection errors while
            // the server starts are swallowed, and the __VIEWSTATE field marks a fully rendered
            // WebForms page.
            for (int i = 0; i < 240; i++)
            {
                try
                {
                    if (new Browser().Get("/Login.aspx").Html.Contains("__VIEWSTATE"))
                        return;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(500);
            }
            throw new Exception("The program did not start");
        }

        private static string Copy(string argCopies, string argName, Func<string, string> argEdit)
        {
            string source = Path.Combine(Top, "src/LaunchPad");
            string dest = Path.Combine(argCopies, argName);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Strips the source prefix and its separator, so ".../src/LaunchPad/bin/a.dll"
                // becomes "bin/a.dll".
                string relative = file.Substring(source.Length + 1);
                // Skips C# sources and any top-level entry whose name starts with "obj".
                if (relative.StartsWith("obj") || relative.EndsWith(".cs"))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dest, relative)));
                File.Copy(file, Path.Combine(dest, relative));
            }
            // Replaces the copied Web.config with the edited text.
            File.WriteAllText(Path.Combine(dest, "Web.config"), argEdit(File.ReadAllText(Path.Combine(source, "Web.config"))));
            // Returns a fragment such as ",/Sso:/path/run-tests/Sso". The four fragments are
            // concatenated into EXTRA_APPLICATIONS.
            return ",/" + argName + ":" + dest;
        }

        public static string ReadRunFile(string argName)
        {
            string path = Path.Combine(Run, argName);
            // A missing file yields an empty string rather than an exception.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public void Dispose()
        {
            // Sends SIGTERM through kill, then waits up to 20 seconds for the script to exit.
            Process.Start("kill", "-TERM " + ovStart.Id).WaitForExit();
            ovStart.WaitForExit(20000);
        }
    }

    [CollectionDefinition("Sites")]
    public class SitesCollection : ICollectionFixture<Sites>
    {
    }

    /// <summary>A browser-like client: cookies kept, redirects followed, postbacks with the page's hidden fields.</summary>
    public class Browser
    {
        private readonly HttpClient ovClient;
        public readonly CookieContainer Cookies = new CookieContainer();
        public Uri Url;
        public string Html = "";
        public HttpStatusCode Status;

        public Browser(string argHeader = null, string argValue = null)
        {
            // Redirects are followed, so Url and Html reflect the final page after any redirect.
            ovClient = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = true });
            if (argHeader != null)
                ovClient.DefaultRequestHeaders.Add(argHeader, argValue);
        }

        private Browser Send(HttpRequestMessage argRequest)
        {
            // Blocks synchronously on the async calls.
            HttpResponseMessage response = ovClient.SendAsync(argRequest).Result;
            Status = response.StatusCode;
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            return this;
        }

        public Browser Get(string argPath)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, Sites.Base + argPath));
        }

        /// <summary>Posts the page back as its button would: hidden fields, the given fields, the button.</summary>
        public Browser Post(string argButton, params string[] argFields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Collects ASP.NET hidden fields such as __VIEWSTATE. The attributes must appear in
            // the order name, id, value for a field to match.
            foreach (Match m in Regex.Matches(Html, "name=\"(__[A-Z]+)\" id=\"__[A-Z]+\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = m.Groups[2].Value;
            // Fields come as name/value pairs, and a later pair overwrites an earlier one or a
            // hidden field with the same name.
            for (int i = 0; i < argFields.Length; i += 2)
                form[argFields[i]] = argFields[i + 1];
            form[argButton] = "x";
            // Posts back to the URL of the page last loaded.
            return Send(new HttpRequestMessage(HttpMethod.Post, Url) { Content = new FormUrlEncodedContent(form) });
        }

        public Browser SignIn(string argUser, string argPassword, string argApp = "")
        {
            return Get(argApp + "/Login.aspx").Post("OK", "UserName", argUser, "Password", argPassword);
        }

        /// <summary>POSTs a JSON body as the pages' scripts do.</summary>
        public string Json(string argPath, string argFunc, object argFieldData = null, bool argXhr = true)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            // FieldData is JSON encoded inside a JSON string. Null becomes the string "{}".
            string body = js.Serialize(new Dictionary<string, object> { { "Func", argFunc }, { "FieldData", argFieldData == null ? "{}" : js.Serialize(argFieldData) } });
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Sites.Base + argPath) { Content = new StringContent(body, Encoding.UTF8, "application/json") };
            if (argXhr)
                request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return Send(request).Html;
        }

        /// <summary>The text of the element with the given id.</summary>
        public string Text(string argId)
        {
            // argId goes into the pattern unescaped, and the capture stops at the first '<'. For
            // example, id="Msg">A &amp; B</span> yields "A & B".
            Match m = Regex.Match(Html, "id=\"" + argId + "\"[^>]*>([^<]*)");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        public string Path => Url.AbsolutePath;

        public string Cookie(string argName)
        {
            // Looks only at cookies that apply to the Base URL.
            Cookie cookie = Cookies.GetCookies(new Uri(Sites.Base)).Cast<Cookie>().FirstOrDefault(c => c.Name == argName);
            return cookie == null ? null : cookie.Value;
        }
    }
}
