/*
 * Performs password recovery in two steps on one page. GetQuestion_Click looks up the security
 * question for the entered user name and swaps the visible controls from the name step to the
 * answer step. SubmitAnswer_Click then sends the same user name with the typed answer to
 * ResetUserPassword and shows the result in ErrorText.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SecuritySQLSentryCommon;
using Torranor.Utilities;
using System.Security.Cryptography;
using System.Xml.Serialization;


namespace LaunchPad
{
    public partial class RecoveryPassword : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void GetQuestion_Click(object sender, EventArgs e)
        {
            AuthenticationClass AuthObj = new AuthenticationClass();
            string securityQuestion;

            ErrorText.Text = ""; 
            if(UserName.Text.Length > 0)
            {
                // On failure the out value holds the message to show instead of a question, and
                // the page stays on the name step.
                if ( AuthObj.GetQuestions(UserName.Text, out securityQuestion))
                {
                     SecurityQuestion.Text = securityQuestion ;
                     GetQuestion.Visible = false;
                     TitleLabel.Visible = false;
                     UserName.Visible = false;

                     RecoveryInfo.Visible = true;
                     SecurityQuestion.Visible = true;
                     QuestionAnswer.Visible = true;
                     SubmitAnswer.Visible = true;
                }
                else
                {
                    ErrorText.Text = securityQuestion;
                    
                }
                
            }
            else
            {
                ErrorText.Text = "Enter a valid user name";
            }

        }

        protected void SubmitAnswer_Click(object sender, EventArgs e)
        {
            AuthenticationClass AuthObj = new AuthenticationClass();
            string ErrorMsg ="";

            ErrorText.Text = ""; 
            
            if (QuestionAnswer.Text.Length > 0)
            {
                try
                {
                // Uses the user name entered in the first step. A failed reset shows the returned
                // message, and an exception shows its own message.
                if (AuthObj.ResetUserPassword(UserName.Text, QuestionAnswer.Text, out ErrorMsg))
                    {
                        ErrorText.Text = Server.HtmlEncode("Your new password has been sent successfully");
                    }
                    else
                    {
                        ErrorText.Text = ErrorMsg;
                    }
                }
                catch (Exception ex1)
                {
                   ErrorText.Text = ex1.Message;
                }

            }
            else
            {
                // Reached when the answer box is empty.
                ErrorText.Text = Server.HtmlEncode("Please enter a valid user name");  
            }

        }

        protected void PasswordHyper_Click(object sender, EventArgs e)
        {
            Response.Redirect("Login.aspx");
        }

    }
}
