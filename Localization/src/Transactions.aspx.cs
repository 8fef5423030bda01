/*
 * Applies the culture posted from the drop-down before the page is built, then data binds on every
 * load so that values render in that culture. The choice is read from the raw form post because
 * control state is not yet loaded when InitializeCulture runs.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Localization
{
    public partial class Transactions : System.Web.UI.Page
    {
        protected override void InitializeCulture()
        {
            base.InitializeCulture();

            //if a culture is chosen from the DropDown, set it as culture
            if (Request.Form["CultureSelectorDropDown"] != null)
            {
                // A neutral name such as "fr" becomes a specific culture, which is what number and
                // date formatting need. An unrecognized name throws.
                CultureInfo selectedCulture = CultureInfo.CreateSpecificCulture(Request.Form["CultureSelectorDropDown"]);

                Thread.CurrentThread.CurrentCulture = selectedCulture;
                Thread.CurrentThread.CurrentUICulture = selectedCulture;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataBind();
        }

    }
}
