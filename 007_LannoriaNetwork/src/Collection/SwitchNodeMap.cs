/*
 * Holds networking SwitchNode objects in the inherited NodeDictionary, keyed by GUID, with typed
 * wrappers that forward to its Dictionary; the local Network alias lets the indexer name the fully
 * qualified node type.
 */
using System;

using Lannoria;
using Lannoria.Network.Collection.Base;

namespace Lannoria.Network.Collection
{
	using Network = Lannoria.Network;
	/// <summary>
	/// Summary description for SwitchNodeMap.
	/// </summary>
	[Serializable]
	public class SwitchNodeMap : NodeDictionary
	{
		#region Constructors 
		public SwitchNodeMap() : base(){}
		public SwitchNodeMap(Node.CompoundConnectedNode parent) : base(parent){}
		#endregion

		public void Add(Node.Device.Networking.SwitchNode node)
		{
			// The entry key is node.GUID, so Remove, Contains and the indexer must be given that
			// GUID to reach it.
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

		public Network.Node.Device.Networking.SwitchNode this[Guid key] 
		{
			get 
			{
				return (Node.Device.Networking.SwitchNode)this.Dictionary[key];
			}
			set
			{
				this.Dictionary[key] = value;
			}
		}

		public bool Contains(Guid key)
		{
			return this.Dictionary.Contains(key);
		}
		public override System.Type KeyType { get { return typeof(System.Guid); } }
		public override System.Type ValueType { get { return typeof(Node.Device.Networking.SwitchNode); } }

	}
}
