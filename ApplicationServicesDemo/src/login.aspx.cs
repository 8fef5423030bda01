/*
 * Login page that checks credentials against the membership provider, issues the
 * forms-authentication cookie, and redirects to ReturnUrl only when IsLocalUrl accepts it, falling
 * back to the default URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ApplicationServicesDemo
{
    public partial class login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void ButtonLogin_Click(object sender, EventArgs e)
        {
            if (System.Web.Security.Membership.ValidateUser(TextBoxUserName.Text, TextBoxPassword.Text))
            {
                // The cookie persists across browser sessions only when the remember-me box is
                // checked.
                FormsAuthentication.SetAuthCookie(TextBoxUserName.Text, CheckBoxRememberMe.Checked);
                string returnUrl = Request.Params["ReturnUrl"];
                Response.Redirect(IsLocalUrl(returnUrl) ? returnUrl : FormsAuthentication.DefaultUrl);
            }
            else
            {
                LabelInvalidLogin.Visible = true;
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url[0] == '/')
            {
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            if (url.Length > 1 && url[0] == '~' && url[1] == '/')
            {
                return url.Length == 2 || (url[2] != '/' && url[2] != '\\');
            }
            return false;
        }

    }
}
