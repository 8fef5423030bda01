/*
 * Extends a server Image control so that an embedded client script, registered below as a web
 * resource, can rotate it through a list of image URLs using the toolkit's animation scripts. The
 * interval and the URL list are kept in the toolkit's property bag and exposed to the script under
 * the client names rotationInterval and imageArray. The list is declared as the extender's inner
 * default content in markup.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;

[assembly: WebResource("AnimatedImageRotator.AnimatedImageRotatorBehavior.js", "text/javascript")]
namespace AnimatedImageRotator
{
    [ClientScriptResource("AnimatedImageRotator.AnimatedImageRotatorBehavior", "AnimatedImageRotator.AnimatedImageRotatorBehavior.js")]
    [RequiredScript(typeof(AnimationScripts))]
    [TargetControlType(typeof(Image))]
    [ParseChildren(true, "ImageList")]
    [PersistChildren(false)]
    [System.ComponentModel.Designer(typeof(AnimatedImageRotatorDesigner))]
    public class AnimatedImageRotatorExtender : ExtenderControlBase
    {
        /// <summary>
        /// Caches the list so that the property bag is looked up only on the first access of each
        /// instance.
        /// </summary>
        ImageUrlList _imageList;

        [System.ComponentModel.DisplayName("RotationInterval(seconds))")]
        [ExtenderControlProperty]
        [System.ComponentModel.DefaultValue(3)]
        [ClientPropertyName("rotationInterval")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public int RotationInterval
        {
            get
            {
                // Returns 3 seconds when nothing has been set, which matches the declared default.
                return GetPropertyValue("RotationInterval", 3);
            }
            set
            {
                SetPropertyValue("RotationInterval", value);
            }
        }

        [ExtenderControlProperty]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ClientPropertyName("imageArray")]
        public ImageUrlList ImageList
        {
            get 
            {
                // On first access, reuse a list already stored under "ImageList". Otherwise create
                // an empty list and store it, so the getter never returns null and the bag holds
                // an entry.
                if (_imageList == null)
                {
                    _imageList = GetPropertyValue<ImageUrlList>("ImageList", null);
                    if (_imageList == null)
                    {
                        _imageList = new ImageUrlList();
                        SetPropertyValue("ImageList", _imageList);
                    }
                }
                return _imageList; 
            }
        }
}
}
