/*
 * Names a string-keyed dictionary of product details, keyed by product number.
 */
using System.Collections.Generic;

namespace ProductLookupDemo
{
    public class Products : Dictionary<string, ProductDetail>
    {
    }
}
