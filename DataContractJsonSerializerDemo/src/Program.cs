/*
 * Round-trips one customer record through JSON. A fixed JSON string is turned into bytes and
 * deserialized into a Customer by DataContractJsonSerializer. That same object is then serialized
 * back and printed to the console, so WriteJson prints whatever ReadJson produced.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;

namespace DataContractJsonSerializerDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            Customer customer = ReadJson();
            WriteJson(customer);
        }

        public static Customer ReadJson()
        {
            string jsonString = "{\"FirstName\":\"Jane\","
                + "\"LastName\":\"Sample\","
                + "\"Address\":\"100 Example Way\","
                + "\"City\":\"Exampleton\","
                + "\"State\":\"XX\","
                + "\"Zip\":\"00000\"}";
            // ReadObject consumes a stream rather than a string, so the JSON text is first encoded
            // to bytes and wrapped in a MemoryStream.
            byte[] bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(jsonString);
            MemoryStream stream = new MemoryStream(bytes);
            DataContractJsonSerializer serializer =
                new DataContractJsonSerializer(typeof(Customer));
            return (Customer)serializer.ReadObject(stream);
        }

        public static void WriteJson(Customer customer)
        {
            MemoryStream stream = new MemoryStream();
            DataContractJsonSerializer serializer =
                new DataContractJsonSerializer(typeof(Customer));
            serializer.WriteObject(stream, customer);
            // ToArray copies the whole buffer whatever the stream position, so no rewind is needed
            // after writing.
            byte[] json = stream.ToArray();
            Console.WriteLine(Encoding.GetEncoding("iso-8859-1").GetString(json));
        }
    }

    /// <summary>
    /// Each DataMember property maps to the JSON key of the same name.
    /// </summary>
    [DataContract]
    public class Customer
    {
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string Zip { get; set; }
    }
}
