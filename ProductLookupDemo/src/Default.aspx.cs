/*
 * Lets script on the page fetch one product's details by number through a page method that hands
 * the number to the shared product table.
 */
using System;
using System.Web.Services;
using System.Web.UI;

namespace ProductLookupDemo
{
    public partial class _Default : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        [WebMethod]
        public static ProductDetail ProductLookup(string productNumber)
        {
            if (String.IsNullOrEmpty(productNumber))
                throw new ArgumentNullException("productNumber");
            
            return ProductSearch.Lookup(productNumber);
        }
    }
}
