namespace AjaxWebServicesDemo
{

    public partial class SimpleWCFService
    {
        protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;
    }
}
