using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Counts the drives of a network: DriveCount holds every hard disk, optical and tape drive,
	/// TapeDriveCount the tape drives alone (including those in libraries). Placeholders and the
	/// virtual disk of a RAID are not drives.
	/// </summary>
	public class ProductCountAnalyzer : StorageParser, IAnalyzer
	{
		private int driveCount = 0;
		private int tapeDriveCount = 0;

		#region Overridden Methods

		protected override void OnReset()
		{
			driveCount = 0;
			tapeDriveCount = 0;
		}

		protected override void OnTapeDriveNode(TapeDriveNode tapeDriveNode)
		{
			if (tapeDriveNode.IsPlaceholder)
				return;

			tapeDriveCount++;
			driveCount++;
		}

		protected override void OnHardDiskNode(HardDiskNode hardDiskNode)
		{
			RAIDNode raid = hardDiskNode.Parent as RAIDNode;
			if (raid != null && raid.VirtualHardDisk == hardDiskNode)
				return;

			driveCount++;
		}

		protected override void OnOpticalNode(OpticalNode opticalNode)
		{
			driveCount++;
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Drives : " + driveCount, TraceLevel.Verbose);
			Trace.WriteLine("Tape Drives : " + tapeDriveCount, TraceLevel.Verbose);
		}

		#endregion

		public void Update(SummaryNetwork summary)
		{
			summary.DriveCount = driveCount;
			summary.TapeDriveCount = tapeDriveCount;
		}
	}
}
