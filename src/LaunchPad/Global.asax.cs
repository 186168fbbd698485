/*
 * Application-wide state and request pipeline for the site. At start it reads the BackEndHttps,
 * AuditLogin and LOGGINGTYPE settings into static fields. On each request it rebuilds the user's
 * principal from the forms ticket, then checks that the ticket's session ID is registered for that
 * user. The in-memory user list behind that check is filled by CheckSignedOnUsers and emptied by
 * RemoveUserFromList, which also cap concurrent users and sessions. WriteLine is the shared
 * logger.
 */
using System;
using System.Timers;
using System.ServiceModel;
using System.Xml.Linq;
using System.Collections.Concurrent;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Security.Principal;
using ApertaSecurityInformation;
using Torranor.Utilities;
using DocArchive_Common;
using static Torranor.Utilities.DebugLog;
using ApplicationUserInformation = Torranor.Utilities.UserInformation.CheckUserinformation.ApplicationUserInformation;
using System.Linq;

namespace LaunchPad
{
    public class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// The message is always traced. When its level passes LoggerType, it also goes to the
        /// TorranorSecurityAdmin debug log, prefixed by user name and session ID, e.g. "user1 :
        /// abc123 : text"; either prefix is empty when there is no request, user or session.
        /// Failures inside the try are traced, not thrown.
        /// </summary>
        public static void WriteLine(string argMessage, LoggerTypes argMessageType = LoggerTypes.Diagnostics)
        {
            System.Diagnostics.Trace.WriteLine(argMessage);
            try
            {

                // Levels are compared by their enum values, so the enum order sets which messages
                // pass; for example Error only lets Error and higher through.
                if (argMessageType >= LoggerType)
                {
                    System.Diagnostics.Trace.WriteLine(argMessage);
                    string vsUsername = "";
                    string vsSessionID = "";
                    if (HttpContext.Current != null)
                    {
                        if (HttpContext.Current.User != null && HttpContext.Current.User.Identity != null && HttpContext.Current.User.Identity.Name != null)
                        {
                            vsUsername = HttpContext.Current.User.Identity.Name;
                        }

                        if (HttpContext.Current.Session != null && HttpContext.Current.Session.SessionID != null)
                        {
                            vsSessionID = HttpContext.Current.Session.SessionID;
                        }
                    }
                    DebugLog.Write("TorranorSecurityAdmin", string.Format("{0} : {1} : {2}", vsUsername, vsSessionID, argMessage));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("WriteLine Exp" + argMessage);
                System.Diagnostics.Trace.WriteLine("WriteLine Exception " + ex.Message);
            }
        }
        /// <summary>
        /// This is set only in Application_Start and read through isBackEndHttps.
        /// </summary>
        private static bool vBackEndHttps = false;
        /// <summary>
        /// Defaults to true and changes only when the AuditLogin setting is present.
        /// </summary>
        public static bool ovAuditLogIn = true;
        public static LoggerTypes LoggerType = LoggerTypes.Error;

        public static bool isBackEndHttps()
        {
            return vBackEndHttps;
        }

        public static System.Collections.Generic.Dictionary<string, string> ovOriginList = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>
        /// Static and shared by all requests. Its count decides whether the change-password page
        /// sends floating users to site selection.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> ovSiteList = new System.Collections.Generic.Dictionary<string, string>();
        public static string ovCentral = "0";
        /// <summary>
        /// Keyed by the upper-cased user name, so "Bob" and "BOB" share one entry holding that
        /// user's sessions. It is a ConcurrentDictionary so that parallel requests can add and
        /// remove entries.
        /// </summary>
        static ConcurrentDictionary<string, ApplicationUserInformation> vLocalUserList = new ConcurrentDictionary<string, ApplicationUserInformation>();
        /// <summary>
        /// When the failing request posted a Password field, the Password, NewPassword and
        /// ConfirmPassword values are masked in a copy of the error. The copy is logged directly,
        /// and the original is dismissed so that the unmasked form is not logged as well.
        /// </summary>
        private void ErrorLog_Filtering(object sender, Elmah.ExceptionFilterEventArgs args)
        {
            HttpContext context = args.Context as HttpContext;

            if (context != null)
            {
                if (context.Request.Form.AllKeys.Any(k => k == "Password"))
                {
                    Elmah.Error err = new Elmah.Error(args.Exception, context);

                        // hide the password values
                        err.Form.Set("Password", "***hidden***");
                        if (err.Form["NewPassword"] != null)
                            err.Form.Set("NewPassword", "***hidden***");
                        if (err.Form["ConfirmPassword"] != null)
                            err.Form.Set("ConfirmPassword", "***hidden***");

                    // log it...
                    Elmah.ErrorLog.GetDefault(context).Log(err);
                        // and dismiss it
                        args.Dismiss();
                }
            }

                }
        /// <summary>
        /// A missing setting leaves its field at the default; a present setting other than "1"
        /// turns the flag off.
        /// </summary>
        void Application_Start(object sender, EventArgs e)
        {
            #region "Backend HTTPS Flag"
            if (ConfigurationManager.AppSettings["BackEndHttps"] != null)
            {
                if (ConfigurationManager.AppSettings["BackEndHttps"].ToString() == "1")
                {
                    vBackEndHttps = true;
                }
                else
                {
                    vBackEndHttps = false;
                }
            }
            #endregion
            #region "Audit Log In Flag"
            if (ConfigurationManager.AppSettings["AuditLogin"] != null)
            {
                if (ConfigurationManager.AppSettings["AuditLogin"].ToString() == "1")
                {
                    ovAuditLogIn = true;
                }
                else
                {
                    ovAuditLogIn = false;
                }
            }
            #endregion

            AidpsWebServiceAPI.GetAidpsLists();

            // An absent or unparsable LOGGINGTYPE leaves logging at Error.
            LoggerType = LoggerTypes.Error;
            if (ConfigurationManager.AppSettings["LOGGINGTYPE"] != null)
            {
                // A LOGGINGTYPE value that is not a valid LoggerTypes name leaves LoggerType at Error.
                LoggerTypes parsedType;
                if (Enum.TryParse(ConfigurationManager.AppSettings["LOGGINGTYPE"].ToString(), out parsedType))
                    LoggerType = parsedType;
            }
        }

        void Application_End(object sender, EventArgs e)
        {
        }

        void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // For AJAX requests this stops forms authentication from turning a 401 into a redirect
            // to the login page.
            if (IsAjaxRequest(HttpContext.Current.Request))
                HttpContext.Current.Response.SuppressFormsAuthenticationRedirect = true;
        }

