/*
 * Turns a collection of ImageUrl items into a string shaped like a JSON array of quoted URLs, with
 * each "~/" removed. Any other value or target type goes to the base TypeConverter. ImageUrlList
 * names this converter through its TypeConverter attribute.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Collections.ObjectModel;
using System.Globalization;

namespace ImageRotator
{
    
    public class ImageListConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
                                        CultureInfo culture,
                                            object value,
                                                Type destinationType)
        {

            Collection<ImageUrl> list = value as Collection<ImageUrl>;

            // Only a Collection<ImageUrl> going to string is handled here. An empty collection
            // gives "[]".
            if(list != null && destinationType == typeof(string))
            {

                StringBuilder imageListBuilder = new StringBuilder();

                imageListBuilder.Append("[");

                bool begin = true;
                foreach (ImageUrl imageUrl in list)
                {
                    if (begin) 
                        begin = false;
                    else
                        imageListBuilder.Append(",");
                    
                    imageListBuilder.Append("\"");
                    // Every "~/" is dropped, not only a leading one, so "~/img/a.png" becomes
                    // "img/a.png".
                    imageListBuilder.Append(imageUrl.Url.Replace("~/",""));
                    imageListBuilder.Append("\"");
                }
                


                imageListBuilder.Append("]");
                return imageListBuilder.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

      
    }
}
