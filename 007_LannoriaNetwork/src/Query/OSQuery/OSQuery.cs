/*
 * Device query whose FindAll runs a new FilterAllOS over the network and returns the OS nodes it
 * gathered.
 */
using System;
using Lannoria.Network.Query.DeviceQuery;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Query.OSQuery
{
	[Serializable]
	public class OSQuery : DeviceQuery.DeviceQuery
	{
		public OSQuery( Network network )
          : base( network )
		{
		}

		public OSNodeMap FindAll()
		{
			FilterAllOS filter = new FilterAllOS();
			Execute( filter );
			return filter.Result;
		}

	}
}
