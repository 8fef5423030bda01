namespace Localization
{
    public partial class TransactionsWithFilters
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.Label SelectCultureLabel;
        protected global::System.Web.UI.WebControls.DropDownList CultureSelectorDropDown;
        protected global::System.Web.UI.WebControls.Label CurrencyRangeLabel;
        protected global::Localization.Controls.CurrencyTextBox FromCurrencyTextBox;
        protected global::Localization.Controls.CurrencyTextBox ToCurrencyTextBox;
        protected global::System.Web.UI.WebControls.Button FilterButton;
        protected global::System.Web.UI.WebControls.Label TransactionGridLabel;
        protected global::System.Web.UI.WebControls.GridView TransactionsView;
        protected global::System.Web.UI.WebControls.ObjectDataSource TransactionDataSource;
    }
}
