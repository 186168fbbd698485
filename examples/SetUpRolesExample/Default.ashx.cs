/*
 * Lets a second application reuse the shared forms sign-on: it decrypts the sign-on ticket, takes
 * the token id from its user data and looks up the stored record for that token and the requested
 * application. When that record exists and the per-application cookie is missing, it issues that
 * cookie; then SetUpRoles builds the principal from the sign-on cookie.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using ApertaSecurityInformation;
using SecuritySQLSentryCommon;
using TicketDataHelper = SetUpRoles.SetUpRoles.TicketDataHelper;
using TicketUserData = SetUpRoles.SetUpRoles.TicketUserData;

namespace SetUpRolesExample
{
    /// <summary>
    /// Plays an application that shares LaunchPad's sign-on cookie: Default.ashx?app=NAME issues the
    /// per-application ticket cookie from the stored token record when the request lacks it, then
    /// lets SetUpRoles build the principal and writes its name and the stored roles it holds.
    /// </summary>
    public class Default : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // A missing app parameter becomes "", so the cookie name ends in a bare "_" and the
            // lookup uses an empty application name.
            string app = context.Request.QueryString["app"] ?? "";
            HttpCookie signOn = context.Request.Cookies[FormsAuthentication.FormsCookieName];
            context.Response.ContentType = "text/plain";
            if (signOn == null)
            {
                context.Response.Write("Not signed in");
                return;
            }
            string appCookieName = FormsAuthentication.FormsCookieName + "_" + app;
            FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(signOn.Value);
            TicketUserData signOnData = TicketDataHelper.DeserialiseData(ticket.UserData);
            Guid token;
            TokenRecord record = new TokenRecord { Applications = app };
            // A TokenId that is not a GUID leaves stored false and token Guid.Empty, and the && on
            // the next line then skips the store lookup; only an error code of 70000 counts as
            // stored.
            bool stored = Guid.TryParse(signOnData.TokenId, out token);
            record.TokenInformation = token;
            stored = stored && ASIUserInformation.RetrieveToken(ref record).ErrorCode == 70000;
            if (stored && context.Request.Cookies[appCookieName] == null)
            {
                TicketUserData appData = new TicketUserData
                {
                    SessionID = signOnData.SessionID,
                    TokenId = signOnData.TokenId,
                    Applications = record.Applications,
                    Roles = record.Roles,
                    Source = signOnData.Source
                };
                // Version 1, issued now, not persistent, and expiring with the sign-on ticket, so
                // the application ticket cannot outlive it.
                FormsAuthenticationTicket appTicket = new FormsAuthenticationTicket(1, ticket.Name, DateTime.Now,
                    ticket.Expiration, false, TicketDataHelper.SerialiseData(appData));
                HttpCookie cookie = new HttpCookie(appCookieName, FormsAuthentication.Encrypt(appTicket)) { HttpOnly = true, Path = "/" };
                context.Response.Cookies.Add(cookie);
                // Adding the cookie to the request as well makes it readable through
                // Request.Cookies in this same request, before the browser sends it back.
                context.Request.Cookies.Add(cookie);
            }
            GenericPrincipal principal = SetUpRoles.SetUpRoles.SetUpUserRoles(app, signOn);
            if (principal == null)
            {
                context.Response.Write("The user holds no application named " + app);
                return;
            }
            // Lists only the stored roles the principal holds: stored "A,B" with the principal in
            // role A gives "Roles: A".
            context.Response.Write("User: " + principal.Identity.Name + "\nApplication: " + app + "\nRoles: "
                + string.Join(",", record.Roles.Split(',').Where(principal.IsInRole)));
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
