/*
 * An ordered list of InvocationItem entries on the inherited List. TimeLine fills one for each
 * query and calls ToArray to hand the matches back as an array.
 */
using Lannoria.Collection;

namespace Lannoria.Schedule
{
	[System.Serializable]
	public class InvocationList : CollectionEventBase
	{
		public void Add(InvocationItem node)
		{
			this.List.Add(node);
		}

		public void Insert(int index, InvocationItem node)
		{
			this.List.Insert(index, node);
		}

		public int IndexOf(InvocationItem node)
		{
			return this.List.IndexOf(node);
		}

		public void Remove(InvocationItem node)
		{
			this.List.Remove(node);
		}

		public virtual InvocationItem this[int index]
		{
			get
			{
				return (InvocationItem) List[index];
			}
		}

		public InvocationItem[] ToArray()
		{
			// The array is sized to the current count, so an empty list gives a zero-length array,
			// and its order follows the List.
			InvocationItem[] results = new InvocationItem[this.List.Count];

			int index = 0;
			foreach (InvocationItem invk in this.List)
			{
				results[index++] = invk;
			}
			return results;
		}
	}
}
