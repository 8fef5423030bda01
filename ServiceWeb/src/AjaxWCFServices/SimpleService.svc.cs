/*
 * Provides a WCF service that keeps customers in the caller's ASP.NET session, keyed by the
 * decimal string of CustomerId. SaveCustomer stores a customer there and LookupCustomer reads it
 * back within the same session.
 */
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
        // One generator shared by all requests, used under its lock, since Random is not thread-safe.
        private static readonly Random rand = new Random();

        [OperationContract]
        public Customer SaveCustomer(Customer customer)
        {
            // A zero id is treated as unassigned and replaced with a random one; any nonzero id is
            // kept.
            if (customer.CustomerId == 0)
            {
                lock (rand)
                    customer.CustomerId = rand.Next();
            }

            // Session.Add overwrites an existing entry, so saving a customer with id 2 replaces
            // whatever was stored under the key "2".
            HttpContext.Current.Session.Add(customer.CustomerId.ToString(), customer);
            return customer;
        }

        [OperationContract]
        public Customer LookupCustomer(int customerId)
        {
            // An id with no entry gives null, because the as cast turns a missing item into null.
            return HttpContext.Current.Session[customerId.ToString()] as Customer;
        }
    }
}
