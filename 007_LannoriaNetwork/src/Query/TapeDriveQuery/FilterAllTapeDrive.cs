/*
 * Filter that adds every TapeDriveNode it sees to its map and returns true for those nodes only.
 * The map is internal and is read by TapeQuery.FindAll.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Query.TapeDriveQuery
{
	[Serializable]
	public class FilterAllTapeDrive : BaseFilter
	{
		#region Members

		private TapeDriveNodeMap tapedrives = new TapeDriveNodeMap();

		#endregion

		#region Properties

		internal TapeDriveNodeMap Result
		{
			get
			{
				return tapedrives;
			}
		}

		#endregion

		public override bool DoMatch( Node.Node node )
		{
			if ( node is TapeDriveNode )
			{
				Result.Add( node as TapeDriveNode );
				return true;
			}
			return false;
		}
	}
}
