/*
 * Typed map of storage SubSystemNode objects on top of NodeDictionary, keyed by GUID; every member
 * forwards to the inherited Dictionary, and the getter casts what it returns back to
 * SubSystemNode.
 */
using System;

using Lannoria;
using Lannoria.Network.Collection.Base;

namespace Lannoria.Network.Collection
{
	/// <summary>
	/// Summary description for SubSystemNodeMap.
	/// </summary>
	[Serializable]
	public class SubSystemNodeMap : NodeDictionary
	{
		#region Constructors 
		public SubSystemNodeMap() : base(){}
		public SubSystemNodeMap(Node.CompoundConnectedNode parent) : base(parent){}
		#endregion

		public void Add(Node.Device.Storage.SubSystemNode node)
		{
			// Keyed by node.GUID, so a null node throws before anything is stored.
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

		public Lannoria.Network.Node.Device.Storage.SubSystemNode this[Guid key] 
		{
			get 
			{
				return (Node.Device.Storage.SubSystemNode)this.Dictionary[key];
			}
			set
			{
				// Stores under the given key as is; nothing checks that it equals value.GUID.
				this.Dictionary[key] = value;
			}
		}

		public bool Contains(Guid key)
		{
			return this.Dictionary.Contains(key);
		}
		public override System.Type KeyType { get { return typeof(System.Guid); } }
		public override System.Type ValueType { get { return typeof(Node.Device.Storage.SubSystemNode); } }

	}
}
