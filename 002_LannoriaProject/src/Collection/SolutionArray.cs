/*
 * Keeps solutions in the inherited List, adding them one at a time or by copying each entry of
 * another array, and looks them up by position or by GUID.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Project.Collection {
	/// <summary>
	/// Holds a collection of solutions.
	/// </summary>
	[Serializable]
	public class SolutionArray : CollectionEventBase {
		public void Add(Solution solution) { 
			List.Add(solution);
		}

		public void Add(SolutionArray solutions) {
			foreach (Solution s in solutions) {
				List.Add(s);
			}
		}

		/// <summary>
		/// Gets this <see cref="Solution"/> in the array.
		/// </summary>
		public Solution this[int index] {
			get {
				return (Solution)List[index];
			}
			set {
				List[index] = value;
			}
		}

		/// <summary>
		/// Scans in list order and returns the first solution with a matching GUID, or null when
		/// none matches.
		/// </summary>
		public Solution this[Guid guid] {
			get {
				foreach(Solution s in List) {
					if (s.GUID.Equals(guid)) {
						return s;
					}
				}
				return null;
			}
		}

		public void Remove(Solution solution) { 
			List.Remove(solution);
		}

		public bool Contains(Solution solution) { 
			return List.Contains(solution);
		}
	}
}
