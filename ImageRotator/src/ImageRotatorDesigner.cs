/*
 * Design-time support for ImageRotatorExtender, taken wholly from the generic toolkit base.
 */
using AjaxControlToolkit.Design;

namespace ImageRotator
{
    internal class ImageRotatorDesigner : ExtenderControlBaseDesigner<ImageRotatorExtender>
    { }
}
