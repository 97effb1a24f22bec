/*
 * Ordered collection of Result entries, each pairing a solution with its new nearline device node.
 * Every Add overload and Append appends to the underlying list: one builds the Result from a
 * solution and a node, another copies each entry of a second collection. ToSolutions maps the
 * entries back to a SolutionArray in list order, which is how InternalTapeOptimizer hands its
 * results to a design.
 */
using System;

using Lannoria.Network.Node.Device;
using Lannoria.Project;
using Lannoria.Project.Collection;
using Lannoria.Diagnostics;
using Lannoria.Engine.Optimizer.Storage.Automation;
using Lannoria.Network.Collection;

namespace Lannoria.Engine.Optimizer.Storage
{
	[Serializable]
	public class ArrayResult : Lannoria.Collection.CollectionEventBase
	{
		public void Add(Solution solution, IDeviceNode iDeviceNode)
		{
			Result result = new Result(solution, iDeviceNode);
			this.Add(result);
		}

		public void Add(Result result)
		{
			this.List.Add(result);
		}

		public void Append(Result result)
		{
			this.List.Add(result);
		}

		public void Add(ArrayResult results)
		{
			foreach(Result result in results)
			{
				this.List.Add(result);
			}
		}

		public Result this[int index]
		{
			get
			{
				return (Result)this.List[index];
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// Any exception from the list's Remove is swallowed, so this method never throws to its
		/// caller.
		/// </summary>
		public void Remove(Result result)
		{
			try
			{
				this.List.Remove(result);
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Removes each entry one at a time through the swallowing Remove above.
		/// </summary>
		public void Remove(ArrayResult results)
		{
			foreach(Result result in results)
			{
				this.Remove(result);
			}
		}


		public bool Contains(Result result)
		{
			return this.List.Contains(result);
		}

		public SolutionArray ToSolutions()
		{
			SolutionArray array = new SolutionArray();

			foreach(Result result in base.List)
			{
				array.Add(result.Solution);
			}

			return array;
		}
	}

}
