/*
 * Filter that adds every OSNode it is given to an OSNodeMap, returning true for those and false
 * for any other node.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Query.OSQuery
{
	[Serializable]
	public class FilterAllOS : BaseFilter
	{
		private OSNodeMap nodes = new OSNodeMap();

		public override bool DoMatch( Node.Node node )
		{
			if ( node is OSNode )
			{
				Result.Add( node as OSNode );
				return true;
			}
			return false;
		}

		public OSNodeMap Result
		{
			get
			{
				return nodes;
			}
		}
	}
}
