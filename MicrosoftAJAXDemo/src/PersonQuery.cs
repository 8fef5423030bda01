/*
 * Holds a first and last name as serialized input for the advanced person lookup.
 */
using System.Runtime.Serialization;

namespace MicrosoftAJAXDemo
{
    [DataContract]
    public class PersonQuery
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }
    }
}
