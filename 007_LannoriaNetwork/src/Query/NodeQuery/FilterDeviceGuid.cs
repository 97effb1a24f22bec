/*
 * Filter that gathers device nodes whose GUID equals a target value into a NodeArray.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Query.NodeQuery
{
	[Serializable]
	public class FilterDeviceGuid : BaseFilter
	{
		private Guid guid;
		private NodeArray nodes = new NodeArray();

		public FilterDeviceGuid( Guid guid )
		{
			Guid = guid;
		}

		public override bool DoMatch( Node.Node node )
		{
			if ( node is IDeviceNode )
			{
				// An empty target never matches, even a device whose own GUID is empty.
				if ( Guid == Guid.Empty )
				{
					return false;
				}
				IDeviceNode device = (IDeviceNode)node;
				if ( device.GUID == Guid )
				{
					// Results accumulate across calls, so two devices sharing the GUID both end up
					// in Result.
					Result.Add( node );
					return true;
				}
			}
			return false;
		}

		public NodeArray Result
		{
			get
			{
				return nodes;
			}
		}

		public Guid Guid
		{
			get
			{
				return guid;
			}
			set
			{
				guid = value;
			}
		}
	}
}
