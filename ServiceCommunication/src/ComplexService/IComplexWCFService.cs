/*
 * Declares the complex service contract and pairs each operation with the wrapper class whose
 * properties mirror its parameters.
 */
using System.ServiceModel;
using CommunicationSupport;
using System.ServiceModel.Activation;
using ServiceData.Complex;

namespace ServiceCommunication.ComplexService
{
    /// <summary>
    /// Known types let the serializer accept and emit the three entity classes where a more general
    /// type is declared, such as the items Save iterates in VariousEntities.Entities.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(BusinessEntity))]
    [ServiceKnownType(typeof(CustomerEntity))]
    [ServiceKnownType(typeof(VendorEntity))]
    public interface IComplexWCFService
    {
        #region Complex Business Entities
        /// <summary>
        /// Save2 takes four arguments, so its wrapper VariousEntriesSave2 has four matching
        /// members; keep the two in step when changing either.
        /// </summary>
        [OperationContract]
        [JsonMessageClass(typeof(VariousEntriesSave2))]
        ServiceData.Complex.VariousEntities Save2(ServiceData.Complex.VariousEntities variousEntities, string stringValue, ServiceData.Complex.VariousEntities various2, int intValue);

        [OperationContract]
        [JsonMessageClass(typeof(VariousEntriesSave))]
        ServiceData.Complex.VariousEntities Save(ServiceData.Complex.VariousEntities variousEntities);

        [OperationContract]
        [JsonMessageClass(typeof(BusinessEntitySaveBusiness))]
        ServiceData.Complex.BusinessEntity SaveBusiness(ServiceData.Complex.BusinessEntity business);

        [OperationContract]
        [JsonMessageClass(typeof(CustomerEntitySaveCustomer))]
        ServiceData.Complex.CustomerEntity SaveCustomer(ServiceData.Complex.CustomerEntity customer);

        [OperationContract]
        [JsonMessageClass(typeof(VendorEntitySaveVendor))]
        ServiceData.Complex.VendorEntity SaveVendor(ServiceData.Complex.VendorEntity vendor);
        #endregion
    }
}
