namespace ApplicationServicesDemo
{
    public partial class AJAXProfileMaintenance
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;
    }
}
