/*
 * Collects TapeDriveNode objects in NodeDictionary keyed by GUID, with helpers to merge another
 * map, pick a first drive and copy the drives to an array, each walking the map with foreach and
 * casting items to TapeDriveNode.
 */
using System;

using Lannoria;
using Lannoria.Network.Collection.Base;

namespace Lannoria.Network.Collection
{
	/// <summary>
	/// Summary description for TapeDriveNodeMap.
	/// </summary>
	[Serializable]
	public class TapeDriveNodeMap :  NodeDictionary
	{

		#region Constructors 
		public TapeDriveNodeMap() : base(){}
		public TapeDriveNodeMap(Node.CompoundConnectedNode parent) : base(parent){}
		#endregion

		public void Add(Node.Device.Storage.TapeDriveNode node)
		{
			this.Dictionary.Add(node.GUID, node);
		}

		public void Add(TapeDriveNodeMap tapedrives) 
		{
			// Each drive passes through the single-node Add and keeps its GUID as key; if one Add
			// throws, drives copied before it stay in this map.
			foreach (Node.Device.Storage.TapeDriveNode tapedrive in tapedrives)
			{
				this.Add(tapedrive);
			}
		}

		public void Remove(Guid key)
		{
			this.Dictionary.Remove(key);
		}

		public void Clear()
		{
			this.Dictionary.Clear();
		}

		public Node.Device.Storage.TapeDriveNode this[Guid key] 
		{
			get 
			{
				return (Node.Device.Storage.TapeDriveNode)this.Dictionary[key];
			}
			set
			{
				this.Dictionary[key] = value;
			}
		}

		public Node.Device.Storage.TapeDriveNode SelectFirst() 
		{
			// Returns whichever drive the enumerator yields first, or null when the map is empty.
			foreach (Node.Device.Storage.TapeDriveNode tapedrive in this)
				return tapedrive;

			return null;
		}

		public bool Contains(Guid key)
		{
			return this.Dictionary.Contains(key);
		}

		public Lannoria.Network.Node.Device.Storage.TapeDriveNode[] ToArray() 
		{
			// Sized from Count before the loop, so with three drives the array has length 3 and i
			// runs 0, 1, 2.
			Lannoria.Network.Node.Device.Storage.TapeDriveNode[] nodeArray = new Lannoria.Network.Node.Device.Storage.TapeDriveNode[this.Count];

			// copy collection to array
			int i=0;
			foreach (Lannoria.Network.Node.Device.Storage.TapeDriveNode node in this )
			{
				nodeArray[i++] = node;
			}

			return nodeArray;
		}
		public override System.Type KeyType { get { return typeof(System.Guid); } }
		public override System.Type ValueType { get { return typeof(Node.Device.Storage.TapeDriveNode); } }
	}
}
