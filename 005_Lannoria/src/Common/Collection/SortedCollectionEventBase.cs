/*
 * Owner base class that holds a SortedCollection, passing itself as that collection's observer.
 * Subclasses override the empty On* hooks to react to changes, and expose typed add and remove
 * members through the protected List property.
 */
using System.Collections;
using System;
using System.Xml.Serialization;

namespace Lannoria.Common.Collection
{
	[Serializable()]
	public class SortedCollectionEventBase : IEnumerable
	{
		SortedCollection list;

		public SortedCollectionEventBase(IComparer comparer, bool unique, EnumSortMode mode)
		{
			// Passing this makes each hook the inner list raises call back into this instance.
			list = new SortedCollection(this,comparer,unique,mode);
		}
		
		protected SortedCollection List
		{
			get
			{
				return list;
			}
		}

		public int Count
		{
			get
			{
				return List.Count;
			}
		}
	
		public void Clear()
		{
			List.Clear();
		}

		public void Sort()
		{
			List.Sort();
		}

		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}

		/// <summary>
		/// No-op defaults, so a subclass overrides only the hooks it needs.
		/// </summary>
		public virtual void OnClear(){}

		public virtual void OnClearComplete(){}

		public virtual void OnInsert(int index, object obj){}

		public virtual void OnInsertComplete(int index, object obj){}

		public virtual void OnAdd(object obj){}

		public virtual void OnAddComplete(object obj){}
	
		public virtual void OnRemove(object obj){}

		public virtual void OnRemoveComplete(object obj){}

		public virtual void OnSet(object obj){}

		public virtual void OnSetComplete(object obj){}

		public virtual void OnGet(object obj){}

		public virtual void OnGetComplete(object obj){}
	}
}	
