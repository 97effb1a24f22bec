using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.DataPath;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Finds, on each data path, the link with the lowest maximum bandwidth: it caps the path's
	/// transfer rate, and the nodes at its ends are the path's bottleneck. SummaryNetwork holds no
	/// bottleneck figure, so the findings are kept in Bottlenecks and traced.
	/// </summary>
	public class DataPathBottleNeckAnalyzer : DataPathParser, IAnalyzer
	{
		private NodeMap bottlenecks = new NodeMap();

		#region Overridden Methods

		protected override void OnReset()
		{
			bottlenecks.Clear();
		}

		protected override void OnDataPath(Lannoria.Network.DataPath.DataPath datapath)
		{
			base.OnDataPath(datapath);

			ElementDataPath slowest = null;
			foreach (ElementDataPath element in datapath.Elements)
			{
				if (slowest == null || element.Edge.BandwidthMax.Normalized < slowest.Edge.BandwidthMax.Normalized)
					slowest = element;
			}
			if (slowest == null)
				return;

			Add(slowest.Edge.ConnectorOne.Node);
			Add(slowest.Edge.ConnectorTwo.Node);
			Trace.WriteLine("Data path [" + datapath.Start.Name + " -> " + datapath.End.Name + "] limited to " +
				slowest.Edge.BandwidthMax.ToString() + " by " + slowest.Edge.Name, TraceLevel.Verbose);
		}

		protected override void OnPrint()
		{
			foreach (Lannoria.Network.Node.Node node in bottlenecks)
			{
				Trace.WriteLine("Data path bottleneck : " + node.Name, TraceLevel.Verbose);
			}
		}

		#endregion

		/// <summary>
		/// Only catalogue devices are kept: a bottleneck is told by its product.
		/// </summary>
		private void Add(Lannoria.Network.Node.Node node)
		{
			if (node is Lannoria.Network.Node.Device.IDeviceNode && ((Lannoria.Network.Node.Device.IDeviceNode) node).DeviceDefinition != null && !bottlenecks.Contains(node.GUID))
				bottlenecks.Add(node);
		}

		public NodeMap Bottlenecks
		{
			get { return bottlenecks; }
		}

		/// <summary>
		/// SummaryNetwork has no figure for bottlenecks; nothing is written.
		/// </summary>
		public void Update(SummaryNetwork summary)
		{
		}
	}
}
