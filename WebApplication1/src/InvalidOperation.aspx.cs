/*
 * Code-behind page with form and script manager fields, which ASP.NET assigns from the controls
 * with matching IDs.
 */
using System;
namespace WebApplication1
{
    public class InvalidOperation : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
