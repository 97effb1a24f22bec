/*
 * Minimal analyzer on the node parser. It traces each reset request and passes the pass-through,
 * single-ended and compound-connected device callbacks straight to the base parser, adding
 * nothing. Update leaves the summary untouched, so adding this analyzer changes no summary
 * figures.
 */
using Lannoria.Diagnostics;
using Lannoria.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Collection;
using Lannoria.Common.Quantity;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.DataPath;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Summary description for AnalyzerTest.
	/// </summary>
	public class TestAnalyzer : NodeParser, IAnalyzer
	{
        #region Overridden Methods

        protected override void OnReset()
        {
            Trace.WriteLine("Analyzer :: OnReset() requested", TraceLevel.Verbose);
        }

        protected override void OnPassthroughDeviceNode(Lannoria.Network.Node.Device.PassthroughDeviceNode passthroughDeviceNode)
        {
            // Calling base keeps the parser's default handling for this kind of node.
            base.OnPassthroughDeviceNode(passthroughDeviceNode);
        }

        protected override void OnSingleEndedDeviceNode(Lannoria.Network.Node.Device.SingleEndedDeviceNode singleEndedDeviceNode)
        {
            // Same as above: defers to the base handling for single-ended devices.
            base.OnSingleEndedDeviceNode(singleEndedDeviceNode);
        }

        protected override void OnCompoundConnectedDeviceNode(Lannoria.Network.Node.Device.CompoundConnectedDeviceNode compoundConnectedDeviceNode)
        {
            // Same as above: defers to the base handling for compound-connected devices.
            base.OnCompoundConnectedDeviceNode(compoundConnectedDeviceNode);
        }

        /// <summary>
        ///  Update the SummaryNetwork reference.
        /// </summary>
        /// <param name="summary">SummaryNetwork reference</param>
        public void Update(SummaryNetwork summary)
        {
        }

        #endregion
	}
}
