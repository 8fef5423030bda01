/*
 * Extends an ASP.NET Image control with a client behavior from the embedded
 * ImageRotatorBehavior.js script, which needs the toolkit timer script. Two settings reach the
 * client: a rotation interval and the image list, which is filled from the control's inner markup.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;

using AjaxControlToolkit;
using AjaxControlToolkit.Design;

[assembly: System.Web.UI.WebResource("ImageRotator.ImageRotatorBehavior.js", "text/javascript")]
namespace ImageRotator
{
    [
        Designer(typeof(ImageRotatorDesigner)),
        TargetControlType(typeof(System.Web.UI.WebControls.Image)),
        ClientScriptResource("ImageRotator.ImageRotatorBehavior", "ImageRotator.ImageRotatorBehavior.js"),
        RequiredScript(typeof(TimerScript)),
        ParseChildren(true, "ImageList")
        
    ]
    public class ImageRotatorExtender : ExtenderControlBase
    {
        /// <summary>
        /// Caches the list so every read of ImageList returns the same instance.
        /// </summary>
        private ImageUrlList _imageList;

        /// <summary>
        /// Gets/sets the timer interval for image rotation based extender on seconds
        /// </summary>
        [DefaultValue(3),
        ExtenderControlProperty,
        ClientPropertyName("rotationInterval"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DisplayName("RotationInterval(seconds))")]
        public int RotationInterval
        {
            get
            {
                // Falls back to 3 when nothing has been stored, matching DefaultValue.
                return GetPropertyValue("RotationInterval", 3);
            }
            set
            {
                SetPropertyValue("RotationInterval", value);
            }
        }


        [
        PersistenceModeAttribute(PersistenceMode.InnerDefaultProperty),
        ExtenderControlProperty,
        ClientPropertyName("imageList"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        /// <summary>
        /// Gets the the list of image urls to rotate
        /// </summary>
        public ImageUrlList ImageList
        {
            get
            {
                // On first read, reuse a list already held in the property store, or else create
                // an empty one and store it, so items added to the returned list, including parsed
                // inner markup, live in the stored instance.
                if (_imageList == null)
                {
                    _imageList = GetPropertyValue<ImageUrlList>("ImageList", null);
                    if (_imageList == null)
                    {
                        _imageList = new ImageUrlList();
                        SetPropertyValue<ImageUrlList>("ImageList", _imageList);
                    }
                }
                return _imageList;
            }

        }
    }
}
