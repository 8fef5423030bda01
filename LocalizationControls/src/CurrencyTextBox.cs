/*
 * Turns a TextBox into an ASP.NET AJAX script control whenever it is not in design mode. PreRender
 * registers the control with the page's ScriptManager. Render writes the normal markup, then
 * registers this control's descriptors. The ScriptManager then calls GetScriptReferences and
 * GetScriptDescriptors to emit the embedded script and a client component that receives the
 * current text as unFormattedValue. Both steps throw if the page has no ScriptManager.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

[assembly: WebResource("Localization.Controls.ClientScript.CurrencyTextBox.js", "text/javascript")]
namespace Localization.Controls
{
    public class CurrencyTextBox : TextBox, IScriptControl
    {

        /// <summary>
        /// Set on first lookup; a null result is looked up again on each later access.
        /// </summary>
        private ScriptManager _scriptManager;

        protected ScriptManager PageScriptManager
        {
            get
            {
                if (this._scriptManager == null)
                {
                    this._scriptManager = ScriptManager.GetCurrent(Page);
                }

                return _scriptManager;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!DesignMode)
            {
                if (this.PageScriptManager == null)
                {
                    throw new InvalidOperationException("ScriptManager not present on page.");
                }
                // Registering before Render lets the ScriptManager include this control's script
                // references.
                this.PageScriptManager.RegisterScriptControl(this);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            if (!DesignMode)
            {
                if (this.PageScriptManager == null)
                {
                    throw new InvalidOperationException("ScriptManager not present on page.");
                }
                this.PageScriptManager.RegisterScriptDescriptors(this);
            }
        }

        #region IScriptControl Members

        public IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {

            var desc = new ScriptControlDescriptor("Localization.Controls.CurrencyTextBox", ClientID);
            // Empty or null text adds no property, so the client-side value stays unset.
            if (!string.IsNullOrEmpty(this.Text))
            {
                desc.AddProperty("unFormattedValue", this.Text);
            }
            yield return desc;
        }

        public IEnumerable<ScriptReference> GetScriptReferences()
        {
            // The name matches the WebResource attribute above, so the script is served from this
            // assembly.
            yield return new ScriptReference("Localization.Controls.ClientScript.CurrencyTextBox.js", typeof(CurrencyTextBox).Assembly.FullName);
        }

        #endregion
    }
}
