/*
 * Keeps AutomationNode objects in a NodeDictionary keyed by GUID, with typed access plus GetFirst
 * for callers that need any one automation node.
 */
using System;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class AutomationNodeMap : NodeDictionary
	{
		public AutomationNodeMap() : base() 
		{}

		public AutomationNodeMap( Node.CompoundConnectedNode parent ) : base( parent )
		{}

		public void Add( AutomationNode node )
		{
			Dictionary.Add( node.GUID, node );
		}

		public void Remove( Guid key )
		{
			Dictionary.Remove( key );
		}

		public void Clear()
		{
			Dictionary.Clear();
		}

		public AutomationNode this[ Guid key ]
		{
			get
			{
				return (AutomationNode) Dictionary[ key ];
			}
			set
			{
				Dictionary[ key ] = value;
			}
		}

		/// <summary>
		/// Gets the first AutmationNode Device in the AutomationNodeMap
		/// </summary>
		public AutomationNode GetFirst()
		{
			// Returns the first element the enumeration yields and stops; an empty map skips the
			// loop and gives null. The class sets no order of its own, so which node comes first
			// depends on the underlying dictionary.
			foreach( AutomationNode a in this )
			{
				return a;
			}

			return null;
		}

		public bool Contains( Guid key )
		{
			return Dictionary.Contains( key );
		}

        public override Type KeyType   { get { return typeof( Guid ); } }
        public override Type ValueType { get { return typeof( AutomationNode ); } }
	}
}
