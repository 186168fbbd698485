namespace LaunchPad {
    
    
    public partial class Login {
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::System.Web.UI.WebControls.Label ErrorText;
        
        protected global::System.Web.UI.WebControls.Label TitleLabel;
        
        protected global::System.Web.UI.WebControls.TextBox UserName;
        
        protected global::System.Web.UI.WebControls.TextBox Password;
        
        protected global::System.Web.UI.WebControls.Button OK;
        
        protected global::System.Web.UI.WebControls.Button PasswordHyper;
        
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
