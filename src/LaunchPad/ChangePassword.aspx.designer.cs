namespace LaunchPad
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label ErrorText;

        protected global::System.Web.UI.WebControls.Label TorranorText;

        protected global::System.Web.UI.WebControls.Label RecoveryInfo;

        protected global::System.Web.UI.WebControls.TextBox Password;

        protected global::System.Web.UI.WebControls.TextBox NewPassword;

        protected global::System.Web.UI.WebControls.TextBox ConfirmPassword;

        protected global::System.Web.UI.WebControls.Button ChangePasswordButton;
    }
}
