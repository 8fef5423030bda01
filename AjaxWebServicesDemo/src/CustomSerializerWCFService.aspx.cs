/*
 * Code-behind for the page using the custom-serializer service; Page_Load is empty, so it adds no
 * server-side logic.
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
    public partial class CustomSerializerWCFService : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
