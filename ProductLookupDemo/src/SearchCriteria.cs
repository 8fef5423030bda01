/*
 * Lookup criteria sent to AdvancedLookup as a data contract; only ProductNumber takes part in the
 * search.
 */
using System.Runtime.Serialization;

namespace ProductLookupDemo
{
    [DataContract]
    public class SearchCriteria
    {
        [DataMember]
        public string ProductNumber { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public decimal Price { get; set; }
    }
}
