/*
 * End point of an Edge, adding nothing to the base EndPoint.
 */
using Lannoria.Network.Connection;
using Lannoria.Network.Edge;

namespace Lannoria.Network.Edge
{
	[System.Serializable]
	public class EdgeEndPoint : EndPoint
	{
		public EdgeEndPoint( Connector.Connector c )
			:base( c )
		{
		}
	}
}
