/*
 * Offers the same product lookup as a service contract, taking either a bare number or a criteria
 * object, and resolves both through the shared product table.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace ProductLookupDemo
{
    [ServiceContract(Namespace = "http://selterex.com")]
    [AspNetCompatibilityRequirements(
     RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
    public class Product
    {
        [OperationContract]
        public ProductDetail Lookup(string productNumber)
        {
            if (String.IsNullOrEmpty(productNumber))
                throw new ArgumentNullException("productNumber");

            return ProductSearch.Lookup(productNumber);
        }

        [OperationContract]
        public ProductDetail AdvancedLookup(SearchCriteria criteria)
        {
            if (criteria == null)
                throw new ArgumentNullException("criteria");

            // Only ProductNumber is read here, and a null number makes the dictionary lookup throw
            // ArgumentNullException.
            return ProductSearch.Lookup(criteria.ProductNumber);
        }
    }
}
