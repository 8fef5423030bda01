/*
 * Provides a WCF service that stamps incoming entities with a new id and some type-specific
 * fields, then returns the same objects. Save walks a mixed collection and picks one branch for
 * each entity by its runtime type. SaveBusiness, SaveCustomer and SaveVendor apply the matching
 * branch to a single object, and Save2 passes its first argument to Save. Every id comes from
 * GetNextId, which draws from one static Random shared by all requests.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using ServiceData;
using ServiceData.Simple;
using ServiceData.Complex;

namespace ServiceWeb.AjaxWCFServices
{
    [ServiceContract]
    [ServiceKnownType(typeof(BusinessEntity))]
    [ServiceKnownType(typeof(CustomerEntity))]
    [ServiceKnownType(typeof(VendorEntity))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ComplexService
    {
        /// <summary>
        /// Static, so one generator serves every instance of the service; GetNextId locks on it
        /// because Random is not thread-safe.
        /// </summary>
        private static readonly Random rand = new Random();

        [OperationContract]
        public VariousEntities Save2(VariousEntities variousEntities, string stringValue, VariousEntities various2, int intValue)
        {
            return Save(variousEntities);
        }

        [OperationContract]
        public VariousEntities Save(VariousEntities variousEntities) {
            // Each item is tested as CustomerEntity, then VendorEntity, then BusinessEntity, and
            // only the first match is applied. An item that matches none is left unchanged. Items
            // are changed in place, so the returned object is the argument itself.
            foreach (object entity in variousEntities.Entities) {
                CustomerEntity customer = entity as CustomerEntity;
                if (customer != null) {
                    customer.ApprovalDate = DateTime.Now;
                    customer.Id = GetNextId();
                } else {
                    VendorEntity vendor = entity as VendorEntity;
                    if (vendor != null) {
                        vendor.CreditRating = "A";
                        vendor.Id = GetNextId();
                    } else {
                        BusinessEntity business = entity as BusinessEntity;
                        if (business != null) {
                            business.Id = GetNextId();
                        }
                    }
                }
            }
            return variousEntities;
        }

        [OperationContract]
        public BusinessEntity SaveBusiness(BusinessEntity business) {
            // A null argument skips the stamping and comes back as null; SaveCustomer and
            // SaveVendor behave the same way.
            if (business != null) {
                business.Id = GetNextId();
            }
            return business;
        }

        [OperationContract]
        public CustomerEntity SaveCustomer(CustomerEntity customer) {
            if (customer != null) {
                customer.ApprovalDate = DateTime.Now;
                customer.Id = GetNextId();
            }
            return customer;
        }

        [OperationContract]
        public VendorEntity SaveVendor(VendorEntity vendor) {
            if (vendor != null) {
                vendor.CreditRating = "A";
                vendor.Id = GetNextId();
            }
            return vendor;
        }

        /// <summary>
        /// rand.Next() gives a value from 0 to int.MaxValue - 1. The lock makes concurrent requests
        /// take turns on the shared generator.
        /// </summary>
        private int GetNextId() {
            lock (rand) {
                return rand.Next();
            }
        }
    }
}