        protected void Application_EndRequest(Object sender, EventArgs e)
        {
            // An AJAX 401 left unredirected by BeginRequest is then reported to the client as 404.
            if (Context.Response.StatusCode == 401 && IsAjaxRequest(Context.Request))
                Response.StatusCode = 404;


        }

        public static bool IsAjaxRequest(HttpRequest argRequest) 
        {
            if (argRequest == null)
                throw new ArgumentNullException("request");

            // A request counts as AJAX only when its X-Requested-With header is exactly
            // "XMLHttpRequest".
            return argRequest.Headers != null && argRequest.Headers["X-Requested-With"] == "XMLHttpRequest";
        }

        protected void Session_Start(Object sender, EventArgs e)
        {
            // Storing any value keeps the session alive between requests, so the SessionID stays
            // stable. The ticket check in Application_AcquireRequestState compares that ID.
            Session["TorranorInitSessObj"] = 0;
        }

        protected void Session_End(Object sender, EventArgs e)
        {

            try
            {
                if (Session["CookieToken"] != null)
                {
                    // The stored cookie token is deleted before the session is cleared, so the
                    // token can no longer be used.
                    ApertaSecurityInformation.ASIUserInformation.DeleteToken(Session["CookieToken"].ToString());
                }
                Session.RemoveAll();
                Session.Abandon();
                FormsAuthentication.SignOut();
            }
            catch (Exception exp)
            {
                WriteLine("Session_End " + exp.Message, LoggerTypes.Exception);
            }                   
        }

