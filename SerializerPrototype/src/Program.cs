/*
 * Writes a collection of entities to a JSON file and reads it back using
 * DataContractJsonSerializer. Serialize and Deserialize build the same serializer for
 * VariousEntities with the same three entity types registered as known types, so a file written by
 * one can be read by the other. Main only reads, so the file must already exist with matching
 * contracts.
 */
namespace SerializerPrototype
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using ServiceData.Complex;

    /// <summary>
    /// Sample executable for creating and consuming serialized objects.
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                // FileMode.Open means a missing file throws an IOException that is not caught
                // here; only SerializationException from malformed or mismatched content is
                // handled.
                Deserialize("KnownTypeAttributeExample.txt");
            }
            catch (SerializationException serializationEx)
            {
                Console.WriteLine("{0}: {1}", serializationEx.Message, serializationEx.StackTrace);
            }
            finally
            {
                // The finally block runs after success or a caught failure, keeping the console
                // open until Enter is pressed.
                Console.WriteLine("Press Enter to exit...");
                Console.ReadLine();
            }
        }

        /// <summary>
        /// Serializes to file.
        /// </summary>
        /// <param name="path">Path to file.</param>
        public static void Serialize(String path)
        {
            var entities = new VariousEntities();
            var bizEntity = new BusinessEntity();
            bizEntity.Id = 1;
            bizEntity.Address = "1212";
            bizEntity.City = "city";
            bizEntity.State = "st";
            bizEntity.Zip = "zip";

            entities.Entities.Add(bizEntity);

            Type t = typeof(VariousEntities);
            var knownTypes = new Collection<Type>();
            // Registering the concrete entity types lets their instances appear where
            // VariousEntities declares a more general member type; this list must match the one in
            // Deserialize.
            knownTypes.Add(typeof(BusinessEntity));
            knownTypes.Add(typeof(CustomerEntity));
            knownTypes.Add(typeof(VendorEntity));

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(t, knownTypes);
            // FileMode.Create overwrites any existing file at path.
            FileStream writer = new FileStream(path, FileMode.Create);
            using (writer)
            {
                serializer.WriteObject(writer, entities);
            }
        }

        /// <summary>
        /// Deserializes from file.
        /// </summary>
        /// <param name="path">Path to file containing serialized object.</param>
        public static void Deserialize(String path)
        {
            Type t = typeof(VariousEntities);
            var knownTypes = new Collection<Type>();
            knownTypes.Add(typeof(BusinessEntity));
            knownTypes.Add(typeof(CustomerEntity));
            knownTypes.Add(typeof(VendorEntity));

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(t, knownTypes);
            FileStream reader = new FileStream(path, FileMode.Open);
            using (reader)
            {
                // ReadObject rebuilds each element as the known type recorded in the JSON, which
                // is what lets the BusinessEntity check below succeed.
                var entities = (VariousEntities)serializer.ReadObject(reader);
                Console.WriteLine("Count {0}", entities.Entities.Count);
                foreach (var e in entities.Entities)
                {
                    if (e is BusinessEntity)
                    {
                        Console.WriteLine("Conversion Worked");
                    }
                }
            }
        }
    }
}
