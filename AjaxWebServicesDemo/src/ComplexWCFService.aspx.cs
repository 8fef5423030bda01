/*
 * Code-behind for a page whose Page_Load is empty, so the server adds nothing beyond the page's
 * declared controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace AjaxWebServicesDemo
{
    public partial class ComplexWCFService : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
