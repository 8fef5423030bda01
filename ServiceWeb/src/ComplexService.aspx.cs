/*
 * Page code-behind that, on every load, registers a client proxy for the complex service with the
 * page's ScriptManager, choosing it by the serviceSelect drop-down.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ServiceModel;
using System.Xml.XPath;

namespace ServiceWeb
{
    public partial class ComplexService : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ScriptManager sm = ScriptManager.GetCurrent(this);
            // "WCF Service" references the .svc endpoint so a proxy is generated for it. "Internal
            // WCF Service" loads a proxy script embedded in the ServiceCommunication assembly. Any
            // other text registers nothing.
            switch (serviceSelect.Text) {
                case "WCF Service":
                    sm.Services.Add(new ServiceReference("~/AjaxWCFServices/ComplexService.svc"));
                    break;
                case "Internal WCF Service":
                    sm.Scripts.Add(new ScriptReference("ServiceCommunication.ComplexService.ComplexWCFServiceProxy.js", "ServiceCommunication"));
                    break;
            }
        }
    }
}
