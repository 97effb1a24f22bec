/*
 * Device query with no members beyond its constructor, serving as the base for tape queries.
 */
using System;

namespace Lannoria.Network.Query.StorageQuery
{
	[Serializable]
	public class StorageQuery : DeviceQuery.DeviceQuery
	{
		public StorageQuery( Network network )
          : base( network )
		{
		}
	}
}
