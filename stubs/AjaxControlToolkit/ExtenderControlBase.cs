// Stand-in for the AJAX Control Toolkit, which NuGet does not serve here: only the types and
// members that this code base and its markup use. Each extender describes a client behaviour
// (its [ClientScriptResource]) with one property per [ExtenderControlProperty] member.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;

[assembly: WebResource("AjaxControlToolkit.Timer.js", "text/javascript")]
[assembly: WebResource("AjaxControlToolkit.Animation.js", "text/javascript")]
[assembly: WebResource("AjaxControlToolkit.CollapsiblePanel.js", "text/javascript")]
[assembly: WebResource("AjaxControlToolkit.ModalPopup.js", "text/javascript")]

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : ExtenderControl
    {
        protected V GetPropertyValue<V>(string propertyName, V nullValue)
        {
            object value = ViewState[propertyName];
            return value == null ? nullValue : (V)value;
        }

        protected void SetPropertyValue<V>(string propertyName, V value)
        {
            ViewState[propertyName] = value;
        }

        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
        {
            // A hidden target is not rendered, so there is nothing to attach to.
            if (!targetControl.Visible)
                yield break;
            var descriptor = new ScriptBehaviorDescriptor(ClientScriptResourceAttribute.Of(GetType()).ComponentType, targetControl.ClientID);
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (!property.IsDefined(typeof(ExtenderControlPropertyAttribute), true))
                    continue;
                var clientName = (ClientPropertyNameAttribute)Attribute.GetCustomAttribute(property, typeof(ClientPropertyNameAttribute));
                // Unlike the toolkit, which turns a server ID into a client ID only for properties
                // marked [IDReferenceProperty], this does so for any string property whose name
                // ends in ControlID. An ID that is not found goes over unchanged.
                object value = property.GetValue(this, null);
                // Server IDs of other controls go to the client as their client IDs.
                if (value is string && property.Name.EndsWith("ControlID"))
                {
                    Control control = NamingContainer.FindControl((string)value);
                    value = control == null ? value : control.ClientID;
                }
                else if (value != null && !(value is IConvertible))
                {
                    value = TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
                }
                descriptor.AddProperty(clientName == null ? property.Name : clientName.PropertyName, value);
            }
            yield return descriptor;
        }

        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            var references = new List<ScriptReference>();
            AddScriptReferences(GetType(), references);
            return references;
        }

        static void AddScriptReferences(Type type, List<ScriptReference> references)
        {
            foreach (RequiredScriptAttribute required in type.GetCustomAttributes(typeof(RequiredScriptAttribute), true))
                AddScriptReferences(required.ExtenderType, references);
            ClientScriptResourceAttribute resource = ClientScriptResourceAttribute.Of(type);
            if (resource != null && !references.Exists(r => r.Name == resource.ResourcePath))
                references.Add(new ScriptReference(resource.ResourcePath, type.Assembly.FullName));
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ClientScriptResourceAttribute : Attribute
    {
        public ClientScriptResourceAttribute(string componentType, string resourcePath)
        {
            ComponentType = componentType;
            ResourcePath = resourcePath;
        }

        public string ComponentType { get; private set; }
        public string ResourcePath { get; private set; }

        internal static ClientScriptResourceAttribute Of(Type type)
        {
            return (ClientScriptResourceAttribute)GetCustomAttribute(type, typeof(ClientScriptResourceAttribute));
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequiredScriptAttribute : Attribute
    {
        public RequiredScriptAttribute(Type extenderType)
        {
            ExtenderType = extenderType;
        }

        public Type ExtenderType { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExtenderControlPropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ClientPropertyNameAttribute : Attribute
    {
        public ClientPropertyNameAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    /// <summary>A small client timer: AjaxControlToolkit.Timer raises tick every interval milliseconds.</summary>
    [ClientScriptResource(null, "AjaxControlToolkit.Timer.js")]
    public static class TimerScript
    {
    }

    /// <summary>A small client fade: AjaxControlToolkit.Animation.fade(element, from, to, duration, done).</summary>
    [ClientScriptResource(null, "AjaxControlToolkit.Animation.js")]
    public static class AnimationScripts
    {
    }

    /// <summary>Collapses and expands its target panel when the collapse or expand control is clicked.</summary>
    [ClientScriptResource("AjaxControlToolkit.CollapsiblePanelBehavior", "AjaxControlToolkit.CollapsiblePanel.js")]
    [TargetControlType(typeof(Control))]
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        [ExtenderControlProperty, ClientPropertyName("collapseControlID")]
        public string CollapseControlID
        {
            get { return GetPropertyValue("CollapseControlID", ""); }
            set { SetPropertyValue("CollapseControlID", value); }
        }

        [ExtenderControlProperty, ClientPropertyName("expandControlID")]
        public string ExpandControlID
        {
            get { return GetPropertyValue("ExpandControlID", ""); }
            set { SetPropertyValue("ExpandControlID", value); }
        }

        [ExtenderControlProperty, ClientPropertyName("collapsed")]
        public bool Collapsed
        {
            get { return GetPropertyValue("Collapsed", false); }
            set { SetPropertyValue("Collapsed", value); }
        }
    }

    /// <summary>Shows the popup control as a modal popup when its target control is clicked.</summary>
    [ClientScriptResource("AjaxControlToolkit.ModalPopupBehavior", "AjaxControlToolkit.ModalPopup.js")]
    [TargetControlType(typeof(Control))]
    public class ModalPopupExtender : ExtenderControlBase
    {
        [ExtenderControlProperty, ClientPropertyName("popupControlID")]
        public string PopupControlID
        {
            get { return GetPropertyValue("PopupControlID", ""); }
            set { SetPropertyValue("PopupControlID", value); }
        }
    }
}

namespace AjaxControlToolkit.Design
{
    public class ExtenderControlBaseDesigner<T> : System.Web.UI.Design.ControlDesigner where T : ExtenderControlBase
    {
    }
}
