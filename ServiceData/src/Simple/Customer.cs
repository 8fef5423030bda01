/*
 * Defines a flat Customer data contract whose seven members are public properties over private
 * fields, serialized under their property names. It holds the same address fields as
 * BusinessEntity but does not inherit from it, so the two are separate contracts.
 */
using System;
using System.Runtime.Serialization;

namespace ServiceData.Simple
{
    [DataContract]
    public class Customer
    {
        /// <summary>
        /// An Int32 key that reads 0 until set, while every string field below stays null until
        /// assigned.
        /// </summary>
        private Int32 customerIdField;
        private String firstNameField;
        private String lastNameField;
        private String addressField;
        private String cityField;
        private String stateField;
        private String zipField;

        [DataMember]
        public Int32 CustomerId
        {
            get { return customerIdField; }
            set { customerIdField = value; }
        }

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
}
