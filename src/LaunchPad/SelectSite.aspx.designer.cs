namespace LaunchPad {
    
    
    public partial class SelectSite {
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::System.Web.UI.WebControls.Label ErrorText;
        
        protected global::System.Web.UI.WebControls.Label TitleLabel;
        
        protected global::System.Web.UI.WebControls.Label SelectSiteText;
        
        protected global::System.Web.UI.WebControls.DropDownList SiteList;
        
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
