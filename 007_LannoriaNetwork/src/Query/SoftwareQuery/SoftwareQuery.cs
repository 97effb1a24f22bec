/*
 * Device query adding no members of its own beyond the constructor.
 */
using System;

namespace Lannoria.Network.Query.SoftwareQuery
{
	[Serializable]
	public class SoftwareQuery : DeviceQuery.DeviceQuery
	{
		public SoftwareQuery( Network network )
			: base( network )
		{
		}

	}
}
