/*
 * Exposes two WCF operations that build a Person straight from their input; no stored data is
 * consulted.
 */
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace MicrosoftAJAXDemo
{
    [ServiceContract(Namespace = "http://samples.example")]
    [AspNetCompatibilityRequirements(RequirementsMode =
        AspNetCompatibilityRequirementsMode.Allowed)]
    public class PersonService
    {
        [OperationContract]
        public Person GetPerson(string name)
        {
            // The whole argument becomes the first name; the last name is fixed.
            return new Person(name, "Last Name");
        }

        [OperationContract]
        public Person GetPersonAdvanced(PersonQuery query)
        {
            return new Person(query.FirstName, query.LastName);
        }
    }

}
