namespace Localization
{
    public partial class TransactionsUnLocalized
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label TransactionGridLabel;
        protected global::System.Web.UI.WebControls.GridView TransactionsView;
        protected global::System.Web.UI.WebControls.ObjectDataSource TransactionDataSource;
    }
}
