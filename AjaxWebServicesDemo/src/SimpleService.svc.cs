/*
 * Declares a flat Customer data contract and a WCF service whose operation, called through a web
 * invoke and answering in JSON, gives the first customer a new identifier and returns it.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;




namespace AjaxWebServicesDemo
{
    /// <summary>
    /// Every field is a DataMember, so all seven travel in both the request and the JSON response.
    /// </summary>
    [DataContract]
    public class Customer
    {
        private string _customerId;
        private string _firstName;
        private string _lastName;
        private string _address;
        private string _city;
        private string _state;
        private string _zip;

        [DataMember]
        public string CustomerId { get { return _customerId; } set { _customerId = value; } }

        [DataMember]
        public string FirstName { get { return _firstName; } set { _firstName = value; } }

        [DataMember]
        public string LastName { get { return _lastName; } set { _lastName = value; } }

        [DataMember]
        public string Address { get { return _address; } set { _address = value; } }

        [DataMember]
        public string City { get { return _city; } set { _city = value; } }

        [DataMember]
        public string State { get { return _state; } set { _state = value; } }

        [DataMember]
        public string Zip { get { return _zip; } set { _zip = value; } }

    }

    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SimpleService
    {

        [OperationContract]
        [WebInvoke(ResponseFormat = WebMessageFormat.Json)]
        public Customer SaveCustomer(Customer customer, Customer customer2)
        {
            // Any incoming CustomerId is overwritten with a new GUID string, and the other fields
            // go back as the caller sent them.
            customer.CustomerId = Guid.NewGuid().ToString();
            return customer;
        }


    }
}
