/*
 * A page whose culture hook is overridden with an empty body, so its code-behind applies no
 * culture of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Localization
{
    public partial class BasicCultureFormatting : System.Web.UI.Page
    {
        protected override void InitializeCulture()
        {
        }
    }
}
