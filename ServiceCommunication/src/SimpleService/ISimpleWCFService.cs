/*
 * Declares the simple service contract for saving and looking up customers, pairing each operation
 * with its parameter wrapper class.
 */
using System;
using System.ServiceModel;
using CommunicationSupport;
using ServiceData.Simple;



namespace ServiceCommunication.SimpleService
{
    [ServiceContract]
    [ServiceKnownType(typeof(ServiceData.Simple.Customer))]
    interface ISimpleWCFService
    {
        #region Simple Entities
        [OperationContract]
        [JsonMessageClass(typeof(CustomerSaveCustomer))]
        Customer SaveCustomer(Customer customer);

        /// <summary>
        /// LookupCustomer's wrapper carries its single int customerId.
        /// </summary>
        [JsonMessageClass(typeof(CustomerLookupCustomer))]
        [OperationContract]
        Customer LookupCustomer(int customerId);
        #endregion
    }
}
