/*
 * Lets a user with a floating site pick the site to work under after login. The page only shows
 * its list while the session SITESELECTOR value is "NOTSET", which Login sets; otherwise it sends
 * the user on to Launcher. Confirm_Click checks the choice, updates the signed-on session through
 * AuthenticationClass.SetSite with the auth cookie, stores the site in session, and removes the
 * marker so a refresh goes straight to Launcher.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace LaunchPad
{
    public partial class SelectSite : System.Web.UI.Page
    {
        private void Redirect()
        {
            // Response.Redirect with one argument ends the response, so no code after a call to
            // this method runs.
            Response.Redirect("Launcher.aspx");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Cache.SetNoStore();


            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["AppTitle"]))
            {
                TitleLabel.Text = ConfigurationManager.AppSettings["AppTitle"];
            }

            // Without the "NOTSET" marker, for example after a site has already been chosen, the
            // user is sent on at once.
            if (Session["SITESELECTOR"] == null || Session["SITESELECTOR"].ToString() != "NOTSET")
            {//for user refresh the site does not select  
                Redirect();  
            }

            if (!IsPostBack)
            {
                if (Global.ovSiteList.Count > 0)
                {
                    string siteId = null;
                    if (Session["SITEID"] != null)
                    {
                        siteId = Session["SITEID"].ToString();
                    }
                    // A blank first entry means nothing is chosen until the user picks a site.
                    SiteList.Items.Add(new ListItem("", ""));
                    foreach (var item in Global.ovSiteList)
                    {
                        if (siteId != null && siteId == item.Key)
                        {
                            // The current site is placed directly under the blank entry. For sites
                            // 1, 2 and 3 with current site 2, the list becomes "", 2, 1, 3.
                            SiteList.Items.Insert(1, new ListItem(item.Key + ' ' + item.Value, item.Key));
                        }
                        else
                        {
                            SiteList.Items.Add(new ListItem(item.Key + ' ' + item.Value, item.Key));
                        }
                    }
                }
                else
                {
                    Redirect();
                }
            }
            // Attached on every load, postbacks included, which is what lets the button's click
            // reach Confirm_Click.
            Button1.Click += new EventHandler(Confirm_Click);
        }

        private void Confirm_Click(object sender, EventArgs e)
        {

            // Choosing the blank entry does nothing.
            if (string.IsNullOrEmpty(SiteList.SelectedItem.Value))
            {
                return;
            }

            //selected site is int
            int siteId;
            // Site keys that are not integers are ignored.
            if (!int.TryParse(SiteList.SelectedItem.Value, out siteId))
            {
                return;
            }

            //if selected site is current login site => redirect

            if (Session["SITEID"] != null && siteId.ToString() == Session["SITEID"].ToString())
            {
                Redirect();
            }

            //Get Token for signOn session
            HttpCookie cookie = Request.Cookies[FormsAuthentication.FormsCookieName];
            
            string site = null;
            // The display name is looked up by the selected key; an unknown key ends the handler
            // with nothing changed.
            Global.ovSiteList.TryGetValue(SiteList.SelectedItem.Value, out site);
            if (site == null)
            {
                return;
            }


            //update site for signOn session
            if (!LaunchPad.AuthenticationClass.SetSite(cookie, siteId, site))
            {
                return;
            }

            // SITEID is stored here as an int; the comparison above uses ToString, so it matches
            // either form.
            Session.Add("SITEID", siteId);
            Session.Add("SITENAME", site);
            Session.Remove("SITESELECTOR");
            Redirect();
        }
    }
}
