using System;
using System.Collections;

namespace Lannoria.Common.Collection
{
	[Serializable()]
	public sealed class SortedCollection : IEnumerable
	{
		SortedCollectionEventBase observer;
		IComparer comparer;
		ArrayList innerList = new ArrayList();

		/// <summary>
		/// Starts true and is set false by Add, Insert, Remove and the setter; Update returns early
		/// only while it is true, so any read in Auto mode re-sorts once one change has been made.
		/// </summary>
		bool Dirty = true;

		EnumSortMode mode = EnumSortMode.Auto;
		bool readOnly = false;
		bool unique = false;

		internal SortedCollection(SortedCollectionEventBase observer, IComparer comparer, bool unique, EnumSortMode mode)
		{
			this.observer=observer;
			this.comparer=comparer;
			this.unique=unique;
			this.mode=mode;
		}

		internal SortedCollectionEventBase Observer
		{
			set
			{
				observer=value;
			}

			get
			{
				return observer;
			}
		}

		ArrayList InnerList
		{
			get
			{
				return innerList;
			}
		}

		public void Add(object obj)
		{
			// The start hook fires before the read-only and unique checks, so it also runs for
			// adds that throw or are skipped. Only the Complete hook confirms that the add took
			// place.
			Observer.OnAdd(obj);

			if(ReadOnly)
				throw new CollectionException("Cannot add. Readonly=" + ReadOnly);

			// Duplicates are found through IndexOf, which uses Equals. Insert and the setter do
			// not check Unique.
			if(Unique)
				if(Exist(obj))
					return;

			Dirty=false;
			InnerList.Add(obj);

			Observer.OnAddComplete(obj);
		}

		public void Insert(int index, object obj)
		{
			Observer.OnInsert( index, obj );

			if(ReadOnly)
				throw new CollectionException("Cannot insert. Readonly=" + ReadOnly);

			Dirty=false;
			InnerList.Insert(index, obj);

			Observer.OnInsertComplete(index,obj);
		}

		public int IndexOf(object obj)
		{
			return InnerList.IndexOf(obj);
		}

		public bool Exist(object obj)
		{
			if(InnerList.IndexOf(obj) < 0)	
				return false;
			return true;
		}

		public void Remove(object obj)
		{
			Observer.OnRemove(obj);

			if(ReadOnly)
				throw new CollectionException("Cannot remove. Readonly=" + ReadOnly);

			Dirty=false;
		
			InnerList.Remove(obj);

			Observer.OnRemoveComplete(obj);
		}

		public object this[int index]
		{
			get
			{
				Observer.OnGet(index);

				// Sorting happens before the element is read, so an index refers to its position
				// after the sort.
				if(Mode==EnumSortMode.Auto)
					Update();

				Observer.OnGetComplete(index);
				
				return InnerList[index];
			}

			set
			{
				Observer.OnSet(index);

				if(ReadOnly)
					throw new CollectionException("Cannot access this[index]. Readonly=" + ReadOnly);

				Dirty=false;
				InnerList[index]=value;

				Observer.OnSetComplete(index);
			}
		}

		/// <summary>
		/// No observer hooks fire here, and Dirty is not changed.
		/// </summary>
		public void Clear()
		{
			if(ReadOnly)
				throw new CollectionException("Cannot access Clea(). Readonly=" + ReadOnly);

			InnerList.Clear();
		}
		public IEnumerator GetEnumerator()
		{
			if(Mode==EnumSortMode.Auto)
				Update();
			return InnerList.GetEnumerator();
			
		}

		public int Count
		{
			get
			{
				return InnerList.Count;
			}
		}

		void Update()
		{
			if(Dirty==true)
				return;
	
			if(Comparer!=null)
				InnerList.Sort(Comparer);
		}

		internal void Sort()
		{
			if(Comparer!=null)
				InnerList.Sort(Comparer);
		}

		public IComparer Comparer
		{
			set
			{
				comparer=value;
			}

			get
			{
				return comparer;
			}
		}

		internal EnumSortMode Mode
		{
			set
			{
				mode=value;
			}
	
			get
			{
				return mode;
			}
		}

		internal bool ReadOnly
		{
			set
			{
				readOnly=value;
			}
			
			get
			{
				return readOnly;
			}
		}

		internal bool Unique
		{
			set
			{
				unique=value;
			}
			
			get
			{
				return unique;
			}
		}
	}
}	
