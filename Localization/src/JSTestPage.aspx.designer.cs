namespace Localization
{
    public partial class JSTestPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
