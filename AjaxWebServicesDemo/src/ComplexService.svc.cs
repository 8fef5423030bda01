/*
 * Defines a small hierarchy of data-contract entities and a WCF service whose Save operation
 * accepts any of them through the base type. Save checks the runtime type, fills in one field
 * specific to customers or vendors, then stamps a fresh identifier and returns the same object.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;

namespace AjaxWebServicesDemo
{
    /// <summary>
    /// Base contract for both entity kinds; its address fields are serialized along with each
    /// derived type's own members.
    /// </summary>
    [DataContract]
    public class BusinessEntity
    {
        private string _id;
        private string _address;
        private string _city;
        private string _state;
        private string _zip;

        [DataMember]
        public string Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public string Address { get { return _address; } set { _address = value; } }

        [DataMember]
        public string City { get { return _city; } set { _city = value; } }

        [DataMember]
        public string State { get { return _state; } set { _state = value; } }

        [DataMember]
        public string Zip { get { return _zip; } set { _zip = value; } }
    }

    [DataContract]
    public class VendorEntity : BusinessEntity
    {
        private string _vendorName;
        private string _creditRating;

        [DataMember]
        public string VendorName { get { return _vendorName; } set { _vendorName = value; } }

        [DataMember]
        public string CreditRating { get { return _creditRating; } set { _creditRating = value; } }

    }

    [DataContract]
    public class CustomerEntity : BusinessEntity
    {
        private string _firstName;
        private string _lastName;
        private DateTime _approvalDate;

        [DataMember]
        public string FirstName { get { return _firstName; } set { _firstName = value; } }

        [DataMember]
        public string LastName { get { return _lastName; } set { _lastName = value; } }

        [DataMember]
        public DateTime ApprovalDate { get { return _approvalDate; } set { _approvalDate = value; } }
    }

    /// <summary>
    /// The two ServiceKnownType entries let the serializer accept and return customer and vendor
    /// objects where the contract names only BusinessEntity.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(CustomerEntity))]
    [ServiceKnownType(typeof(VendorEntity))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ComplexService
    {


        [OperationContract]
        public BusinessEntity Save(BusinessEntity entity)
        {
            // The two type checks are independent; an entity of neither derived type skips both
            // branches and only gets an Id.
            CustomerEntity c = entity as CustomerEntity;
            if (c != null)
            {
                c.ApprovalDate = System.DateTime.Now;
            }
            VendorEntity v = entity as VendorEntity;
            if (v != null)
            {
                v.CreditRating = "A";
            }
            // Any Id the caller sent is replaced with a new GUID string, so the client reads the
            // identity from the returned object.
            entity.Id = Guid.NewGuid().ToString();
            return entity;
        }


    }
}
