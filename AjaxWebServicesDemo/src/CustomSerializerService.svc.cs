/*
 * Exposes a WCF operation that takes an entity as a raw JSON string and deserializes it in code
 * instead of through the service binding.
 */
using System;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Text;
using System.IO;

namespace AjaxWebServicesDemo
{
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CustomSerializerService
    {


        [OperationContract]
        public BusinessEntity Save(string entity)
        {
            // The string is encoded to UTF-8 bytes because DataContractJsonSerializer reads from a
            // stream.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(entity);
            MemoryStream stream = new MemoryStream(buffer);
            // Built for BusinessEntity with no known types, so the JSON is read into the base type
            // before it gets a new GUID Id.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(BusinessEntity));
            BusinessEntity businessEntity = (BusinessEntity)serializer.ReadObject(stream);
            businessEntity.Id = Guid.NewGuid().ToString();
            return businessEntity;
        }

    }
}
