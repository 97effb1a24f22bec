using Lannoria.Network.Edge;

namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Extends functionality of <see cref="CompoundConnectedNodeParser"/> to provide ways to process <see cref="Lannoria.Network.Edge.Edge"/>'s associated with the associated <see cref="Lannoria.Network.Node.Node"/>.
	/// </summary>
	/// <remarks>An edge is most commonly referred to as a bundle. It contains a collection of connectors and peripheral connectors  </remarks>
	public abstract class EdgeParser : CompoundConnectedNodeParser
	{
		#region Overrides
		/// <summary>
		/// Empty override; edges stay unprocessed unless a derived type overrides it again.
		/// </summary>
		protected override void OnEdge(Lannoria.Network.Edge.Edge edge)
		{
		}
		#endregion
	}
}
