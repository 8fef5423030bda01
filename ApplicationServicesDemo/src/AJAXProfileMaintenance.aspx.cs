/*
 * Code-behind for a page with no server-side load logic; its designer half declares only a form
 * and a ScriptManager.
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
    public partial class AJAXProfileMaintenance : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
