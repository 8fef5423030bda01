/*
 * Order entry page that enables the discount list only for members of the Managers role; other
 * users get a disabled list and a message listing the roles they hold.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ApplicationServicesDemo
{
    public partial class OrderEntry : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (User.IsInRole("Managers"))
            {
                DropDownListDiscount.Enabled = true;
                // LinkButtonManagerEnable is shown only to non-managers.
                LinkButtonManagerEnable.Visible = false;
            }
            else
            {
                DropDownListDiscount.Enabled = false;
                SetSecurityMessage();
            }
        }

        void SetSecurityMessage()
        {
            // Roles of the current user; an empty array produces the text "None".
            string[] roles = Roles.GetRolesForUser();
            StringBuilder message = new StringBuilder();
            message.Append("Your are not in the Managers role and therefore your usage of this page is limited. ");
            message.Append("You are currently in the following roles: ");
            // numRoles counts down so a separator follows every role but the last: roles {A, B}
            // give "A, B".
            int numRoles = roles.Length;
            if (numRoles == 0)
            {
                message.Append("None");
            }
            else
            {
                foreach (string role in roles)
                {
                    message.Append(role);
                    if (--numRoles > 0)
                    {
                        message.Append(", ");
                    }
                }
            }
            LabelSecurityMessage.Text = message.ToString();
        }
    }
}
