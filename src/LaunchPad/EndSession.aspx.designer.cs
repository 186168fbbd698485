namespace LaunchPad
{
    public partial class EndSession
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
