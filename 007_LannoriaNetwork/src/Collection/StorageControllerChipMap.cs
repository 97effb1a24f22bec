/*
 * Keeps StorageControllerChip nodes in the inherited NodeDictionary, keyed by each node's GUID,
 * with typed add, remove, clear, lookup and membership calls that forward to its Dictionary.
 */
using System;

using Lannoria;
using Lannoria.Network.Collection.Base;



namespace Lannoria.Network.Collection
{
	using Network = Lannoria.Network;
	/// <summary>
	/// Summary description for StorageControllerChipMap.
	/// </summary>
	[System.Serializable]
	public class StorageControllerChipMap : NodeDictionary
	{
		#region Constructors

		public StorageControllerChipMap() : base() {}
		/// <summary>
		/// Hands the owning compound node to NodeDictionary; this class keeps no reference of its
		/// own to it.
		/// </summary>
		public StorageControllerChipMap(Node.CompoundConnectedNode parent) : base(parent) {}
		#endregion

            public void Add(Network.Node.Device.Chip.StorageControllerChip node)
            {
                // The key comes from node.GUID, so a null node throws before anything is stored,
                // and the entry is reached later only through that GUID.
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
            public Network.Node.Device.Chip.StorageControllerChip this[Guid key]
            {
                get
                {
                    return (Network.Node.Device.Chip.StorageControllerChip)this.Dictionary[key];
                }
                set
                {
                    // Unlike Add, the setter stores under whatever key is passed, without
                    // comparing it to value.GUID.
                    this.Dictionary[key] = value;
                }
            }
            public bool Contains(Guid key)
            {
                return this.Dictionary.Contains(key);
            }
            public override System.Type KeyType { get { return typeof(System.Guid); } }
            public override System.Type ValueType { get { return typeof(Network.Node.Device.Chip.StorageControllerChip); } }
        }
}
