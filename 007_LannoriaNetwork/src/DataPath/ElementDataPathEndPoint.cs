/*
 * End point of a data-path element whose Affinity property reads and writes a field of this class,
 * which starts as a zero affinity.
 */
using Lannoria.Common.Quantity;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;
using Lannoria.Network.Exception;

namespace Lannoria.Network.DataPath
{
	[System.Serializable]
	public class ElementDataPathEndPoint : ElementEndPoint
	{
		public ElementDataPathEndPoint( Connector.Connector c, Affinity a )
			:base( c, a )
		{
		}

		public ElementDataPathEndPoint( Connector.Connector c )
			: base( c )
		{
		}

		private Affinity affinity = new Affinity( 0.0 );
		public override Affinity Affinity
		{
			get{ return this.affinity; }
			set{ this.affinity = value; }
		}
	}
}
