/*
 * Adds nothing to NodeQuery; it only forwards the network to the base constructor.
 */
using System;
using Lannoria.Network.Query.NodeQuery;

namespace Lannoria.Network.Query.DeviceQuery
{
    [Serializable]
	public class DeviceQuery : NodeQuery.NodeQuery
	{
		public DeviceQuery(Lannoria.Network.Network network)
			: base(network)
		{
		}
	}
}
