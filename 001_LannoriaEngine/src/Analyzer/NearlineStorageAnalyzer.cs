using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Nearline (tape) capacity of a network: NearlineMax is what its tape devices hold, NearlineUsed
	/// the data its backup jobs send to them (the autoloader optimizer sizes candidates from the
	/// used figure of the existing equipment). The per-job figures come from BackupSizeAnalyzer.
	/// </summary>
	public class NearlineStorageAnalyzer : StorageCapacityAnalyzer, IAnalyzer
	{
		private Data nearlineMax = new Data();
		private Data nearlineUsed = new Data();

		#region Overridden Methods

		protected override void OnReset()
		{
			nearlineMax.Normalized = 0;
			nearlineUsed.Normalized = 0;

			base.OnReset();
		}

		/// <summary>
		/// A drive inside a library, autoloader or subsystem is counted with its container.
		/// </summary>
		protected override void OnTapeDriveNode(TapeDriveNode tapeDriveNode)
		{
			if (tapeDriveNode.Parent is StorageNode)
				return;

			AddNearline(tapeDriveNode);
		}

		protected override void OnAutoLoaderNode(AutoLoaderNode autoLoaderNode)
		{
			AddNearline(autoLoaderNode);
		}

		protected override void OnAutomationNode(AutomationNode automationNode)
		{
			AddNearline(automationNode);
		}

		protected override void OnSubSystemNode(SubSystemNode subSystemNode)
		{
			AddNearline(subSystemNode);
		}

		/// <summary>
		/// Each backup job sends its full backup size (BackupSizeAnalyzer.Size) to tape.
		/// </summary>
		protected override void OnPostExecute(Lannoria.Network.Network network)
		{
			ISVNodeMap isvs = network.Query.ISVQuery.FindAll();
			foreach (ISVNode isv in isvs)
			{
				foreach (Job job in isv.Jobs)
				{
					nearlineUsed.Normalized += BackupSizeAnalyzer.Size(job);
				}
			}
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Nearline Maximum : " + nearlineMax.ToString(), TraceLevel.Verbose);
			Trace.WriteLine("Nearline Used : " + nearlineUsed.ToString(), TraceLevel.Verbose);
		}

		#endregion

		/// <summary>
		/// A catalogue device holds its product's capacity; a placeholder holds its volumes.
		/// </summary>
		private void AddNearline(StorageNode storageNode)
		{
			if (storageNode.IsActualDevice)
			{
				nearlineMax.Normalized += ((StorageDevice)storageNode.DeviceDefinition).Capacity.Normalized;
			}
			else
			{
				double before = Maximum.Normalized;
				UpdateCapacities(storageNode);
				nearlineMax.Normalized += Maximum.Normalized - before;
			}
		}

		public override void Update(SummaryNetwork summary)
		{
			summary.NearlineMax.Normalized = nearlineMax.Normalized;
			summary.NearlineUsed.Normalized = nearlineUsed.Normalized;

			base.Update(summary);
		}
	}
}
