namespace LaunchPad {
    
    
    public partial class RecoveryPassword {
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::System.Web.UI.WebControls.Label ErrorText;
        
        protected global::System.Web.UI.WebControls.Label TitleLabel;
        
        protected global::System.Web.UI.WebControls.TextBox UserName;
        
        protected global::System.Web.UI.WebControls.Button GetQuestion;
        
        protected global::System.Web.UI.WebControls.Label RecoveryInfo;
        
        protected global::System.Web.UI.WebControls.Label SecurityQuestion;
        
        protected global::System.Web.UI.WebControls.TextBox QuestionAnswer;
        
        protected global::System.Web.UI.WebControls.Button SubmitAnswer;
        
        protected global::System.Web.UI.WebControls.Button PasswordHyper;
    }
}
