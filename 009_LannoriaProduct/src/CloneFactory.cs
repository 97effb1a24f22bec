/*
 * Deep-copies a Device by binary-serializing it into a memory stream and deserializing those
 * bytes, so the copy shares no object graph with the source.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using Lannoria.Product.Definition;


namespace Lannoria.Product
{
    public class CloneFactory
    {
        public CloneFactory()
        {}

        public Device Create(Device device)
        {
            return (Device) _Create_(device);
        }

        private object _Create_(object obj)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            formatter.Serialize(ms, obj);
            // Rewind so deserialization starts reading at the first written byte.
            ms.Seek(0, SeekOrigin.Begin);
            return formatter.Deserialize(ms);
        }
    }
}
