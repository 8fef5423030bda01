/*
 * Page whose load raises editorAdded for any subscribers, on first requests and postbacks alike.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Chapter_3
{
    public class BooksTester : Page
    {
        protected HtmlForm form1;
        protected ScriptManager SM1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipped when no handler is attached.
            if (editorAdded != null)
                editorAdded(this, EventArgs.Empty);
        }

        public event EventHandler editorAdded;
    }
}