        /// <summary>
        /// Returns true only when the user has an entry and this session is registered in it. An
        /// unknown user returns false with an empty message.
        /// </summary>
        public static bool ValidateCurrentSession(string argUsername, string argSession, out string argErrorMessage)
        {
            argErrorMessage = "";
            if (vLocalUserList.ContainsKey(argUsername.ToUpper()) == true)
            {
                if (vLocalUserList[argUsername.ToUpper()].SessionAlreadyExists(argSession) == false)
                {
                    argErrorMessage = "User session not valid. Another user with the same name may have logged on";
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }

        }



        /// <summary>
        /// argNumberConnections caps distinct users, not sessions, and each user's own cap is
        /// MaxNumberofConnectionsForOneUser. With a limit of 5 and 5 users listed, a sixth user is
        /// refused, but a listed user may still add sessions. Re-adding an existing session returns
        /// true with an informational message.
        /// </summary>
        public static bool CheckSignedOnUsers(string argUsername, int argNumberConnections, string argSession, out string argErrorMessage)
        {      
           
            if (vLocalUserList.ContainsKey(argUsername.ToUpper()) == true)
            {
                if (vLocalUserList[argUsername.ToUpper()].AddSession(argSession))
                {
                    argErrorMessage = "";
                    return true;
                }
                else
                {
                    if (vLocalUserList[argUsername.ToUpper()].SessionAlreadyExists(argSession))
                    {
                        argErrorMessage = "Session already there. Session:" + argSession + ". ";
                        return true;
                    }
                    else
                    {
                        if (vLocalUserList[argUsername.ToUpper()].NumberOfConnections >= vLocalUserList[argUsername.ToUpper()].MaxNumberofConnectionsForOneUser)
                        {
                            argErrorMessage = "Current user logged in too many times concurrently. Adding session:" + argSession + ". Try again later";
                            return false;
                        }
                        else
                        {
                            argErrorMessage = "Unknown error adding session to list. Adding session:" + argSession;
                            return false;
                        }
                    }
                }
            }
            else
            {
                if (vLocalUserList.Count < argNumberConnections)
                {
                    ApplicationUserInformation userInformation = new ApplicationUserInformation(argUsername, argSession);
                    // TryAdd fails when another request added the same user after the ContainsKey
                    // check; the session is then added to that existing entry.
                    if (!vLocalUserList.TryAdd(userInformation.UserName.ToUpper(), userInformation))
                    {
                        vLocalUserList[argUsername.ToUpper()].AddSession(argSession);
                    }
                    argErrorMessage = "";
                    return true;
                }
                else
                {
                    argErrorMessage = "Too many conncurrent users logged into the system";
                    return false;
                }
            }
            
        }

        /// <summary>
        /// Returns true only when the removed session was the user's last one and the entry left
        /// the list. For a user with two sessions, removing one returns false with an empty error
        /// code and keeps the entry.
        /// </summary>
        public static bool RemoveUserFromList(string arguserName, string argSession, out string argErrorCode)
        {
            bool vbReturn = false;
            argErrorCode = "";
            if(vLocalUserList.ContainsKey(arguserName.ToUpper()) == true)
            {
                if (vLocalUserList[arguserName.ToUpper()].RemoveSessionForUser(argSession) == true && vLocalUserList[arguserName.ToUpper()].NumberOfConnections == 0)
                {
                    ApplicationUserInformation vUserInformation;
                    vLocalUserList.TryRemove(arguserName.ToUpper(), out vUserInformation);
                    // This confirms that the entry taken out of the list belongs to the same user
                    // before reporting success.
                    if ((vUserInformation != null) && vUserInformation.UserName.ToUpper() == arguserName.ToUpper())
                    {
                        vbReturn = true;
                    }
                    else
                    {
                        argErrorCode = string.Format("Failed to remove Licenced user correctly from list. User {0} Session {1}", arguserName, argSession);
                    }
                }
            }
           
            return vbReturn;
        }

        /// <summary>
        /// This runs only once session state is available. The ticket's Source is stored as
        /// DisplayLogOut.
        /// </summary>
        protected void Application_AcquireRequestState(Object sender, EventArgs e)
        {
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                HttpCookie chkCookie = Request.Cookies[FormsAuthentication.FormsCookieName];

                if (chkCookie != null)
                {
                    SetUpRoles.SetUpRoles.TicketUserData tud;
                    FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(chkCookie.Value);
                    tud = SetUpRoles.SetUpRoles.TicketDataHelper.DeserialiseData(ticket.UserData);
                    Session.Add("DisplayLogOut", tud.Source);
                    string vsErrorMessage;
                    // The request goes on only if the ticket was issued for this exact session and
                    // that session is still registered for the user. Otherwise the session is
                    // abandoned, the user is signed out and the request is redirected to
                    // Launcher.aspx.
                    if (tud.SessionID == HttpContext.Current.Session.SessionID && ValidateCurrentSession(HttpContext.Current.User.Identity.Name, tud.SessionID, out vsErrorMessage) == true)
                    {
                        // A valid ticket for this session: the request goes on.
                    }
                    else
                    {
                        HttpContext.Current.Session.Abandon();
                        FormsAuthentication.SignOut();
                        Response.Redirect("Launcher.aspx", false);
                    }
                }
            }
        }

        /// <summary>
        /// The user's principal is rebuilt on every request from the forms cookie, with the ticket
        /// name as identity and the ticket's Applications as roles.
        /// </summary>
        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {            
            HttpContext context = HttpContext.Current;
            HttpCookie cookie = Request.Cookies[FormsAuthentication.FormsCookieName];

            if (cookie != null)
            {
                string cookieStr = cookie.Value;
                FormsAuthenticationTicket tk = FormsAuthentication.Decrypt(cookieStr);
                SetUpRoles.SetUpRoles.TicketUserData tud = SetUpRoles.SetUpRoles.TicketDataHelper.DeserialiseData(tk.UserData);

                // For example, "AppA|AppB" gives the roles AppA and AppB.
                string[] rolesArr = tud.Applications.Split('|');
                GenericIdentity userIdentity = new GenericIdentity(tk.Name, "");
                GenericPrincipal p = new GenericPrincipal(userIdentity, rolesArr);
                Context.User = p;

            }
        }



    }
}
