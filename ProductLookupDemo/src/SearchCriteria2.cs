/*
 * Same three properties as SearchCriteria, but with no data contract attributes.
 */
namespace ProductLookupDemo
{
    public class SearchCriteria2
    {
        public string ProductNumber { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
    }
}
