/*
 * Pairs a solution with the new nearline device node placed in it. Its constructors and properties
 * are internal, so instances are built and read only within this assembly, for example by
 * ArrayResult.Add(solution, node).
 */
using Lannoria.Network.Node.Device;
using Lannoria.Project;

namespace Lannoria.Engine.Optimizer.Storage
{
	public class Result
	{
		private IDeviceNode nearlineNewDeviceNode;
		private Solution solution;

		internal Result()
		{}

		internal Result(Solution s, IDeviceNode d)
		{
			this.solution = s;
			this.nearlineNewDeviceNode = d;
		}

		internal IDeviceNode NearlineNewDeviceNode
		{
			get
			{
				return this.nearlineNewDeviceNode;
			}
			set
			{
				this.nearlineNewDeviceNode = value;
			}
		}

		internal Solution Solution
		{
			get
			{
				return this.solution;
			}
			set
			{
				this.solution = value;
			}
		}
	}
}
