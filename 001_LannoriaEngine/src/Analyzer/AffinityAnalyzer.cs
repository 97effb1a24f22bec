using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.DataPath;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Compares, on every link of every data path, the rate the sending end offers with the rate
	/// the receiving end takes: where less is taken than sent, the receiving node throttles the
	/// flow. The nodes are traced; SummaryNetwork holds no such figure.
	/// </summary>
	public class AffinityAnalyzer : DataPathParser, IAnalyzer
	{
		private NodeMap throttling = new NodeMap();

		#region Overridden Methods

		protected override void OnReset()
		{
			throttling.Clear();
		}

		protected override void OnElement(ElementDataPath element)
		{
			double send = element.SendRate.Normalized;
			double receive = element.ReceiveRate.Normalized;
			if (receive >= send)
				return;

			ElementDataPathEndPoint receiver = element.EndPointOne;
			if (receiver.Affinity.Sign_ != Lannoria.Common.Quantity.Affinity.Sign.Positive)
				receiver = element.EndPointTwo;

			Lannoria.Network.Node.Node node = receiver.Connector.Node;
			Trace.WriteLine(node.Name + " receives " + element.ReceiveRate.ToString() + " of " + element.SendRate.ToString(), TraceLevel.Verbose);
			if (!throttling.Contains(node.GUID))
				throttling.Add(node);
		}

		protected override void OnPrint()
		{
			foreach (Lannoria.Network.Node.Node node in throttling)
			{
				Trace.WriteLine("Throttling : " + node.Name, TraceLevel.Verbose);
			}
		}

		#endregion

		/// <summary>
		/// SummaryNetwork has no figure for affinities; nothing is written.
		/// </summary>
		public void Update(SummaryNetwork summary)
		{
		}
	}
}
