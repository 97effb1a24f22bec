/*
 * Typed list of SubJob items over CollectionEventBase; each operation forwards to the inherited
 * List, and the read-only indexer casts the stored object back to SubJob.
 */
using System;

using Lannoria;

namespace Lannoria.Network.Node.Application.ISV
{
	/// <summary>
	/// Summary description for SubJobArray.
	/// </summary>
	[System.Serializable]
	public class SubJobArray : Lannoria.Collection.CollectionEventBase
	{
		#region Operations

		public void Add(SubJob subJob)
		{
			List.Add(subJob);
		}

		public void Insert(int index, SubJob subJob)
		{
			List.Insert(index, subJob);
		}

		public int IndexOf(SubJob subJob)
		{
			return List.IndexOf(subJob);
		}

		public bool Contains(SubJob subJob)
		{
			return List.Contains(subJob);
		}

		public void Remove(SubJob subJob)
		{
			List.Remove(subJob);
		}

		#endregion

		#region Property
		/// <summary>
		/// Reads the inherited List by position, so indexes follow the order set by Add and Insert.
		/// </summary>
		public virtual SubJob this[int index] { get { return (SubJob) List[index]; } }
		#endregion
	}
}
