/*
 * Runs the login page, which has two ways in. The first is header-based single sign-on on the
 * first GET when the SSOLOGIN setting is "1". The second is the user name and password form
 * handled by OK_Click. Both read application names from "App_" settings through
 * LoadUserInformation, validate through an AuthenticationClass instance, copy site and origin
 * values into session, and hand off to CompleteLogin. CompleteLogin issues a forms-authentication
 * cookie carrying serialized ticket data, then redirects to Launcher, ChangePassword or
 * SelectSite. Failed and rejected attempts are audited by posting an XML message through
 * AidpsWebServiceAPI.GenericProcessMessage.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Torranor.Utilities;
using SetUpRoles;
using SecuritySQLSentryCommon;

namespace LaunchPad
{
    public partial class Login : System.Web.UI.Page
    {
        
        /// <summary>
        /// Created lazily by whichever of Page_Load, OK_Click or CompleteLogin needs it first. A
        /// page object serves one request, so this instance lasts only for that request.
        /// </summary>
        AuthenticationClass ovAuthenticationClass;
        
        
        /// <summary>
        /// Holds upper-cased application names taken from "App_" setting keys. It must be filled
        /// before ValidateUser or ValidateUserSSO is called, because both receive it. It starts
        /// empty on every request.
        /// </summary>
        List<string> ApplicationList = new List<string>();



        /// <summary>
        /// Deserializes type T from an XML file with XmlSerializer. A missing file produces a plain
        /// Exception naming the path rather than a file-not-found exception.
        /// </summary>
        public static T DeserializeXmlStringFile<T>(string argFileName) where T : class, new()
        {
            T ret;
            string fileName = argFileName;
            if (File.Exists(fileName))
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));
                using (TextReader reader = new StreamReader(fileName))
                {
                    ret = (T)ser.Deserialize(reader);
                }
                return ret;
            }
            else
            {
                throw new Exception("Can't find file " + argFileName);
            }
        }

        /// <summary>
        /// Deserializes type T from an XML string. The string is written as UTF-8 bytes into a
        /// memory stream, which is rewound to position 0 so the reader starts at the first byte.
        /// </summary>
        public static T From<T>(string argXml) where T : class, new()
        {
            
            T ret;
            
            Encoding encoding = new UTF8Encoding();
            byte[] Str = encoding.GetBytes(argXml);
            MemoryStream stream = new MemoryStream();
            stream.Write(Str, 0, Str.Length);
            stream.Position = 0;
            XmlTextReader reader = new XmlTextReader(stream);
            // With a null resolver the reader does not fetch external resources, such as DTDs or
            // entities, that the XML refers to.
            reader.XmlResolver = null;
            XmlSerializer ser = new XmlSerializer(typeof(T));
            ret = (T)ser.Deserialize(reader);
            
            return ret;
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            Global.WriteLine("Login Page_Load", DebugLog.LoggerTypes.Diagnostics);

            // These headers stop browsers and proxies from keeping a copy of the login page. Both
            // the expiry and the max-age are set in the past or to zero.
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -100;
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetExpires(System.DateTime.Now.AddSeconds(-100));
            Response.Cache.SetNoServerCaching();
            Response.Cache.SetNoStore();
            Response.Cache.SetMaxAge(new System.TimeSpan(0));


            // Stays "0" unless SSOLOGIN is configured, so the single sign-on branches run only
            // when that setting is exactly "1".
            string ssoLogin = "0";
            string strSVCUser = "";
            string strHeaderKeyUserName = "HTTP_UID"; // HTTP_UID is default for testing 

            //If no postback, and we have appsetting SSOLOGIN, try SSO login.
            if (!IsPostBack)
            {


				// SSOHEADERKEYUSER is read only inside this block, so without SSOLOGIN the header
				// name stays at its default.
				if (ConfigurationManager.AppSettings["SSOLOGIN"] != null)
                {
                    Global.WriteLine("Get SSOLOGIN", DebugLog.LoggerTypes.Diagnostics);
                    ssoLogin = ConfigurationManager.AppSettings["SSOLOGIN"].ToString();
                    //Optional header name appsettings. 
                    if (ConfigurationManager.AppSettings["SSOHEADERKEYUSER"] != null)
                    {
                        Global.WriteLine("Get SSOHEADERKEYUSER", DebugLog.LoggerTypes.Diagnostics);
                        strHeaderKeyUserName = ConfigurationManager.AppSettings["SSOHEADERKEYUSER"].ToString();
                    }
                    Global.WriteLine(string.Format("SSO:{0} UFld:{1}", ssoLogin, strHeaderKeyUserName), DebugLog.LoggerTypes.Diagnostics);
                }

                // On a first GET without single sign-on, any earlier cookies, session values and
                // forms sign-in are dropped, so opening the login page always starts a fresh
                // sign-in.
                if (ssoLogin != "1")
                {
                    // An SSO sign-on keeps the new session's cookie: the ticket issued below names that session.
                    Response.Cookies.Clear();
                    Session.Clear();
                    FormsAuthentication.SignOut();
                }

                // A missing or empty AppTitle leaves the label text from the markup in place.
                if (ConfigurationManager.AppSettings["AppTitle"] != null
                && ConfigurationManager.AppSettings["AppTitle"].ToString() != "")
                {
                    TitleLabel.Text = ConfigurationManager.AppSettings["AppTitle"].ToString();

                }

                // Must run before ValidateUserSSO below, because that call receives
                // ApplicationList.
                LoadUserInformation();

                // if local test
                if (ssoLogin == "1")
                {
                    // if no SSO user header is present, fall back to the configured default user
                    if(Request.Headers[strHeaderKeyUserName] == null  && ConfigurationManager.AppSettings["SSOHEADERDEFAULTUSER"] != null)
                    {
                        // Adding the configured default user as the header lets the single sign-on
                        // check below find a user name and proceed as that user.
                        Request.Headers.Add(strHeaderKeyUserName, ConfigurationManager.AppSettings["SSOHEADERDEFAULTUSER"]);
                    }

                    // log the header names for debug logging
                    Global.WriteLine(string.Format("RequestHeaders:{0}", string.Join(",", Request.Headers.AllKeys)), DebugLog.LoggerTypes.Diagnostics);

                    // serialize the request headers into a debug string, leaving out credentials
                    string strHeaderSerialization = String.Empty;
                    // Builds one "name=value|" pair per header, for example "Host=h|Accept=a|",
                    // skipping Cookie and Authorization.
                    foreach(string strHeaderKey in Request.Headers.AllKeys)
                    {
                        if (string.Equals(strHeaderKey, "Cookie", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(strHeaderKey, "Authorization", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        strHeaderSerialization += strHeaderKey + "=" + Request.Headers[strHeaderKey] + "|";
                    }
                    Global.WriteLine(string.Format("RequestHeaders2:{0}", strHeaderSerialization), DebugLog.LoggerTypes.Diagnostics);

                }

                //If SSO set or test. 
                if (ssoLogin == "1" && Request.Headers[strHeaderKeyUserName] != null)
                {
                    // Reached only when single sign-on is on and the user header is present,
                    // whether it came from the request or was added from the default above.
                    strSVCUser = Request.Headers[strHeaderKeyUserName];
                    Global.WriteLine(string.Format("SSOUser:{0}", strSVCUser), DebugLog.LoggerTypes.Diagnostics);

                    if (ovAuthenticationClass == null)
                    {
                        ovAuthenticationClass = new AuthenticationClass();
                    }
                    string applications, siteId, originId, siteName, originName, floating, token;
                    // No password is passed here. On success CompleteLogin receives false for the
                    // password-check flag, so the password-expiry check is never made on this
                    // path.
                    if (ovAuthenticationClass.ValidateUserSSO(strSVCUser, ApplicationList, out applications, out siteId,
                                                                    out siteName, out originId, out originName,
                                                                    out token, out floating))
                    {
                        Global.WriteLine("Passed SSO validation", DebugLog.LoggerTypes.Diagnostics);
                            
                            // Each site or origin value is stored only when it is non-empty, so
                            // later pages find the key missing rather than holding "".
                            if (siteId.Length > 0)
                            {
                                Session.Add("SITEID", siteId);
                            }

                            if (siteName.Length > 0)
                            {
                                Session.Add("SITENAME", siteName);
                            }

                            if (originId.Length > 0)
                            {
                                Session.Add("ORIGINID", originId);
                            }

                            if (originName.Length > 0)
                            {
                                Session.Add("ORIGINNAME", originName);
                            }

                            Global.WriteLine("Page_Load SSO SignOn OK", DebugLog.LoggerTypes.Diagnostics);
                            CompleteLogin(applications, strSVCUser, token, floating, false);
                    }
                    else
                    {
                        Global.WriteLine("Failed SSO. Show login", DebugLog.LoggerTypes.Diagnostics);
                        //don't redirect to login after SSO failed because The single sign on server issue the 
                        //redirect to login page 
                        
                        string loginPage = FormsAuthentication.LoginUrl;
                        // The access-denied page is found next to the login page. For example, a
                        // login URL of "~/Account/Login.aspx" is cut at its last '/' to give
                        // "~/Account/AccessDenied.aspx".
                        Response.Redirect(loginPage.Remove(loginPage.LastIndexOf('/')) + "/AccessDenied.aspx");
                    }
                }
            }
            Global.WriteLine("Login Page_Load > ", DebugLog.LoggerTypes.Diagnostics);
        }

        /// <summary>
        /// Shows the password-recovery button when UseASDSignOn is "1" and hides it for any other
        /// value; if the setting is absent, the markup default stays. It then gathers application
        /// names from the setting keys.
        /// </summary>
        protected void LoadUserInformation()
        {
            //Check SSO
            if (ConfigurationManager.AppSettings["UseASDSignOn"] != null)
            {
                if (ConfigurationManager.AppSettings["UseASDSignOn"].ToString() == "1")
                {
                    PasswordHyper.Visible = true;
                }
                else
                {
                    PasswordHyper.Visible = false;
                }
            }
            

            //Authenticate
            string[] strKeys = ConfigurationManager.AppSettings.AllKeys;
            foreach (string key in strKeys)
            {
                try
                {
                    if (key.Contains("App_")) //ignore other settings 
                    {                        
                        // Drops the first four characters and upper-cases the rest, so
                        // "App_Reports" becomes "REPORTS". A bad key is logged and skipped instead
                        // of stopping the loop.
                        string appName = key.Substring(4);                        
                        ApplicationList.Add(appName.ToUpper());                        
                    }
                }
                catch (Exception ex)
                {
                    Global.WriteLine("Error enabling details " + ex.Message, DebugLog.LoggerTypes.Exception);
                }
            }
        }        
        

        /// <summary>
        /// Expires the forms-authentication cookies and the display cookie by sending them back
        /// with an empty value and an expiry of yesterday, which makes the browser discard them.
        /// Every request cookie whose name contains the forms cookie name is expired this way.
        /// Errors are swallowed, so a failure here never blocks the login.
        /// </summary>
        private void DeleteCookies()
        {
            try
            {
                HttpCookie authCookie;
                string[] allKeys = Request.Cookies.AllKeys;
                foreach (string cookieName in allKeys)
                {
                    if (cookieName.Contains(FormsAuthentication.FormsCookieName))
                    {
                        authCookie = Request.Cookies[cookieName];
                        authCookie.Expires = System.DateTime.Now.AddDays(-1);
                        authCookie.Value = "";
                        Response.Cookies.Add(authCookie);
                    }
                }

                if (Request.Cookies["UserDisplay_AidpsDisplay"] != null)
                {
                    authCookie = Request.Cookies["UserDisplay_AidpsDisplay"];
                    authCookie.Expires = System.DateTime.Now.AddDays(-1);
                    authCookie.Value = "";
                    Response.Cookies.Add(authCookie);

                }
                if (Request.Cookies["UserDisplay_AidpsDisplay"] != null)
                {
                    authCookie = Request.Cookies["UserDisplay_AidpsDisplay"];
                    authCookie.Expires = System.DateTime.Now.AddDays(-1);
                    authCookie.Value = "";
                    Response.Cookies.Add(authCookie);

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Caps audit parameters at 255 characters; for example, a 300-character message keeps its
        /// first 255.
        /// </summary>
        private string CheckAuditMessage(string argMessage)
        {
            if (argMessage.Length > 255)
            {
                return argMessage.Substring(0, 255);
            }
            else
            {
                return argMessage;
            }
        }

        private void AuditMessage(int argMessage, string argUserName, string argParameters)
        {
            try
            {
                string date;
                // Packs the current date as year*10000 + month*100 + day. Month 3, day 7 therefore
                // adds 307 to year*10000, giving an eight-digit yyyymmdd number.
                date = ((DateTime.Now.Year * 10000) + (DateTime.Now.Month * 100) + DateTime.Now.Day).ToString();

                // An empty user name falls back to the current request identity's name.
                if (argUserName.Length == 0)
                {
                    argUserName = User.Identity.Name;
                }

                // The operator and parameters pass through SecurityElement.Escape, so quotes,
                // ampersands and angle brackets in them cannot break the XML attributes. The date
                // and message number contain only digits.
                string Str = "<WebDCB><Msg Func=\"AuditDetail\" App=\"WEB APPS\" Date=\"" + date + "\"" +
                            " AuditMessage=\"" + argMessage.ToString() + "\"" +
                            " Operator=\"" + SecurityElement.Escape(argUserName) + "\"" +
                            " AuditParameters=\"" + SecurityElement.Escape(CheckAuditMessage(argParameters)) + "\"" +
                            " /></WebDCB>";

                // Any exception from the audit call is logged and swallowed, so auditing never
                // changes the outcome of a login attempt.
                AidpsWebServiceAPI.GenericProcessMessage(Str);

            }
            catch (Exception ex)
            {
                Global.WriteLine("Exception in Audit" + ex.Message, DebugLog.LoggerTypes.Exception);
            }

        }

        protected void OK_Click(object sender, EventArgs e)
        {
            string applications = "";
            // Set by ValidateUser. It is only ever true on this form path, and decides whether
            // CompleteLogin checks for an expired password.
            bool checkPassword = false;

            Global.WriteLine("OK_Click " + UserName.Text, DebugLog.LoggerTypes.Diagnostic);

            string strUserName;
            string strUserPassword;
            bool validated;
            string LoginError = "There was an unknown error. Please contact admin to check details logs.";
            string floating = "";


            strUserName = UserName.Text;
            strUserPassword = Password.Text;

            // Nothing is sent for validation unless both fields are non-empty and pass the
            // character filters; otherwise the else branch below shows an error.
            if (strUserName.Length > 0 
                && strUserPassword.Length > 0 
                && StringFunctions.StringHasOnlyGoodCharactersPassword(strUserPassword) 
                && StringFunctions.StringHasOnlyGoodCharacters(strUserName))
            {
                try
                {
                    Global.WriteLine("LoadInformation " + UserName.Text, DebugLog.LoggerTypes.Diagnostics);
                    // Page_Load fills ApplicationList only on a first GET, and the field is new
                    // for each request, so it is empty on a postback and is reloaded here before
                    // validation.
                    if (ApplicationList == null 
                        || ApplicationList.Count == 0)
                    {
                        LoadUserInformation();
                    }



                    if (ovAuthenticationClass == null)
                    {
                        ovAuthenticationClass = new AuthenticationClass();
                    }

                    string siteId, originId, siteName, originName, lastLogin, token;
                    Global.WriteLine("Validated " + UserName.Text, DebugLog.LoggerTypes.Diagnostic);
                    if (ovAuthenticationClass.ValidateUser(strUserName, strUserPassword, ApplicationList, out applications, out siteId,
                                                                out siteName, out originId, out originName, out token, out floating, out lastLogin, out checkPassword))
                    {
                        Global.WriteLine("Validated   " + UserName.Text, DebugLog.LoggerTypes.Diagnostic);
                        // Expires the auth cookies from any earlier sign-in before session values
                        // are set and CompleteLogin issues the new cookie.
                        DeleteCookies();

                        // The token is kept in session only on this form path; the single sign-on
                        // path passes it straight to CompleteLogin.
                        Session.Add("CookieToken", token);
            
                            if (siteId.Length > 0)
                            {
                                Session.Add("SITEID", siteId);
                            }

                            if (siteName.Length > 0)
                            {
                                Session.Add("SITENAME", siteName);
                            }

                            if (originId.Length > 0)
                            {
                                Session.Add("ORIGINID", originId);
                            }

                            if (originName.Length > 0)
                            {
                                Session.Add("ORIGINNAME", originName);
                            }

                            //last login 
                            if (lastLogin.Length>0)
                            {
                                Session.Add("LASTLOGIN", lastLogin);
                            }
                            Global.WriteLine("AidpsWs_SignOn OK", DebugLog.LoggerTypes.Diagnostic);
                        validated = true;
                    }
                    else
                    {
                        // The applications value that ValidateUser returned is recorded as the
                        // audit parameters for the failed attempt.
                        AuditMessage(AuditMessages.AUDIT_LAUNCHPAD_LOGIN_FAILED, UserName.Text, applications);
                        LoginError = "User not found. Please enter a valid user name and password";
                        ErrorText.Text = LoginError;
                        validated = false;
                    }

                    if (validated)
                    {
                        CompleteLogin(applications, UserName.Text, token, floating, checkPassword);
                    }
                    else
                    {
                        ErrorText.Text = LoginError;
                        ErrorText.Style["Display"] = "block";
                    }

                }
                catch (System.Threading.ThreadAbortException)
                {
                    //Ignore error   
                }
                catch (Exception ex)
                {
                    // Any other exception shows a generic message, is audited with the exception
                    // text, and is raised to the error-signal logger.
                    ErrorText.Text = "There was an unknown error. Please contact admin to check details logs.";
                    ErrorText.Style["Display"] = "block";
                    AuditMessage(AuditMessages.AUDIT_SECURITY_LOGIN_EXECPTION, UserName.Text, ex.Message);

                    Elmah.ErrorSignal.FromCurrentContext().Raise(ex);
                }
            }
            else
            {
                // Reached when the password passes its filter but the user name fails its filter.
                // Every other rejection, including empty fields, gets the generic prompt below.
                if (strUserName.Length > 0 
                    && strUserPassword.Length > 0 
                    && StringFunctions.StringHasOnlyGoodCharactersPassword(strUserPassword) == true 
                    && StringFunctions.StringHasOnlyGoodCharacters(strUserName) == false)
                {
                    ErrorText.Text = "Password has invalid characters, please change your password";
                    ErrorText.Style["Display"] = "block";
                }
                else
                {
                    ErrorText.Text = "Please enter a valid user name and password";
                    ErrorText.Style["Display"] = "block";
                }
                // Every rejected entry is audited with the message shown to the user.
                AuditMessage(AuditMessages.AUDIT_SECURITY_LOGIN_EXECPTION, UserName.Text, ErrorText.Text);
            }

            // Runs on every outcome of the click, so the password box is cleared after each
            // attempt.
            Password.Text = "";
        }

        /// <summary>
        /// CompleteLogon
        /// </summary>
        /// <param name="argApplications"></param>
        /// <param name="argUserName"></param>
        /// <param name="argToken"></param>
        /// <param name="argFloating"></param>
        private void CompleteLogin(string argApplications, string argUserName, string argToken, string argFloating, bool argCheckPassword)
        {
            // Builds the forms ticket, stores it in the auth cookie, then chooses the next page.
            // Both login paths end here.
            Global.WriteLine("CompleteLogin " + argUserName, DebugLog.LoggerTypes.Diagnostics);
            
            //Define Dictionary
            Dictionary<string, string> dicAppList = new Dictionary<string, string>();
            Dictionary<string, string> dicRoleList = new Dictionary<string, string>();

            //Get all Torranor Roles
            SetUpRoles.SetUpRoles.TicketUserData ticketData = new SetUpRoles.SetUpRoles.TicketUserData();
            string Cookielist = "";

            //Set Cookies
            HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, argApplications);
            // The cookie takes the forms cookie name. Its initial value is replaced by the
            // encrypted ticket before it is added to the response.
            cookie.HttpOnly = true;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("APPLICATIONS", argApplications);
            Global.WriteLine("Applications " + argApplications, DebugLog.LoggerTypes.Diagnostics);

            // dic has one entry, so Cookielist becomes "APPLICATIONS=<apps>,". For example, "A,B"
            // gives "APPLICATIONS=A,B,", which is upper-cased into Roles.
            foreach (KeyValuePair<string, string> item in dic)
            {
                Cookielist += string.Format("{0}={1},", item.Key, item.Value);
            }

            // A temporary auth cookie is created only so its ticket can be decrypted to read the
            // configured forms timeout.
            HttpCookie torranorCook = FormsAuthentication.GetAuthCookie("Torranor", false);
            if (torranorCook != null)
            {
                Global.WriteLine("CompleteLogin:TorranorOk", DebugLog.LoggerTypes.Diagnostics);
            }

            FormsAuthenticationTicket ticket =
                    FormsAuthentication.Decrypt(torranorCook.Value);

            // Lifetime in whole minutes from the temporary ticket; for example, a 30-minute forms
            // timeout gives 30. The new ticket is given the same lifetime starting now.
            int validMins = (int)(ticket.Expiration - ticket.IssueDate).TotalMinutes;
            ticketData.SessionID = Session.SessionID;
            ticketData.TokenId = argToken;
            // Commas become pipes, so "A,B" is stored as "A|B".
            ticketData.Applications = argApplications.Replace(',', '|');
            ticketData.Source = "1";
            ticketData.Roles = Cookielist.ToUpper();
            
            Global.WriteLine(string.Format("CompleteLogin:SessionID={0}:Roles={1}:Source={2}", ticketData.SessionID, ticketData.Roles, ticketData.Source),
                DebugLog.LoggerTypes.Diagnostics);

            // Version 1, not persistent, named after the signing-in user. The serialized ticket
            // data rides in the UserData field.
            FormsAuthenticationTicket resticket = new FormsAuthenticationTicket
                                (1, argUserName, DateTime.Now, DateTime.Now.AddMinutes(validMins), false,
                                    SetUpRoles.SetUpRoles.TicketDataHelper.SerialiseData(ticketData));
            // Encrypting the ticket replaces the applications string that the cookie was created
            // with.
            cookie.Value = FormsAuthentication.Encrypt(resticket);
            cookie.HttpOnly = true;
            Response.Cookies.Add(cookie);

            string sOthers;
            Global.CheckSignedOnUsers(argUserName, 1000000000, ticketData.SessionID, out sOthers);


            //Set MainPage
            if (ovAuthenticationClass == null)
            {
                ovAuthenticationClass = new AuthenticationClass();
            }

            // Launcher is the default target. A required password reset overrides it, and site
            // selection applies only when no reset is required.
            string strVirtualPath = "Launcher.aspx";
            bool passwordResetRequired = false;

            if (argCheckPassword)  //If argCheckPassword is true, we need to check if user password is expired
            {                
                Global.WriteLine("argCheckPassword in " + UserName.Text, DebugLog.LoggerTypes.Diagnostics);

                if (ovAuthenticationClass.ResetPasswordRequired(argUserName))
                {
                    Session.Add("Username", argUserName);
                    strVirtualPath = "ChangePassword.aspx";
                    passwordResetRequired = true;
                }
                Global.WriteLine("argCheckPassword out " + UserName.Text, DebugLog.LoggerTypes.Diagnostics);
            }
            
            // Stored even when empty; SelectSite is offered only when the value is non-empty.
            Session.Add("Floating", argFloating);

            // For example, with a non-empty floating value, no password reset and three known
            // sites, the user goes to SelectSite. If a reset is required, the user goes to
            // ChangePassword regardless.
            if (!passwordResetRequired
                && !string.IsNullOrEmpty(argFloating) && Global.ovSiteList.Count > 0)
            {
                // "NOTSET" is the marker that SelectSite requires before it will show its list.
                Session.Add("SITESELECTOR", "NOTSET");
                strVirtualPath = "SelectSite.aspx";
            }

            if (Global.ovAuditLogIn == true)
            {
                AuditMessage(AuditMessages.AUDIT_LAUNCHPAD_USER_VALIDATED, UserName.Text, "Launchpad");
            }

            Global.WriteLine("Redirect " + argUserName, DebugLog.LoggerTypes.Diagnostic);
            // Passing false lets the request finish normally without aborting the thread, so code
            // after this call in OK_Click, such as clearing the password box, still runs.
            Response.Redirect(strVirtualPath, false);
        }

        private void loadlocalStorage(string Key, string Value)
        {
            // The script key comes from the time of day. For example, 10:05:03.250 gives
            // 100000000+500000+3000+250, which is "script100503250", so calls in different
            // milliseconds register separate scripts.
            string Name = "script" + (DateTime.Now.Hour * 10000000 + DateTime.Now.Minute * 100000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond).ToString();
            string Str = "<script type='text/javascript'>";
            Str += "localStorage.setItem('" + Key + "','" + Value + "');" + Environment.NewLine;
            Str += "</script>";
            // Every single quote becomes a double quote, including any inside Key or Value.
            Str = Str.Replace("'", "\"");
            ClientScript.RegisterStartupScript(typeof(Page), Name, Str);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Both extra buttons run the same login handler as OK.
            OK_Click(sender, e);
        }

        protected void PasswordHyper_Click(object sender, EventArgs e)
        {
            Response.Redirect("RecoveryPassword.aspx");
        }

        protected void Button1_Click1(object sender, EventArgs e)
        {
            OK_Click(sender, e);
        }
    }
}
