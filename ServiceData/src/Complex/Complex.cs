/*
 * Defines data contracts for a serializer such as DataContractSerializer. VariousEntities is a
 * container whose Entities list can hold objects of any type. BusinessEntity is a base class
 * carrying an id and address, which CustomerEntity and VendorEntity extend with their own members.
 * Each class carries its own [DataContract] because that attribute is not inherited. Each property
 * is a [DataMember] backed by a private field with no validation.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace ServiceData.Complex
{
    [DataContract]
    public class VariousEntities
    {
        private ArrayList entitiesField;

        /// <summary>
        /// Starts with an empty list so a newly built instance can be added to at once;
        /// DataContractSerializer does not run this constructor when deserializing, so Entities can
        /// still be null after a read.
        /// </summary>
        public VariousEntities()
        {
            this.Entities = new ArrayList();
        }

        [DataMember]
        public ArrayList Entities
        {
            get { return entitiesField; }
            set { entitiesField = value; }
        }
    }

    [DataContract]
    public class BusinessEntity
    {
        /// <summary>
        /// Defaults to 0 when never assigned; the string fields below stay null until set.
        /// </summary>
        private Int32 idField;
        private String addressField;
        private String cityField;
        private String stateField;
        private String zipField;

        [DataMember]
        public Int32 Id
        {
            get { return idField; }
            set { idField = value; }
        }

        [DataMember]
        public String Address
        {
            get { return addressField; }
            set { addressField = value; }
        }

        [DataMember]
        public String City
        {
            get { return cityField; }
            set { cityField = value; }
        }

        [DataMember]
        public String State
        {
            get { return stateField; }
            set { stateField = value; }
        }

        [DataMember]
        public String Zip
        {
            get { return zipField; }
            set { zipField = value; }
        }
    }

    [DataContract]
    public class CustomerEntity : BusinessEntity
    {
        private String firstNameField;
        private String lastNameField;
        /// <summary>
        /// A value type, so when never set it reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime approvalDateField;

        [DataMember]
        public String FirstName
        {
            get { return firstNameField; }
            set { firstNameField = value; }
        }

        [DataMember]
        public String LastName
        {
            get { return lastNameField; }
            set { lastNameField = value; }
        }

        [DataMember]
        public DateTime ApprovalDate
        {
            get { return approvalDateField; }
            set { approvalDateField = value; }
        }
    }

    [DataContract]
    public class VendorEntity : BusinessEntity
    {
        private String vendorNameField;
        private String creditRatingField;

        [DataMember]
        public String VendorName
        {
            get { return vendorNameField; }
            set { vendorNameField = value; }
        }

        [DataMember]
        public String CreditRating
        {
            get { return creditRatingField; }
            set { creditRatingField = value; }
        }
    }
}
