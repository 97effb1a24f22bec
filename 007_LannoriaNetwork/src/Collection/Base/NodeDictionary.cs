/*
 * Base for the typed node maps: it remembers a parent CompoundConnectedNode and turns each
 * dictionary insert and removal into pending and complete notifications on that parent. Each hook
 * checks the parent first, then the value type, then tells the parent, and only then calls the
 * base hook.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Collection;
using Lannoria.Network.Exception;
using Lannoria.Diagnostics;

namespace Lannoria.Network.Collection.Base
{	
	/// <summary>
	/// An Abstract Dictionary Class to make it easier to make type safe generic Maps
	/// </summary>
	[Serializable]
	public class NodeDictionary : DictionaryEventBase
	{
		// is there not a better method than parent?!
		CompoundConnectedNode parent; 

		/// <summary>
		/// Without a parent every hook only writes a warning, so maps built this way raise no
		/// notifications until Parent is set.
		/// </summary>
		public NodeDictionary()
		{
			Parent = null;
		}

		public NodeDictionary( CompoundConnectedNode parent )
		{
			Parent = parent;
		}

		// inform all parents of what's going on
		
		protected override void OnInsert( Object key, Object value )
		{
			// The early return also skips base.OnInsert, so whatever the base class does on insert
			// does not run either when there is no parent.
			if( Parent == null )
			{
				Trace.WriteLine( this.GetType().Name + " - Parent is null", TraceLevel.Warning );
				return;
			}

			// The type test runs only when a parent exists; a value that is not a Node throws
			// ExceptionNode before the parent or the base hook hear of it.
			if( value is Node.Node ) 
				Parent.NotifyAddPending( value as Node.Node );
			else
				throw new ExceptionNode( "Expecting Lannoria.Network.Node.Node" );

			base.OnInsert( key, value );
		}

		protected override void OnInsertComplete( Object key, Object value )
		{
			if( Parent == null )
			{
				Trace.WriteLine( this.GetType().Name + " - Parent is null", TraceLevel.Warning );
				return;
			}

			if( value is Node.Node ) 
				Parent.NotifyAddComplete( value as Node.Node );
			else
				throw new ExceptionNode( "Expecting Lannoria.Network.Node.Node" );

			base.OnInsertComplete( key, value );
		}

		protected override void OnRemove( Object key, Object value )
		{
			if( Parent == null )
			{
				Trace.WriteLine( this.GetType().Name + " - Parent is null", TraceLevel.Warning );
				return;
			}

			if( value is Node.Node )
				Parent.NotifyRemovePending( value as Node.Node );
			else
				throw new ExceptionNode( "Expecting Lannoria.Network.Node.Node" );

			base.OnRemove( key, value );
		}

		protected override void OnRemoveComplete( Object key, Object value )
		{
			if( Parent == null )
			{
				Trace.WriteLine( this.GetType().Name + " - Parent is null", TraceLevel.Warning );
				return;
			}

			if( value is Node.Node ) 
				Parent.NotifyRemoveComplete( value as Node.Node );
			else
				throw new ExceptionNode( "Expecting Lannoria.Network.Node.Node" );

			base.OnRemoveComplete( key, value );
		}

		public CompoundConnectedNode Parent { get { return parent; } set { parent = value; } }
	}
}
