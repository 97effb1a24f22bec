using System;
using Lannoria.Network.Node;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.Network.Query.ComputerQuery
{
	/// <summary>
	/// Returns all ComputerNodes within a Network (not localized to a particular computer?)
	/// </summary>
	[Serializable]
	class ComputerFilterAll : BaseFilter
	{
		private ComputerNodeMap computers = new ComputerNodeMap();

		#region from BaseFilter
		
		public override bool DoMatch(Lannoria.Network.Node.Node node)
		{
			if (node is ComputerNode)
			{
				// Matches every ComputerNode.
				computers.Add(node as ComputerNode);
                return true;
			}
			return false;
		}
		#endregion

		internal ComputerNodeMap Result
		{
			get
			{
				return computers;
			}
		}
	}
}
