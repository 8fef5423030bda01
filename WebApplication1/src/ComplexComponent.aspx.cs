/*
 * Code-behind page holding only its form and script manager references; its load handler does
 * nothing.
 */
using System;
namespace WebApplication1
{
    public class ComplexComponent : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager SM1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
