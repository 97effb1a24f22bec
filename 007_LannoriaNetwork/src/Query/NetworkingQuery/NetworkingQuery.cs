/*
 * Device query adding no members beyond its constructor.
 */
using System;

namespace Lannoria.Network.Query.NetworkingQuery
{
	[Serializable]
	public class NetworkingQuery : DeviceQuery.DeviceQuery
	{
		public NetworkingQuery( Network network )
          : base( network )
		{
		}
	}
}
