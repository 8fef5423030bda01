namespace ApplicationServicesDemo
{
    public partial class login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox TextBoxUserName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxPassword;

        protected global::System.Web.UI.WebControls.CheckBox CheckBoxRememberMe;

        protected global::System.Web.UI.WebControls.Button ButtonLogin;

        protected global::System.Web.UI.WebControls.Label LabelInvalidLogin;

        protected global::System.Web.UI.WebControls.Login Login1;
    }
}
