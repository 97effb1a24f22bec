/*
 * Keeps Job objects in an ordered, index-addressed list held by CollectionEventBase, with typed
 * add, insert, search and remove wrappers.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Network.Node.Application.ISV
{
	[Serializable]
	public class JobArray : CollectionEventBase
	{
		#region ListBase Implementation

		public void Add( Job job )
		{
			this.List.Add( job );
		}

		public void Insert( int index, Job job )
		{
			// Inserts at the given position and shifts later jobs up by one.
			this.List.Insert( index, job );
		}

		public int IndexOf( Job job )
		{
			// Returns -1 when the job is not in the list.
			return this.List.IndexOf( job );
		}

		public bool Contains( Job job )
		{
			return this.List.Contains( job );
		}

		public void Remove( Job job )
		{
			// Removes only the first matching occurrence; later duplicates stay.
			this.List.Remove( job );
		}

		/// <summary>
		/// Read-only here: the getter casts the list element to Job, and there is no setter for
		/// replacing an element in place.
		/// </summary>
		public virtual Job this[int index]
		{
			get
			{
				return ( Job )this.List[index];
			}
		}

		#endregion
	}
}
