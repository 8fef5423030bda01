/*
 * A collection of ImageUrl items that converts to a string through ImageListConverter.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace ImageRotator
{
    [TypeConverter(typeof(ImageListConverter)),
    Serializable]
    public class ImageUrlList : Collection<ImageUrl>
    {
    }
}
