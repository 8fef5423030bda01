/*
 * Web Forms page class that declares protected fields for a form, a ScriptManager and a Button,
 * and does no work on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ErrorHandler
{
    public class ErrorHandlerTest : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ScriptManager SM1;
        protected Button Button1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
