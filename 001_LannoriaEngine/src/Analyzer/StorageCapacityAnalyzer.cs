using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Network;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Parser;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Base of the storage analyzers: walks the storage nodes of a network and adds up the sizes
	/// of the volumes handed to UpdateCapacities; each volume is counted once, even when it is
	/// reached through two nodes (a RAID and its virtual hard disk).
	/// </summary>
	public abstract class StorageCapacityAnalyzer : StorageParser
	{
		private Data used = new Data();
		private Data maximum = new Data();
		private Data remaining = new Data();
		private System.Collections.Hashtable counted = new System.Collections.Hashtable();

		#region Overridden Methods

		protected override void OnReset()
		{
			used.Normalized = 0;
			maximum.Normalized = 0;
			remaining.Normalized = 0;
			counted.Clear();
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Used : " + Used.ToString(), TraceLevel.Verbose);
			Trace.WriteLine("Maximum : " + Maximum.ToString(), TraceLevel.Verbose);
			Trace.WriteLine("Remaining : " + Remaining.ToString(), TraceLevel.Verbose);
		}

		#endregion

		/// <summary>
		/// Adds the volumes of the storage node to the totals.
		/// </summary>
		protected void UpdateCapacities(StorageNode storageNode)
		{
			foreach (VolumeNode volume in storageNode.Volumes)
			{
				if (counted.Contains(volume.GUID))
					continue;
				counted.Add(volume.GUID, volume);

				used.Normalized += volume.UsedSize.Normalized;
				maximum.Normalized += volume.MaxSize.Normalized;
				remaining.Normalized += volume.RemainingSize.Normalized;
			}
		}

		/// <summary>
		/// Writes the findings into the summary; each derived analyzer says which figures.
		/// </summary>
		public virtual void Update(SummaryNetwork summary)
		{
		}

		#region Properties

		public Data Used
		{
			get { return used; }
		}

		public Data Maximum
		{
			get { return maximum; }
		}

		public Data Remaining
		{
			get { return remaining; }
		}

		#endregion
	}
}
