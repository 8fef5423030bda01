using System.Runtime.Serialization;

namespace MicrosoftAJAXDemo
{
    /// <summary>
    /// Every call result is this type, serialized through DataContract.
    /// </summary>
    [DataContract]
    public class Person
    {
        // Empty constructor just so we can initilize properties if need be.
        public Person()
        {
        }

        // Create a person with a first and last name.
        public Person(string firstName, string lastName)
        {
            // Names are stored as given, including null or empty values.
            FirstName = firstName;
            LastName = lastName;
        }

        // First name
        [DataMember]
        public string FirstName { get; set; }

        // Last name
        [DataMember]
        public string LastName { get; set; }
    }
}
