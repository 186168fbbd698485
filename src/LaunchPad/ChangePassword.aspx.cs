/*
 * Code-behind for a forced password-change page. On the first load it fills in the labels, the
 * placeholders and the new-password tooltip. On a button click it checks that the two new-password
 * boxes match, asks ASIUser to change the password for the session's user, and then either
 * redirects or shows an error. The username comes only from Session["Username"]. The redirect
 * target depends on Session["Floating"] and on the shared Global.ovSiteList.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ApertaSecurityInformation;
using DocArchive_Common;


namespace LaunchPad
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request, so a postback from the button does not reset
            // the error text that the click handler sets.
            if (!IsPostBack)
            {
                NationaliseStrings();
            }
        }

        private void SetNewPasswordTooltipText()
        {
            ApertaSecurityInformation.ApertaSecuritySQLSentry.PasswordRequirements oPasswordRequirements;            
            // The tooltip is set only when the call returns 70000; with any other code the
            // new-password box gets no title.
            Aperta_Errors ovErrors = ASIUser.ASIGetPasswordRequirements(out oPasswordRequirements);
            if (ovErrors.ErrorCode == 70000)
            {
                NewPassword.Attributes["title"] = oPasswordRequirements.Description;
            }
        }

        public void NationaliseStrings()
        {
            ErrorText.Text = "";
            RecoveryInfo.Text = "You must change your password.";
            ChangePasswordButton.Text = "Change Password";
            Password.Attributes["placeholder"] = "Please enter your current password";
            NewPassword.Attributes["placeholder"] = "Please enter your new password";
            ConfirmPassword.Attributes["placeholder"] = "Confirm Password";
            SetNewPasswordTooltipText();
        }

        /// <summary>
        /// Floating is true only when Session["Floating"] reads "1". A floating user goes to
        /// SelectSite.aspx, with SITESELECTOR set to NOTSET, when Global.ovSiteList has any entry;
        /// every other case goes to Launcher.aspx.
        /// </summary>
        private void Redirect()
        {
            bool Floating = false;
            if (Session["Floating"].ToString() == "1")
            {
                Floating = true;
            }

            if (Floating)
            {
                if (Global.ovSiteList.Count > 0)
                {
                    #region "Select Site if there are mulitiple sites"
                    Session.Add("SITESELECTOR", "NOTSET");
                    // Passing false lets the page lifecycle finish instead of aborting the thread,
                    // so code after a redirect still runs.
                    Response.Redirect("SelectSite.aspx", false);
                    #endregion
                }
                else
                {
                    Response.Redirect("Launcher.aspx", false);
                }
            }
            else
            {
                Response.Redirect("Launcher.aspx", false);
            }

        }

        protected void ChangePassword_Click(Object sender, EventArgs e)
        {
            Aperta_Errors ovErrors;
            ErrorText.Text = "";
            // The match is checked before any call to ASIUser, and the comparison is exact and
            // case-sensitive, so "Abc" and "abc" are rejected here.
            if (GetNewPassword() != GetConfirmPassword())
            {
                ShowLoginPage_ErrorLabel("Unable to change your password. The new password and its confirmation do not match.");
                return;
            }
            // If the session has no Username entry, an empty username is sent.
            ovErrors = ASIUser.ASIChangeUserPassword(GetUsername(), GetPassword(), GetNewPassword());
            if (ovErrors.ErrorCode == 70000)
            {
                // Redirect decides the target from session state alone.
                Redirect();
            }
            else
            {
                // Only 70048 maps to the reused-password message; every other code except 70000
                // gets the generic requirements message.
                if (ovErrors.ErrorCode == 70048)
                {
                    ShowLoginPage_ErrorLabel("Unable to change your password. Password been used before");
                }
                else
                {
                    ShowLoginPage_ErrorLabel("Unable to change your password. Please check that your new password meets the requirements.");
                }
            }
        }

        private string GetNewPassword()
        {
            return NewPassword.Text;
        }

        private string GetPassword()
        {
            return Password.Text;
        }

        private string GetConfirmPassword()
        {
            return ConfirmPassword.Text;
        }

        private string GetUsername()
        {
            // This returns an empty string rather than null when the session holds no username.
            string vsReturn = "";
            if (Session["Username"] != null)
            {
                vsReturn = Session["Username"].ToString();
            }
            return vsReturn;
        }

        protected void ShowLoginPage_ErrorLabel(string MsgString)
        {
            // The message is HTML-encoded so that it renders as plain text in the label.
            ErrorText.Text = Server.HtmlEncode(MsgString);
            ErrorText.Visible = true;

        }
    }
}
