/*
 * Builds a launch page of application tiles for the signed-in user. On load it reads every
 * appSettings key containing "App_" and keeps each name whose upper-cased form is one of the
 * user's roles. It then looks up slot numbers for that many applications in LayOut.GetLayout and
 * swaps each named divPos slot's placeholder for a tile whose href is the configured URL. It also
 * fills the operator, origin, site and last-login text from session state, shows or hides the
 * log-out and change-password items from config, and writes a sessionStorage value through a
 * startup script. The log-off button clears the token, cookies, session and forms ticket, audits
 * the action and redirects.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using Torranor.Utilities;
using ApertaSecurityInformation;
using System.Security;
using System.Security.Cryptography;
using System.Globalization;
using System.Collections.Specialized;

namespace LaunchPad
{
    /// <summary>
    /// Code-behind page; the protected control fields are matched by ID to server controls declared
    /// in the page markup.
    /// </summary>
    public class Launcher : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HtmlGenericControl LogOff;
        protected HtmlGenericControl MenuItemUserName;
        protected HtmlGenericControl OpText;
        protected HtmlGenericControl MenuItemDropDownItemChangePassword;
        protected HtmlGenericControl SiteText;
        protected HtmlGenericControl OriginText;
        /// <summary>
        /// divPosN slots are reached by building the name "divPos" + number and calling
        /// FindControl, so the field names must match the numbers that GetLayout returns.
        /// </summary>
        protected HtmlGenericControl divPos1;
        protected HtmlGenericControl div17;
        protected HtmlGenericControl divPos2;
        protected HtmlGenericControl divPos2Off;
        protected HtmlGenericControl divPos3;
        protected HtmlGenericControl div1;
        protected HtmlGenericControl divPos4;
        protected HtmlGenericControl div2;
        protected HtmlGenericControl divPos5;
        protected HtmlGenericControl div3;
        protected HtmlGenericControl divPos6;
        protected HtmlGenericControl div4;
        protected HtmlGenericControl divPos7;
        protected HtmlGenericControl div5;
        protected HtmlGenericControl divPos8;
        protected HtmlGenericControl div6;
        protected HtmlGenericControl divPos9;
        protected HtmlGenericControl div7;
        protected HtmlGenericControl divPos10;
        protected HtmlGenericControl div8;
        protected HtmlGenericControl divPos11;
        protected HtmlGenericControl div9;
        protected HtmlGenericControl divPos12;
        protected HtmlGenericControl div10;
        protected Button BtLogOff;
        protected HtmlGenericControl LastLogIndiv;
        protected HtmlGenericControl DaysLeftdiv;
        protected HtmlGenericControl DaysLeftCount;

        /// <summary>
        /// Splits the class attribute on spaces, dropping empty entries, and appends the class only
        /// if it is absent. The list is rejoined with single spaces, so "a  b" plus "c" becomes "a
        /// b c". Adding "a" to "a  b" still rewrites the attribute as "a b". The match is
        /// case-sensitive.
        /// </summary>
        public void AddCssClass(HtmlControl control, string cssClass)
        {
            List<string> classList;
            if (!string.IsNullOrWhiteSpace(control.Attributes["class"]))
            {
                classList =
                    control.Attributes["class"].Split(
                        new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (!classList.Contains(cssClass)) classList.Add(cssClass);
            }
            else
            {
                classList = new List<string>(new[] { cssClass });
            }

            control.Attributes["class"] = string.Join(" ", classList.ToArray());
        }

        /// <summary>
        /// List.Remove drops only the first exact match. A missing or blank attribute ends up
        /// written as an empty string, and other classes are rejoined with single spaces.
        /// </summary>
        public void RemoveCssClass(HtmlControl control, string cssClass)
        {
            List<string> classList = new List<string>();
            if (!string.IsNullOrWhiteSpace(control.Attributes["class"]))
            {
                classList =
                    control.Attributes["class"].Split(
                        new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            classList.Remove(cssClass);

            control.Attributes["class"] = string.Join(" ", classList.ToArray());
        }

        /// <summary>
        /// Same as the HtmlControl overload but works on CssClass and puts a new class first, so "x
        /// y" plus "z" gives "z x y".
        /// </summary>
        public void AddCssClass(WebControl control, string cssClass)
        {
            List<string> classList;
            if (!string.IsNullOrWhiteSpace(control.CssClass))
            {
                classList = control.CssClass.Split(
                    new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (!classList.Contains(cssClass)) classList.Insert(0, cssClass);
            }
            else
            {
                classList = new List<string>(new[] { cssClass });
            }

            control.CssClass = string.Join(" ", classList.ToArray());
        }

        /// <summary>
        /// Works on CssClass rather than the class attribute, and removes only the first exact
        /// match, as the HtmlControl overload does.
        /// </summary>
        public void RemoveCssClass(WebControl control, string cssClass)
        {
            List<string> classList = new List<string>();
            if (!string.IsNullOrWhiteSpace(control.CssClass))
            {
                classList =
                    control.CssClass.Split(
                        new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            classList.Remove(cssClass);

            control.CssClass = string.Join(" ", classList.ToArray());
        }

        /// <summary>
        /// The script key is a number built from the time of day, for example 14:05:09.123 gives
        /// 140000000 + 500000 + 9000 + 123 = 140509123. A second registration with the same type
        /// and key is not added again by ClientScript. Value is written unquoted, so it is read as
        /// a JavaScript expression. The final Replace turns every single quote, including any in
        /// Key or Value, into a double quote.
        /// </summary>
        private void loadsessionStorage(string Key,string Value)
        {
            string cstext1 = "script" + (DateTime.Now.Hour * 10000000 + DateTime.Now.Minute * 100000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond);
            String sText = "<script type='text/javascript'>";
            sText += "sessionStorage['" + Key + "'] = " + Value + ";" + Environment.NewLine;
           
            sText += "</script>";
            sText = sText.Replace("'", "\"");
            ClientScript.RegisterStartupScript(typeof(Page), cstext1, sText);
        }
        /// <summary>
        /// Same keying as loadsessionStorage, but Value is wrapped in quotes and stored as a string
        /// through localStorage.setItem.
        /// </summary>
        private void loadlocalStorage(string Key, string Value)
        {
            string cstext1 = "script" + (DateTime.Now.Hour * 10000000 + DateTime.Now.Minute * 100000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond);
            String sText = "<script type='text/javascript'>";
            sText += "localStorage.setItem('" + Key + "','" + Value + "');" + Environment.NewLine;
           
            sText += "</script>";
            sText = sText.Replace("'", "\"");
            ClientScript.RegisterStartupScript(typeof(Page), cstext1, sText);
        }

        /// <summary>
        /// Any request cookie whose name contains the forms-auth cookie name is emptied, given an
        /// expiry one day back and added to the response so the browser discards it. Errors are
        /// swallowed so log-off continues.
        /// </summary>
        private void DeleteCookies()
        {
            try
            {
                HttpCookie cookie;
                string[] allCookies = Request.Cookies.AllKeys;
                foreach (string name in allCookies)
                {
                    if (name.Contains(FormsAuthentication.FormsCookieName))
                    {
                        cookie = Request.Cookies[name];
                        cookie.Expires = DateTime.Now.AddDays(-1);
                        cookie.Value = "";
                        Response.Cookies.Add(cookie);
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Tiles are only built when at least one configured application passes the role check. The
        /// sessionStorage script and the log lines run on every load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Global.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + ": LaunchPad Page_Load " + HttpContext.Current.User.Identity.Name, DebugLog.LoggerTypes.Log);
            Session.Add("LoadSession", "1");
            List<string> lvApplications = new List<string>();
            //Hide the Log Out button when configured
            if (ConfigurationManager.AppSettings["HIDELOGOUT"] != null && ConfigurationManager.AppSettings["HIDELOGOUT"].ToString() == "1")
            {
                LogOff.Visible = false;
            }
            //Get keys from web.config and check if app name starts with App and permissions is set for that app
            String[] arrAllKeys = ConfigurationManager.AppSettings.AllKeys;
            System.Diagnostics.Trace.WriteLine("Page_Load " + arrAllKeys.Length.ToString());

            // show Change password only when ASD sign-on is used
            if (ConfigurationManager.AppSettings["UseASDSignOn"] != null)
            {
                if (ConfigurationManager.AppSettings["UseASDSignOn"].ToString() == "1")
                {
                    MenuItemDropDownItemChangePassword.Visible = true;
                }
                else
                {
                    MenuItemDropDownItemChangePassword.Visible = false;
                }
            }
            else
            {
                MenuItemDropDownItemChangePassword.Visible = false;
            }
            // Get allowed applications from web.config
            foreach (string lvSetting in arrAllKeys)
            {
                System.Diagnostics.Trace.WriteLine("lvApplication " + lvSetting);
                try
                {
                    // The check uses Contains, not StartsWith, and Substring(4) then drops the
                    // first four characters, so "App_PAYROLL" gives "PAYROLL". The role test is
                    // against the upper-cased name, and applications are kept in appSettings key
                    // order.
                    if (lvSetting.Contains("App_"))
                    {
                        String lvAppName = lvSetting.Substring(4);
                        if (HttpContext.Current.User.IsInRole(lvAppName.ToUpper()))
                        {
                            lvApplications.Add(lvAppName);
                        }
                    }
                }
                catch (Exception lvEx)
                {
                    System.Diagnostics.Trace.WriteLine("Error enabling details " + lvEx.Message);
                }
            }

            if (lvApplications.Count > 0)
            {
                //get grid position predefined

                var gridPositions = GetLayOut(lvApplications.Count);
                OpText.InnerText = HttpContext.Current.User.Identity.Name;
                if (Session["ORIGINNAME"] != null)
                    if (Session["ORIGINNAME"].ToString().Length > 0)
                        OriginText.InnerText = Session["ORIGINNAME"].ToString();
                if (Session["SITENAME"] != null)
                    if (Session["SITENAME"].ToString().Length > 0)
                        SiteText.InnerText = Session["SITENAME"].ToString();

                //Main loop which will put the div at the predefined position 
                string AppName = "";
                int indx = 0;
                foreach (string item in lvApplications)
                {
                    if (gridPositions != null)
                    {
                        // For three applications the layout is "2,3,4", so tiles go into divPos2,
                        // divPos3 and divPos4 in that order. The cast relies on a control with
                        // that ID existing.
                        HtmlControl targetControl = (HtmlControl)this.FindControl("divPos" + gridPositions[indx]);
                        //Remove the placeholder control at the position.
                        targetControl.Controls.RemoveAt(1);
                        //Construct div and display it on the allocated position.
                        TextInfo _textInfo = new CultureInfo("en-US", false).TextInfo;
                        // The default label is the title-cased name, for example "PAYROLL" becomes
                        // "Payroll". An AppName_ key for the item overrides it.
                        AppName = _textInfo.ToTitleCase(item.ToLower());
                        if (ConfigurationManager.AppSettings["AppName_" + item] != null)
                        {
                            AppName = ConfigurationManager.AppSettings["AppName_" + item].ToString();
                        }
                        // When the URL is empty no tile is added and indx does not advance, so the
                        // next application targets the same slot number. That slot's child at
                        // index 1 has already been removed.
                        if (ConfigurationManager.AppSettings["App_" + item].ToString().Length > 0)
                        {

                            // The tile's id is "dropDiv" plus the name with spaces removed, and
                            // its value is the full "App_" key. These are the same id pattern and
                            // value that DisplayDemoMode uses.
                            string tileHtml = "<div id=\"dropDiv" + item.Replace(" ", "") + "\" class=\"AppDivBlock DivEnabled\"  href=\"" + ConfigurationManager.AppSettings["App_" + item].ToString() + "\" value=\"App_" + item + "\">";
                            tileHtml += "<div class=\"products\">" +
                                    "<span>" + AppName + "</span>" +
                                    "</div>";
                            tileHtml += "</div>";
                            targetControl.Controls.Add(new LiteralControl(tileHtml));
                            indx++;
                        }
                    }
                }
                // The last-login text is set only when at least one application tile branch ran.
                if (Session["LASTLOGIN"] != null)
                {
                    LastLogIndiv.InnerText = "Last Login " + Session["LASTLOGIN"].ToString();
                }
            }

            // Stores sessionStorage["Site"] = 1 as a number on every load, because the value is
            // written unquoted.
            loadsessionStorage("Site", "1");

            Global.WriteLine(DateTime.Now.ToString("HH:mm:ss:fff") + ": LaunchPad Complete " + HttpContext.Current.User.Identity.Name, DebugLog.LoggerTypes.Log);

        }

        /// <summary>
        /// Gets the predefined grid positions for the given number of applications
        /// </summary>
        /// <param name="argCount">Number of applications</param>
        private List<string> GetLayOut(int argCount)
        {
            string lvPath = Server.MapPath("~/XML/LayOut.Xml");
            LayOut lvLayOut = new LayOut();
            Dictionary<int, string> lvList = lvLayOut.GetLayout(lvPath);
            return new List<string>(lvList[argCount].Split(','));
        }


        /// <summary>
        /// Demo mode: hides the placeholder images and enables the application divs with their links.
        /// </summary>
        private void DisplayDemoMode()
        {
            string lvAppName;

            NameValueCollection appNameSection = ConfigurationManager.AppSettings;

            // Application state is shared by every session, so this entry holds the name of
            // whichever user last reached this line. Application.Add appends another value when
            // the key already exists.
            Application.Add("USERNAME", HttpContext.Current.User.Identity.Name);
            // Enumerating a NameValueCollection yields its keys, which are then used to index the
            // collection.
            foreach (string key in appNameSection)
            {
                if (key.Contains("App_"))
                {
                    lvAppName = key.Substring(4);
                    if (appNameSection[key] != "")
                    {
                        HtmlControl lvOldImgControl = (HtmlControl)this.FindControl("PL" + lvAppName.Replace(" ", string.Empty));
                        if (lvOldImgControl != null)
                        {
                            lvOldImgControl.Style["Display"] = "none";
                            HtmlControl lvDivControl = (HtmlControl)this.FindControl("dropDiv" + lvAppName.Replace(" ", string.Empty));
                            RemoveCssClass(lvDivControl, "DivDisabled");
                            AddCssClass(lvDivControl, "DivEnabled");
                            lvDivControl.Attributes["href"] = ConfigurationManager.AppSettings[key].ToString();
                            lvDivControl.Attributes["href"] += "?USERNAME=" + HttpContext.Current.User.Identity.Name;
                            lvDivControl.Attributes["value"] = key;
                        }
                    }
                }
            }
        }

        // Sends an audit record to the audit service
        private void AuditMessage(String argMessage, String argParameters)
        {
            try
            {
                String lvFormatDate;
                lvFormatDate = (DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day).ToString();
                String msg = "<WebDCB><Msg Func=\"AuditDetail\" App=\"WEB APPS\" Date=\"" + lvFormatDate + "\" AuditMessage=\"" + SecurityElement.Escape(argMessage) + "\" Operator=\"" + SecurityElement.Escape(User.Identity.Name) + "\" AuditParameters=\"" + SecurityElement.Escape(argParameters) + "\" /></WebDCB>";
                AidpsWebServiceAPI.GenericProcessMessage(msg);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("AuditMessage " + ex.Message);
            }
        }

        /// <summary>
        /// The token is deleted first because its id is read from session, which is emptied a few
        /// steps later. Cookies are expired before the session is abandoned and the forms ticket is
        /// signed out. The audit afterwards still reads User.Identity.Name from the current
        /// request. The redirect in finally runs even if a step throws, and such an exception still
        /// propagates after it.
        /// </summary>
        protected void BtLogOff_Click(object sender, EventArgs e)
        {
            String lvURL = "";
            try
            {
                if (Session["CookieToken"] != null)
                {
                    ASIUserInformation.DeleteToken(Session["CookieToken"].ToString());
                }
                DeleteCookies();
                Session.RemoveAll();
                Session.Clear();
                Session.Abandon();
                FormsAuthentication.SignOut();
                AuditMessage(AuditMessages.AUDIT_SECURITY_USERLOGGEDOFF.ToString(), "");
                if (ConfigurationManager.AppSettings["SSOREDIRECTURL"] != null)
                {
                    lvURL = ConfigurationManager.AppSettings["SSOREDIRECTURL"].ToString();
                }

            }
            finally
            {
                if (lvURL.Length > 0)
                {
                    // Passing false as endResponse redirects without ending the response at this
                    // point.
                    Response.Redirect(lvURL, false);
                }
                else
                {
                    Response.Redirect("Launcher.aspx", false);
                }
            }
        }

    }

    /// <summary>
    /// Maps an application count to a comma-separated list of slot numbers in placement order.
    /// </summary>
    public class LayOut
    {

        /// <summary>
        /// Pairs an application number with a fill position as strings; GetLayout does not use it.
        /// </summary>
        public class GridPositions
        {
            public String AppNumber;
            public String FillPos;
            public GridPositions(String argAppNumber, String argFillPos)
            {
                AppNumber = argAppNumber;
                FillPos = argFillPos;
            }
            public GridPositions()
            {

            }


        }

        /// <summary>
        /// Holds a list of GridPositions; GetLayout does not use it.
        /// </summary>
        public class Layout
        {
            public List<GridPositions> PositionList = new List<GridPositions>();
            public Layout()
            {
            }
        }
        /// <summary>
        /// A new dictionary is built on each call and argPath is never read. The numbers need not
        /// be ascending: for 9 applications "2,3,4,8,9,10,5,6,7" places the seventh tile in
        /// divPos5. Page_Load reads only as many entries as tiles it adds.
        /// </summary>
        public Dictionary<int, string> GetLayout(String argPath)
        {
            Dictionary<int, string> PositionList = new Dictionary<int, string>();
            PositionList.Add(1, "3");
            PositionList.Add(2, "3,4");
            PositionList.Add(3, "2,3,4");
            PositionList.Add(4, "2,3,4,5");
            PositionList.Add(5, "2,3,4,5,8");
            PositionList.Add(6, "2,3,4,8,9,10");
            PositionList.Add(7, "2,3,4,5,8,9,10");
            PositionList.Add(8, "2,3,4,5,8,9,10,11");
            PositionList.Add(9, "2,3,4,8,9,10,5,6,7");
            PositionList.Add(10, "1,2,3,4,5,6,7,8,9,10");
            PositionList.Add(11, "1,2,3,4,5,6,7,8,9,10,11");
            PositionList.Add(12, "1,2,3,4,5,6,7,8,9,10,11,12");
            PositionList.Add(13, "1,2,3,4,5,6,7,8,9,10,11,12,13");
            PositionList.Add(14, "1,2,3,4,5,6,7,8,9,10,11,12,14,15,16,17");
            PositionList.Add(15, "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16");
            PositionList.Add(16, "1,2,3,4,5,6,7,8,9,10,11,12,14,15,16,17");
            PositionList.Add(17, "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17");
            PositionList.Add(18, "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18");

            return PositionList;
        }
    }
}
