/*
 * Node query whose FindAll runs a new FilterISV over the network and returns that filter's
 * ISVNodeMap.
 */
using System;
using Lannoria.Network.Collection;
using Lannoria.Network.Query.NodeQuery;

namespace Lannoria.Network.Query.ISVQuery
{
	[Serializable]
	public class ISVQuery : NodeQuery.NodeQuery
	{
		public ISVQuery( Network network ) : base( network )
		{
		}

		public ISVNodeMap FindAll()
		{
		  FilterISV filter = new FilterISV();
		  Execute( filter );
		  return filter.Result;
		}
	}
}
