using System;

namespace AnimatedImageRotator
{
    /// <summary>
    /// One entry of the image list, filled from the extender's inner markup; Url may start with "~/".
    /// </summary>
    [Serializable]
    public class ImageUrl
    {
        public string Url { get; set; }
    }
}
