using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Finds connectors that are slower than the connector at the other end of their link: a link
	/// runs at its slower end, so the node of that connector holds the link back. SummaryNetwork
	/// holds no bottleneck figure, so the findings are traced.
	/// </summary>
	public class ConnectorBottleNeckAnalyzer : NodeParser, IAnalyzer
	{
		private NodeMap bottlenecks = new NodeMap();

		#region Overridden Methods

		protected override void OnReset()
		{
			bottlenecks.Clear();
		}

		protected override void OnConnector(Lannoria.Network.Connector.Connector connector)
		{
			if (!connector.IsConnected || connector.Edge == null)
				return;

			Lannoria.Network.Connector.Connector opposite = connector.Edge.ConnectorOne;
			if (opposite == connector)
				opposite = connector.Edge.ConnectorTwo;
			if (opposite == null)
				return;

			if (connector.BandwidthMax.Normalized < opposite.BandwidthMax.Normalized)
			{
				Trace.WriteLine("Connector [" + connector.ToString() + "] of " + connector.Node.Name + " at " +
					connector.BandwidthMax.ToString() + " limits a link to " + opposite.BandwidthMax.ToString(), TraceLevel.Verbose);
				if (!bottlenecks.Contains(connector.Node.GUID))
					bottlenecks.Add(connector.Node);
			}
		}

		protected override void OnPrint()
		{
			foreach (Lannoria.Network.Node.Node node in bottlenecks)
			{
				Trace.WriteLine("Connector bottleneck : " + node.Name, TraceLevel.Verbose);
			}
		}

		#endregion

		/// <summary>
		/// SummaryNetwork has no figure for bottlenecks; nothing is written.
		/// </summary>
		public void Update(SummaryNetwork summary)
		{
		}
	}
}
