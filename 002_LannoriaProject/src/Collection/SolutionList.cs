using System;
using System.Diagnostics;

using Lannoria.Common.Collection;
using Lannoria.Network.Node.Device.Storage;

using Lannoria.Network.Node.NetworkTopology;

namespace Lannoria.Project.Collection
{
	#region SolutionList
	/// <summary>
	/// Description of SolutionList.
	/// </summary>
	[Serializable]
	public class SolutionList : SortedCollectionEventBase
	{
		// note: Design
		private Design design;

		/// <summary>
		/// The base collection gets a relevancy comparer built from this same design, so index
		/// order follows that comparer rather than insertion.
		/// </summary>
		public SolutionList(Design design) : base(new RelevancyComparer(design), true, EnumSortMode.Auto)
		{
			this.design = design;
		}

		/// <summary>
		/// Creates a new default solution for the 
		/// </summary>
		/// <param name="name">Creates a new solution</param>
		public Solution Create(string name)
		{
			Solution solution = new Solution(name, Design);
			Add(solution);
			return solution;
		}

		/// <summary>
		/// With add false the solution is still bound to the design but is left out of this list.
		/// </summary>
		public Solution Create(TopologyNode node, bool add)
		{
			Solution solution = new Solution(node, Design);

			if(add)
				Add(solution);

			return solution;
		}

		// note: adds a solution based on the existing equipment list.
		public Solution CreateFromEquipment(bool add)
		{
			// clone the equipment node.
			TopologyNode node = (TopologyNode) Design.Project.Equipment.Node.Clone();

			return Create(node, add);
		}

		#region From a collection
		public void Add(Solution solution)
		{
			List.Add(solution);
		}

		public void Add(SolutionList solutions)
		{
			foreach(Solution solution in solutions)
			{
				List.Add(solution);
			}
		}

		public void Add(SolutionArray solutions)
		{
			foreach(Solution solution in solutions)
			{
				List.Add(solution);
			}

		}
		#endregion

		/// <summary>
		/// Set or get the specified solution.
		/// </summary>
		public Solution this[int index]
		{
			get { return (Solution) List[index]; }
			set { List[index] = value;}
		}
		/// <summary>
		/// Linear search by GUID; returns null when nothing matches. There is no setter.
		/// </summary>
		public Solution this[System.Guid guid]
		{
			get { 
				foreach(Solution solutionParent in this.List)
				{
					if(solutionParent.GUID.Equals(guid))
					{
						return solutionParent;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Remove the specified solution from the collection.
		/// </summary>
		public void Remove(Solution solution)
		{
			List.Remove(solution);
		}

		public void RemoveFromEnd(int countRemove)
		{
			// Example: Count 5 and countRemove 2 keep the first 3. A countRemove above Count
			// clears the list.
			int size = Count - countRemove;
            
			if(size < 0)
				size = 0;

			Trim(size);
		}

		public void Trim(int size)
		{
			// Survivors are copied out first because Clear empties this list. A size at or above
			// Count keeps every item.
			SolutionList solutions = new SolutionList(Design);

			for(int x=0; x < size && x < Count; x++)
			{
				solutions.Add(this[x]);
			}
            
			Clear();
			Add(solutions);
		}

		/// <summary>
		/// Determine if the specified solution is contained in the collection.
		/// </summary>
		public bool Contains(Solution solution)
		{
			return List.Exist(solution);
		}

		#region Properties --------------------
		public Design Design
		{
			get { return design; }
		}

		#endregion Properties -----------------

		#region Internal Methods --------------
		#endregion Internal Methods -----------

		#region Debug Methods -----------------
		#endregion Debug Methods --------------
	}
	#endregion SolutionList
}
