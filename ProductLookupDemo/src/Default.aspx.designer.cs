namespace ProductLookupDemo
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.TextBox productNumber;

        protected global::System.Web.UI.WebControls.TextBox productDescription;

        protected global::System.Web.UI.WebControls.TextBox ProductPrice;
    }
}
