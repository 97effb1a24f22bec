/*
 * Typed GUID-keyed map of WorkStationNode computers over NodeDictionary; each member is a one-line
 * forward to the inherited Dictionary, with a cast on reads.
 */
using System;

using Lannoria;
using Lannoria.Network.Collection.Base;

namespace Lannoria.Network.Collection
{
	/// <summary>
	/// Summary description for WorkStationNodeMap.
	/// </summary>
	[Serializable]
	public class WorkStationNodeMap : NodeDictionary
	{
		#region Constructors 
		public WorkStationNodeMap() : base(){}
		public WorkStationNodeMap(Node.CompoundConnectedNode parent) : base(parent){}
		#endregion

		public void Add(Node.Device.Computer.WorkStationNode node)
		{
			// Uses node.GUID as key, so a null node throws and each node can be found only by its
			// GUID.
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

		public Lannoria.Network.Node.Device.Computer.WorkStationNode this[Guid key] 
		{
			get 
			{
				return (Node.Device.Computer.WorkStationNode)this.Dictionary[key];
			}
			set
			{
				// No check that key equals value.GUID.
				this.Dictionary[key] = value;
			}
		}

		public bool Contains(Guid key)
		{
			return this.Dictionary.Contains(key);
		}
		public override System.Type KeyType { get { return typeof(System.Guid); } }
		public override System.Type ValueType { get { return typeof(Node.Device.Computer.WorkStationNode); } }
	}
}
