/*
 * Signs the user out completely. It expires the forms-authentication cookies, empties and abandons
 * the session, and calls FormsAuthentication.SignOut. It then redirects to the SSOREDIRECTURL app
 * setting, or to Launcher.aspx when that setting is absent or empty.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace LaunchPad
{
    public partial class EndSession : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DeleteCookies();
            Session.RemoveAll();
            Session.Clear();
            Session.Abandon();
            FormsAuthentication.SignOut();
            string REDIRECT = "";
            if (ConfigurationManager.AppSettings["SSOREDIRECTURL"] != null)
            {
                REDIRECT = ConfigurationManager.AppSettings["SSOREDIRECTURL"].ToString();
            }
            if (REDIRECT.Length > 0)
            {
                Response.Redirect(REDIRECT, false);
            }
            else
            {
                Response.Redirect("Launcher.aspx", false);
            }
        }

        /// <summary>
        /// The browser drops every request cookie whose name contains the forms cookie name,
        /// because each is sent back blank with a past expiry. Any exception is swallowed, so
        /// sign-out carries on.
        /// </summary>
        private void DeleteCookies()
        {
            try
            {
                String[] myCookies = Request.Cookies.AllKeys;
                foreach (string cookie in myCookies)
                {
                    if (cookie.Contains(FormsAuthentication.FormsCookieName))
                    {
                        HttpCookie c = Request.Cookies[cookie];
                        c.Expires = System.DateTime.Now.AddDays(-1);
                        c.Value = "";
                        Response.Cookies.Add(c);                        
                    }
                }
            }
            catch (Exception e)
            {


            }
        }
    }
}
