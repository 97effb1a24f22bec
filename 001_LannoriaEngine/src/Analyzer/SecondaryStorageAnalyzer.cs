/*
 * Gathers capacity figures for secondary storage. During parsing it counts hard disk, RAID and
 * optical nodes and folds each one into the inherited capacity totals through UpdateCapacities.
 * Update copies the used, maximum and remaining totals into the summary's secondary fields and
 * then runs the base update.
 */
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network;
using Lannoria.Common.Quantity;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Summary description for SecondaryStorageAnalyzer.
	/// </summary>
	public class SecondaryStorageAnalyzer : StorageCapacityAnalyzer, IAnalyzer
	{
		#region Private Fields

		private int HardDiskCount = 0;
		private int RAIDCount = 0;
		private int OpticalCount = 0;

		#endregion

		#region Overridden Methods

		protected override void OnReset()
		{
			HardDiskCount = 0;
			RAIDCount = 0;
			OpticalCount = 0;

			// The base reset runs after the counters are cleared, so the inherited capacity totals
			// start over too.
			base.OnReset ();
		}
		/// <summary>
		/// Only stores the network for the base class to use during the parse.
		/// </summary>
		protected override void OnPreExecute(Lannoria.Network.Network network)
		{
			base.Network = network;
		}

		protected override void OnHardDiskNode(HardDiskNode hardDiskNode)
		{
			HardDiskCount ++;

			UpdateCapacities(hardDiskNode);
		}

		protected override void OnRAIDNode (RAIDNode raidNode)
		{
			RAIDCount ++;

			UpdateCapacities(raidNode);
		}

		protected override void OnOpticalNode (OpticalNode opticalNode)
		{
			OpticalCount ++;

			UpdateCapacities (opticalNode);
		}
		#endregion

        public override void Update(SummaryNetwork summary)
        {
            // The secondary fields are written before the base update runs.
            summary.SecondaryUsed.Normalized = Used.Normalized;
            summary.SecondaryMaximum.Normalized = Maximum.Normalized;
            summary.SecondaryRemaining.Normalized = Remaining.Normalized;

            base.Update(summary);
        }
	}
}
