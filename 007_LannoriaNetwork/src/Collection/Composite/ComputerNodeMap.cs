/*
 * Groups the server, workstation, blade and NAS maps into one composite dictionary, and lets
 * callers add or remove any ComputerNode through it.
 */
using System;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Collection;

namespace Lannoria.Network.Collection.Composite
{
	[Serializable]
	public class ComputerNodeMap : NodeCompositeDictionary
	{
		public ComputerNodeMap( ServerNodeMap serverNodeMap, WorkStationNodeMap workStationNodeMap, 
			BladeNodeMap bladeNodeMap, NASNodeMap NASNodeMap 
			) : base()
		{
			Add( serverNodeMap );
			Add( workStationNodeMap );
			Add( bladeNodeMap );
			Add( NASNodeMap );
		}

		/// <summary>
		/// The overload only narrows the parameter to ComputerNode and passes it to the base Add
		/// unchanged.
		/// </summary>
		public void Add( ComputerNode node )
		{
			base.Add( node );
		}

		public void Remove( ComputerNode node )
		{
			base.Remove( node );
		}

		public override Type KeyType   { get { return typeof( Guid ); } }
		public override Type ValueType { get { return typeof( ComputerNode ); } }
	}
}
