/*
 * Maps GUIDs to SystemBusNode parts through the inherited NodeDictionary; Add keys each node by
 * its own GUID, while lookups cast the stored object back to SystemBusNode.
 */
using System;

using Lannoria;
using Lannoria.Network.Collection.Base;


namespace Lannoria.Network.Collection
{
	/// <summary>
	/// Summary description for SystemBusNodeMap.
	/// </summary>
	[Serializable]
	public class SystemBusNodeMap : NodeDictionary
	{
		#region Constructors 
		public SystemBusNodeMap() : base(){}
		public SystemBusNodeMap(Node.CompoundConnectedNode parent) : base(parent){}
		#endregion

		public void Add(Node.Device.Computer.Part.SystemBusNode node)
		{
			this.Dictionary.Add(node.GUID, node);
		}

		public void Remove(Guid key)
		{
			this.Dictionary.Remove(key);
		}

		public void Clear()
		{
			this.Dictionary.Clear();
		}

		public Node.Device.Computer.Part.SystemBusNode this[Guid key] 
		{
			get 
			{
				return (Node.Device.Computer.Part.SystemBusNode)this.Dictionary[key];
			}
			set
			{
				// The setter can file a node under a key other than its GUID, which Add never
				// does.
				this.Dictionary[key] = value;
			}
		}

		public bool Contains(Guid key)
		{
			return this.Dictionary.Contains(key);
		}
		/// <summary>
		/// KeyType and ValueType describe the pair Add stores: a Guid key and a SystemBusNode
		/// value.
		/// </summary>
		public override System.Type KeyType { get { return typeof(System.Guid); } }
		public override System.Type ValueType { get { return typeof(Node.Device.Computer.Part.SystemBusNode); } }

	}
}
