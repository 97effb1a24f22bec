/*
 * Storage query that finds tape drives, either all of them or only those passing a caller's
 * FilterTapeDrive.
 */
using System;
using Lannoria.Network.Collection;
using Lannoria.Network.Query.TapeDriveQuery;

namespace Lannoria.Network.Query.StorageQuery.TapeDriveQuery
{
	[Serializable]
	public class TapeQuery : StorageQuery
	{
		public TapeQuery( Network network )
          : base( network )
		{
		}

		public TapeDriveNodeMap FindAll()
		{
		  FilterAllTapeDrive filter = new FilterAllTapeDrive();
		  Execute( filter );
		  return filter.Result;
		}

		/// <summary>
		/// The caller's filter keeps its map between runs, so reusing one filter adds new matches
		/// to the earlier ones.
		/// </summary>
		public TapeDriveNodeMap Find( Lannoria.Network.Query.TapeDriveQuery.FilterTapeDrive filter )
		{
		  Execute( filter );
		  return filter.Result;
		}
	}
}
