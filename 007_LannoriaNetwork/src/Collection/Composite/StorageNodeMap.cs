/*
 * Groups the seven storage-device maps into one composite dictionary whose values are typed as
 * StorageNode.
 */
using System;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Collection;

namespace Lannoria.Network.Collection.Composite
{
	[Serializable]
	public class StorageNodeMap : NodeCompositeDictionary
	{
		public StorageNodeMap( AutoLoaderNodeMap autoLoaderNodeMap, AutomationNodeMap automationNodeMap, 
			HardDiskNodeMap hardDiskNodeMap, OpticalNodeMap opticalNodeMap, 
			RAIDNodeMap raidNodeMap, SubSystemNodeMap subSystemNodeMap, 
			TapeDriveNodeMap tapeDriveNodeMap 
			) : base()
		{
			Add( autoLoaderNodeMap );
			Add( automationNodeMap );
			Add( hardDiskNodeMap );
			Add( opticalNodeMap );
			Add( raidNodeMap );
			Add( subSystemNodeMap );
			Add( tapeDriveNodeMap );
		}

		/// <summary>
		/// Separate overloads for SimpleStorageNode and CompoundStorageNode both end in the same
		/// base Add call, so the kind of storage node makes no difference to how it is stored.
		/// </summary>
		public void Add( SimpleStorageNode storageNode )
		{
			base.Add( storageNode );
		}

		public void Add( CompoundStorageNode storageNode )
		{
			base.Add( storageNode );
		}

		public void Remove( SimpleStorageNode storageNode )
		{
			base.Remove( storageNode );
		}

		public void Remove( CompoundStorageNode storageNode )
		{
			base.Remove( storageNode );
		}

		public override Type KeyType   { get { return typeof( Guid ); } }
		public override Type ValueType { get { return typeof( StorageNode ); } }
	}
}
