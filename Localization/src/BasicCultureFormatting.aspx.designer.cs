namespace Localization
{
    public partial class BasicCultureFormatting
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager;
    }
}
