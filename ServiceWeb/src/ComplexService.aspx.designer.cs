namespace ServiceWeb
{
    public partial class ComplexService
    {
        protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;
        protected global::System.Web.UI.WebControls.DropDownList serviceSelect;
        protected global::System.Web.UI.WebControls.Panel businessEntityHeader;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Panel businessEntity;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExtender1;
        protected global::System.Web.UI.WebControls.Panel customerEntityHeader;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Panel customerEntity;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExtender2;
        protected global::System.Web.UI.WebControls.Panel vendorEntityHeader;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Panel vendorEntity;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExtender3;
    }
}
