/*
 * Assigns identifiers to business, customer and vendor entities and returns them, and defines one
 * wrapper class per operation whose properties repeat that operation's parameters by name and
 * type. Each Save method changes the entities it is given in place and returns the same objects.
 * The only state is a static random generator, which GetNextId reads under a lock. Save2 passes
 * its first argument to Save, which applies the same per-type changes as SaveCustomer, SaveVendor
 * and SaveBusiness to each item of a list.
 */
using System;
using System.Runtime.Serialization;
using CommunicationSupport;
using ServiceData.Complex;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

namespace ServiceCommunication.ComplexService
{
    /// <summary>
    /// Parameter wrapper for Save2: its four properties match that method's parameter names and
    /// types.
    /// </summary>
    [DataContract]
    public class VariousEntriesSave2
    {
        [DataMember]
        public ServiceData.Complex.VariousEntities variousEntities { get; set; }
        [DataMember]
        public string stringValue { get; set; }
        [DataMember]
        public ServiceData.Complex.VariousEntities various2 { get; set; }
        [DataMember]
        public int intValue { get; set; }
    }

    [DataContract]
    public class VariousEntriesSave
    {
        [DataMember]
        public ServiceData.Complex.VariousEntities variousEntities { get; set; }
    }

    [DataContract]
    public class BusinessEntitySaveBusiness
    {
        [DataMember]
        public ServiceData.Complex.BusinessEntity business { get; set; }
    }

    [DataContract]
    public class CustomerEntitySaveCustomer
    {
        [DataMember]
        public ServiceData.Complex.CustomerEntity customer { get; set; }
    }

    [DataContract]
    public class VendorEntitySaveVendor
    {
        [DataMember]
        public ServiceData.Complex.VendorEntity vendor { get; set; }
    }



    /// <summary>
    /// Instances share only the static generator, so concurrent requests meet only inside
    /// GetNextId.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ComplexWCFService : IComplexWCFService
    {
        #region Complex Business Entities
        public ServiceData.Complex.VariousEntities Save2(
                                  ServiceData.Complex.VariousEntities variousEntities,
                                  string stringValue, 
                                  ServiceData.Complex.VariousEntities various2, 
                                  int intValue)
        {
            return Save(variousEntities);
        }

        public ServiceData.Complex.VariousEntities Save(ServiceData.Complex.VariousEntities variousEntities)
        {
            // A null variousEntities or Entities list throws here; items that are null or of other
            // types fail all three casts and are left as they are.
            foreach (object entity in variousEntities.Entities)
            {
                // The checks run customer, then vendor, then business, and continue skips the
                // rest, so an object matching more than one type gets only the first treatment.
                var customer = entity as ServiceData.Complex.CustomerEntity;
                if (customer != null)
                {
                    customer.ApprovalDate = DateTime.Now;
                    customer.Id = this.GetNextId();
                    continue;
                }

                var vendor = entity as ServiceData.Complex.VendorEntity;
                if (vendor != null)
                {
                    vendor.CreditRating = "A";
                    vendor.Id = this.GetNextId();
                    continue;
                }
                var business = entity as ServiceData.Complex.BusinessEntity;
                if (business != null)
                {
                    business.Id = this.GetNextId();
                    continue;
                }

            }


            // The same instance that came in, now with Ids set on the matched items.
            return variousEntities;
        }

        public ServiceData.Complex.BusinessEntity SaveBusiness(ServiceData.Complex.BusinessEntity business)
        {
            // A null business is returned as null without drawing an id.
            if (business != null)
                business.Id = this.GetNextId();

            return business;
        }

        public ServiceData.Complex.CustomerEntity SaveCustomer(ServiceData.Complex.CustomerEntity customer)
        {
            if (customer != null)
            {
                customer.ApprovalDate = DateTime.Now;
                customer.Id = this.GetNextId();
            }

            return customer;
        }

        public ServiceData.Complex.VendorEntity SaveVendor(ServiceData.Complex.VendorEntity vendor)
        {
            if (vendor != null)
            {
                vendor.CreditRating = "A";
                vendor.Id = this.GetNextId();
            }

            return vendor;
        }

        private static readonly Random rnd = new Random();

        /// <summary>
        /// Ids are random non-negative ints, so they are not sequential.
        /// </summary>
        private int GetNextId()
        {
            lock (rnd)
                return rnd.Next();
        }
        #endregion
    }
}
