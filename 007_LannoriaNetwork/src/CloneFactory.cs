using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Workload;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Network
{
	/// <summary>
	/// Produces deep copies of nodes and whole networks; every object in the graph must be marked
	/// Serializable or the copy throws.
	/// </summary>
	public class CloneFactory
	{
        internal Node.Node Create( Node.Node node )
        {
            return (Node.Node) this._Create_( node );

        }
        
		internal Network Create( Network network )
		{
			return (Network) this._Create_( network );
		}

		// Serialize to MemoryStream and back out will return a clone of 
		// object graph, now simply cast object back to required type.
		private object _Create_( object obj )
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			bf.Serialize( ms, obj);
			// Rewind to the start, otherwise Deserialize would read from the end of the stream and
			// fail.
			ms.Seek( 0, SeekOrigin.Begin );
			return bf.Deserialize(ms);
		}
	}
}
