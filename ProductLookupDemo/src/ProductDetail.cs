/*
 * Carries a product's number, description and price as a data contract, so all three members are
 * serialized when a lookup returns one.
 */
using System.Runtime.Serialization;

namespace ProductLookupDemo
{
    [DataContract]
    public class ProductDetail
    {
        public ProductDetail()
        {
        }

        public ProductDetail(string productNumber, 
                             string description, 
                             decimal price)
        {
            ProductNumber = productNumber;
            Description = description;
            // An int price such as 50 from ProductSearch arrives here as 50m.
            Price = price;
        }

        [DataMember]
        public string ProductNumber { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public decimal Price { get; set; }
    }
}
