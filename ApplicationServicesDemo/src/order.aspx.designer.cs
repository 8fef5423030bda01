namespace ApplicationServicesDemo
{
    public partial class OrderEntry
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label LabelTitle;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList2;

        protected global::System.Web.UI.WebControls.TextBox TextBoxQty;

        protected global::System.Web.UI.WebControls.DropDownList DropDownListDiscount;

        protected global::System.Web.UI.WebControls.LinkButton LinkButtonManagerEnable;

        protected global::System.Web.UI.WebControls.Label LabelSecurityMessage;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel PanelManagerLogin;

        protected global::System.Web.UI.WebControls.Panel PanelLoginHeader;

        protected global::System.Web.UI.WebControls.Label LabelLoginHeader;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
    }
}
