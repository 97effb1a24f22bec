using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.DataPath;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Finds links shared by data paths whose transfer rates add up to more than the link carries:
	/// backups running at once over such a link slow each other down. The nodes at its ends are
	/// traced, since SummaryNetwork holds no bottleneck figure.
	/// </summary>
	public class NetworkBottleNeckAnalyzer : EdgeParser, IAnalyzer
	{
		private NodeMap bottlenecks = new NodeMap();

		#region Overridden Methods

		protected override void OnReset()
		{
			bottlenecks.Clear();
		}

		protected override void OnEdge(Lannoria.Network.Edge.Edge edge)
		{
			double demand = 0;
			foreach (ElementDataPath element in edge.ElementDataPaths)
			{
				demand += element.DataPath.TransferRateMax.Normalized;
			}

			if (demand > edge.BandwidthMax.Normalized && edge.ElementDataPaths.Count > 1)
			{
				Trace.WriteLine("Link " + edge.Name + " (" + edge.BandwidthMax.ToString() + ") is shared by " +
					edge.ElementDataPaths.Count + " data paths", TraceLevel.Verbose);
				Add(edge.ConnectorOne.Node);
				Add(edge.ConnectorTwo.Node);
			}
		}

		protected override void OnPrint()
		{
			foreach (Lannoria.Network.Node.Node node in bottlenecks)
			{
				Trace.WriteLine("Network bottleneck : " + node.Name, TraceLevel.Verbose);
			}
		}

		#endregion

		private void Add(Lannoria.Network.Node.Node node)
		{
			if (node != null && !bottlenecks.Contains(node.GUID))
				bottlenecks.Add(node);
		}

		/// <summary>
		/// SummaryNetwork has no figure for bottlenecks; nothing is written.
		/// </summary>
		public void Update(SummaryNetwork summary)
		{
		}
	}
}
