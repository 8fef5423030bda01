using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using ServiceData.Simple;

namespace ServiceWeb.AjaxWCFServices
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract]
    public class SimpleService
    {

        [OperationContract]
        public Customer SaveCustomer(Customer customer)
        {
            // Zero marks a new customer; any other id overwrites the session entry under that id.
            if (customer.CustomerId == 0)
            {
                // A fresh Random per call, seeded from the clock, can repeat ids for calls made
                // close together.
                Random rand = new Random();
                customer.CustomerId = rand.Next();
            }

            // Session keys are the id as a string, matching the keys Global.Session_Start uses.
            HttpContext.Current.Session.Add(customer.CustomerId.ToString(), customer);
            return customer;
        }

        [OperationContract]
        public Customer LookupCustomer(int customerId)
        {
            object customerObject = null;

            customerObject = HttpContext.Current.Session[customerId.ToString()];

            // Returns null when the id is unknown in this session.
            return (customerObject as Customer);
        }
    }
}
