/*
 * Page declaring a script manager; its load handler does nothing.
 */
using System;
using System.Web.UI;

namespace Chapter_3
{
    public class _Default : Page
    {
        protected ScriptManager SM1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
