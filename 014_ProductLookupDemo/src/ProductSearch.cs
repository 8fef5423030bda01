namespace ProductLookupDemo
{
    public static class ProductSearch
    {
        static private Products products;

        /// <summary>
        /// Fills the table once per application domain, before first use.
        /// </summary>
        static ProductSearch()
        { 
            products = new Products();
            products.Add(
                "200",
                new ProductDetail(
                    "200",
                    "Black XBox Controller",
                    50));
        }

        /// <summary>
        /// Ignores the table and always echoes the given number with the fixed sample description
        /// and a price of 50.
        /// </summary>
        public static ProductDetail Lookup(string productNumber)
        {
            return new ProductDetail(productNumber,
                                     "Black XBox Controller",
                                     50);
        }

        /// <summary>
        /// Throws NullReferenceException if criteria is null.
        /// </summary>
        public static ProductDetail Lookup(SearchCriteria criteria)
        {
            return new ProductDetail(criteria.ProductNumber,
                                     "Black XBox Controller",
                                     50);
        }
    }
}
