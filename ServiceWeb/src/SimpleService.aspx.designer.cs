namespace ServiceWeb
{
    public partial class SimpleService
    {
        protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;
        protected global::System.Web.UI.WebControls.DropDownList serviceSelect;
    }
}
