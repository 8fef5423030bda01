namespace ApplicationServicesDemo
{
    public partial class ProfileMaintenance
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox TextBoxFavoriteColor;

        protected global::System.Web.UI.WebControls.TextBox TextBoxPetsName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxNews;

        protected global::System.Web.UI.WebControls.TextBox TextBoxWeather;

        protected global::System.Web.UI.WebControls.TextBox TextBoxSports;

        protected global::System.Web.UI.WebControls.Button ButtonSave;
    }
}
