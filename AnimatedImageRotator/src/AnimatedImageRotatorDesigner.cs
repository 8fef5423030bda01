/*
 * Gives the rotator extender the toolkit's standard design-time support unchanged.
 */
using System.ComponentModel.Design;
using AjaxControlToolkit.Design;
using System.Web;


namespace AnimatedImageRotator
{
    internal class AnimatedImageRotatorDesigner : ExtenderControlBaseDesigner<AnimatedImageRotatorExtender>
    {
    }
}
