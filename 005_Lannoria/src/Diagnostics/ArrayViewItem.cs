using System;
using Lannoria.Collection;

namespace Lannoria.Diagnostics
{
	/// <summary>
	/// Represents an array or group of ViewItem objects.
	/// </summary>
	[Serializable]
	public class ArrayViewItem : CollectionEventBase
	{
		// Methods

		#region Add

		/// <summary>
		/// Adds a group or array of ViewItem objects to this collection.  This method
		/// adds every ViewItem object contained by specified group of ViewItem
		/// objects to this collection.
		/// </summary>
		/// <param name="viewItems">The ArrayViewItem object comprising the group of ViewItems
		/// to add to this collection.</param>
		public void Add(ArrayViewItem viewItems)
		{
			// A null argument throws here, because foreach calls GetEnumerator on it. Items are
			// appended one at a time in the source's order, and none are skipped as duplicates.
			foreach(ViewItem v in viewItems)
			{
				List.Add(v);
			}
		}

		/// <summary>
		/// Adds an existing ViewItem object to this collection.
		/// </summary>
		/// <param name="viewItem">The ViewItem object to add to this collection.</param>
		public void Add(ViewItem viewItem)
		{
			// No duplicate check is made, so the same ViewItem can appear more than once.
			List.Add(viewItem);
		}

		/// <summary>
		/// Adds a ViewItem to this collection, and creates a new ViewItem
		/// corresponding to the specified namespace, type, and method from which
		/// to gather trace output.
		/// </summary>
		/// <param name="namespace_">The name of the namespace from which
		/// to gather trace output.  This parameter cannot be null.</param>
		/// <param name="type">The name of the type from which to gather
		/// trace output.</param>
		/// <param name="method">The name of the method from which to gather
		/// trace output.</param>
		public void Add(string namespace_, string type, string method)
		{
			ViewItem viewItem = new ViewItem(namespace_, type, method);
			// Every name-based overload funnels through here, so all such entries are added by the
			// same single-item path.
			this.Add(viewItem);
		}

		/// <summary>
		/// Adds a ViewItem to this collection, and creates a new ViewItem
		/// corresponding to the specified namespace and type from which
		/// to gather trace output.  The new ViewItem generates all members
		/// from which trace output was specified within the specified namespace and type.
		/// </summary>
		/// <param name="namespace_">The name of the namespace from which
		/// to gather trace output.  This parameter cannot be null.</param>
		/// <param name="type">The name of the type from which to gather
		/// trace output.</param>
		public void Add(string namespace_, string type)
		{
			// The method name is passed as string.Empty rather than null, so the constructor
			// always receives a non-null string.
			this.Add(namespace_, type, string.Empty);
		}

		/// <summary>
		/// Adds a ViewItem to this collection, and creates a new ViewItem
		/// corresponding to the specified namespace from which to gather
		/// trace-debug information.  The new ViewItem generates all classes
		/// and members within the specified namespace from which trace-debug 
		/// information was specified.
		/// </summary>
		/// <param name="namespace_">The name of the namespace from which
		/// to gather trace/debug information.  This parameter cannot be null.</param>
		public void Add(string namespace_)
		{
			this.Add(namespace_, string.Empty, string.Empty);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the individual ViewItem item located at the specified index within
		/// this collection.
		/// <param name="index">The position, within this collection, from which to
		/// return or replace an item.</param>
		/// </summary>
		public ViewItem this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if the underlying list holds anything other
				// than a ViewItem.
				return (ViewItem)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		#endregion
		#region Remove

		/// <summary>
		/// Removes a specified element from this collection.
		/// </summary>
		/// <param name="viewItem">The ViewItem object to remove from this collection.</param>
		public void Remove(ViewItem viewItem)
		{
			// Because the Add overloads never reject duplicates, an item added twice may still be
			// contained after a single Remove.
			List.Remove(viewItem);
		}

		#endregion
		#region Contains

		/// <summary>
		/// Determines whether a specified element is contained by this collection.
		/// </summary>
		/// <param name="viewItem">The ViewItem to locate within this collection.</param>
		/// <returns>Returns a value of type <b>bool</b>.  This method returns <b>true</b> if the
		/// specified ViewItem object is located within this collection, otherwise, this
		/// method returns <b>false</b>.</returns>
		public bool Contains(ViewItem viewItem)
		{
			return List.Contains(viewItem);
		}

		#endregion
	}
}
