namespace AjaxWebServicesDemo
{

    public partial class CustomSerializerWCFService
    {
        protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;
    }
}
