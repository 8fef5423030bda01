/*
 * Defines the collection type for the rotator's image URLs and a converter that writes it as a
 * bracketed, comma-separated list of quoted URLs. Any other value or target type goes to the base
 * converter.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace AnimatedImageRotator
{
    [Serializable]
    [TypeConverter(typeof(ImageListConverter))]
    public class ImageUrlList : Collection<ImageUrl>
    {

    }

    public class ImageListConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Accepts any Collection<ImageUrl>, not only ImageUrlList.
            Collection<ImageUrl> imageList = value as Collection<ImageUrl>;
            if (imageList != null && destinationType == typeof(string))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                bool first = true;
                foreach (ImageUrl imageUrl in imageList)
                {
                    if (first)
                        first = false;
                    else
                        sb.Append(",");

                    sb.Append("\"");
                    // Replace strips every "~/" in the URL, not only a leading one. For example,
                    // "~/img/a.png" and "b.png" give ["img/a.png","b.png"], and an empty list
                    // gives [].
                    sb.Append(imageUrl.Url.Replace("~/", ""));
                    sb.Append("\"");
                }
                sb.Append("]");
                return sb.ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
