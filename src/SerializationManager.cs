/*
 * Converts objects to and from byte arrays with DataContractSerializer. Serialize uses the
 * object's runtime type, so obj must not be null. Deserialize needs that same type to read the
 * bytes back, and its result must be cast by the caller.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace PelvoZa.libSvUtilities
{
    public static class SerializationManager
    {
        public static byte[] Serialize(object obj)
        {
            DataContractSerializer dcs = new DataContractSerializer(obj.GetType());
            using (MemoryStream memoryStream = new MemoryStream())
            {
                dcs.WriteObject(memoryStream, obj);
                return memoryStream.ToArray();
            }
        }

        public static object Deserialize(Type type, byte[] objectData)
        {
            DataContractSerializer dcs = new DataContractSerializer(type);

            using (MemoryStream memoryStream = new MemoryStream(objectData))
            {
                return dcs.ReadObject(memoryStream);
            }
        }

    }
}
