using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml.Serialization;


using Lannoria.Project;
using Lannoria.Network;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Computer;

using Lannoria.Network.Node.OS;
using Lannoria.Network.Edge;

namespace Lannoria.UILogic
{
	/// <summary>
	/// Makes a deep copy by serialising the object into memory and reading it back.
	/// </summary>
	public class CloneObject
	{
		public CloneObject()
		{
		}

		public object Clone(object obj)
		{
			BinaryFormatter b = new BinaryFormatter();
			MemoryStream m = new MemoryStream();
			// Every object in the graph must be marked serializable, or this throws
			// SerializationException.
			b.Serialize(m , obj);
			// The stream is rewound so that deserialising starts at the first byte written.
			m.Seek(0, System.IO.SeekOrigin.Begin);
			return  b.Deserialize(m);
		}

	}
}
