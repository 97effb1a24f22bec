using System;
using System.Collections;
using System.Runtime.Serialization;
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

		private ISurrogateSelector selector = null;

		public object Clone(object obj)
		{
			BinaryFormatter b = new BinaryFormatter();
			b.SurrogateSelector = selector;
			MemoryStream m = new MemoryStream();
			// Every object in the graph must be marked serializable, or this throws
			// SerializationException.
			b.Serialize(m , obj);
			// The stream is rewound so that deserialising starts at the first byte written.
			m.Seek(0, System.IO.SeekOrigin.Begin);
			return  b.Deserialize(m);
		}

		/// <summary>
		/// Copy on the list pages: a new node of the same parent with the same values. The parent
		/// link is cut while cloning, so the rest of the network is not copied, every GUID in the
		/// copy is replaced by a new one (the same new one wherever it appears), and the copy's
		/// connections are dropped.
		/// </summary>
		public Lannoria.Network.Node.Node Copy(Lannoria.Network.Node.Node node)
		{
			Lannoria.Network.Node.CompoundConnectedNode parent = node.Parent;
			SurrogateSelector guids = new SurrogateSelector();
			guids.AddSurrogate(typeof(Guid), new StreamingContext(StreamingContextStates.All), new NewGuids());
			selector = guids;
			node.Parent = null;
			Lannoria.Network.Node.Node copy;
			try
			{
				copy = (Lannoria.Network.Node.Node) Clone(node);
			}
			finally
			{
				node.Parent = parent;
				selector = null;
			}
			copy.Parent = parent;
			copy.Name = "Copy of " + node.Name;
			if (copy is Lannoria.Network.Node.ConnectedNode)
			{
				((Lannoria.Network.Node.ConnectedNode) copy).DisConnect();
			}
			return copy;
		}

		/// <summary>
		/// Reads each GUID back as a new one, the same new one for every occurrence of the old.
		/// </summary>
		private class NewGuids : ISerializationSurrogate
		{
			private Hashtable map = new Hashtable();

			public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
			{
				info.AddValue("guid", obj.ToString());
			}

			public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
			{
				Guid old = new Guid(info.GetString("guid"));
				if (!map.Contains(old))
				{
					map[old] = Guid.NewGuid();
				}
				return map[old];
			}
		}

	}
}
