using Lannoria.Network.Node;
using Lannoria.Network.DataPath;
using Lannoria.Network.Edge;
using Lannoria.Collection;
using Lannoria.Network.Connection;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Extends functionality of <see cref="NodeParser"/> to provide ways to process Edge's and Node's associated with the <see cref="CompoundConnectedNode"/>
	/// </summary>
	public abstract class CompoundConnectedNodeParser : NodeParser
	{
		#region Overrides
		/// <summary>
		/// Edges, then data paths, then sub nodes, for each compound node. These callbacks run in
		/// addition to the recursive walk in NodeParser, so sub nodes are reported here and visited
		/// again on their own.
		/// </summary>
		protected override void OnCompoundConnectedNode(CompoundConnectedNode node)
		{
			EdgeMap edgeMap = node.Edges;
			foreach (Lannoria.Network.Edge.Edge edge in edgeMap)
			{
				OnEdge(edge);
			}

			DataPathMap dataPathMap = node.DataPaths;
			foreach (Lannoria.Network.DataPath.DataPath datapath in dataPathMap)
			{
				OnDataPath(datapath);
			}

			Lannoria.Network.Node.Node[] subNodes = node.SubNodes;
			foreach (Lannoria.Network.Node.Node subNode in subNodes)
			{
				OnSubNode(subNode);
			}
		}
		#endregion Overrides

		#region Virtuals
		protected virtual void OnEdge(Lannoria.Network.Edge.Edge edge)
		{
		}

		/// <summary>Visit <see cref="Lannoria.Network.DataPath.DataPath"/>'s.</summary>
		/// <param name="datapath"></param>
		/// <seealso cref="DataPathParser"/>
		protected virtual void OnDataPath(Lannoria.Network.DataPath.DataPath datapath)
		{
		}

		/// <summary>Visits sub <see cref="Lannoria.Network.Node.Node"/>'s of a <see cref="CompoundConnectedNode"/>.</summary>
		/// <remarks>All the <see cref="Lannoria.Network.Node.Node"/>'s contained within a <see cref="CompoundConnectedNode"/> are visited.</remarks>
		protected virtual void OnSubNode(Lannoria.Network.Node.Node node)
		{
		}

		#endregion
	}
}
