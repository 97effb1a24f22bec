/*
 * Collects TraceItem objects in the List inherited from CollectionEventBase and offers typed add,
 * remove, lookup and factory methods over it.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Reflection;

using Lannoria.Collection;

#endregion Using Directives

namespace Lannoria.Diagnostics {
	[Serializable]
	public class ArrayTraceItem : CollectionEventBase {
		#region Public Methods

		/// <summary>
		/// Copies the items of another collection into this one in order; each element is cast to
		/// TraceItem as it is read.
		/// </summary>
		public  void      Add   (ArrayTraceItem traceItems)
		{
			foreach (TraceItem item in traceItems)
				this.List.Add(item);
		}

		public void Add(TraceItem traceItem)
		{
			this.List.Add(traceItem);
		}

		/// <summary>
		/// Builds a TraceItem from the given fields, appends it to this collection, and returns it
		/// so the caller can still change it.
		/// </summary>
		public TraceItem Create   (TraceLevel level, string message, string namespace_, Type type, MethodBase method)
		{
			TraceItem item = new TraceItem();
			item.Level		= level;
			item.Message	= message;
			item.Namespace	= namespace_;
			item.Type		= type;
			item.Method		= method;

			this.Add(item);
			return item;
		}

		/// <summary>
		/// Records no code location: the namespace is empty and the type and method are null.
		/// </summary>
		public TraceItem Create   (TraceLevel level, string message)
		{
			return Create(level, message, string.Empty, null, null);
		}

		public TraceItem this[int index]
        {
			get	{ return (TraceItem) List[index]; }
			set	{ List[index] = value; }
		}

        public void Remove(TraceItem traceItem)
        {
            List.Remove(traceItem);
        }

        public bool Contains(TraceItem traceItem)
        {
            return List.Contains(traceItem);
        }
        #endregion Public Methods
	}
}
