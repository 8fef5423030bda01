/*
 * Switches the thread culture to the value posted from the drop-down, then data binds on every
 * load. This makes the grid and the range inputs format and parse amounts in the culture that was
 * selected.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Localization
{
    public partial class TransactionsWithFilters : System.Web.UI.Page
    {
        protected override void InitializeCulture()
        {
            base.InitializeCulture();

            //if a culture is chosen from the DropDown, set it as culture
            if (Request.Form["CultureSelectorDropDown"] != null)
            {
                // On a first GET the form field is absent, so the thread keeps whatever culture
                // the base call left in place.
                CultureInfo selectedCulture = CultureInfo.CreateSpecificCulture(Request.Form["CultureSelectorDropDown"]);

                // CurrentCulture drives number and date formatting, and CurrentUICulture selects
                // resource lookups.
                Thread.CurrentThread.CurrentCulture = selectedCulture;
                Thread.CurrentThread.CurrentUICulture = selectedCulture;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding on every request, postbacks included, refreshes the bound output under the
            // culture that was just applied.
            DataBind();
        }
    }
}
