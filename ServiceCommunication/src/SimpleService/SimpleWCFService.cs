/*
 * Implements the simple service by keeping customers in the caller's ASP.NET session, keyed by the
 * decimal string of their id, so a saved customer can be looked up only from that same session.
 */
using System;
using CommunicationSupport;
using ServiceData.Simple;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;
using System.Runtime.Serialization;

namespace ServiceCommunication.SimpleService
{
    #region Argument (Parameter) Objects
    [DataContract]
    public class CustomerSaveCustomer
    {
        [DataMember]
        public ServiceData.Simple.Customer customer { get; set; }
    }

    [DataContract]
    public class CustomerLookupCustomer
    {
        [DataMember]
        public int customerId { get; set; }
    }
    #endregion

    [AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
    class SimpleWCFService : ISimpleWCFService
    {
        // One generator shared by all requests, used under its lock, since Random is not thread-safe.
        private static readonly Random rnd = new Random();

        #region Simple Entities
        public Customer SaveCustomer(ServiceData.Simple.Customer customer)
        {
            // Zero means no id yet, so a random non-negative one is assigned; any other id is
            // kept.
            if (customer.CustomerId == 0)
            {
                lock (rnd)
                    customer.CustomerId = rnd.Next();
            }

            // Needs HttpContext.Current and an enabled session; saving again under the same id
            // overwrites the stored object.
            HttpContext.Current.Session.Add(customer.CustomerId.ToString(), customer);

            return customer;
        }

        public ServiceData.Simple.Customer LookupCustomer(int customerId)
        {
            // Customer 42 is read from key "42"; a missing entry or a non-Customer value yields
            // null.
            return HttpContext.Current.Session[customerId.ToString()] as ServiceData.Simple.Customer;
        }
        #endregion

    }

}
