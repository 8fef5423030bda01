/*
 * Holds a fixed product table, built once before the class is first used, and answers lookups by
 * key match against it.
 */
namespace ProductLookupDemo
{
    public static class ProductSearch
    {
        static private Products products;

        static ProductSearch()
        { 
            products = new Products();
            // The table holds a single entry, keyed "200".
            products.Add(
                "200",
                new ProductDetail(
                    "200",
                    "Black XBox Controller",
                    50));
        }

        /// <summary>
        /// Throws KeyNotFoundException for a number that is not in the table.
        /// </summary>
        public static ProductDetail Lookup(string productNumber)
        {
            // The indexer matches keys exactly and case-sensitively, and a null number throws
            // ArgumentNullException.
            return products[productNumber];
        }

        public static ProductDetail Lookup(SearchCriteria criteria)
        {
            return products[criteria.ProductNumber];
        }
    }
}
