/*
 * Code-behind page exposing its form, script manager and text box to server code; nothing runs on
 * load.
 */
using System;
namespace WebApplication1
{
    public class NumericTextBox : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager SM1;
        protected System.Web.UI.WebControls.TextBox txtBox1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
