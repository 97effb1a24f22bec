using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Parser
{
	/// <summary>
	/// Extends functionality of <see cref="TopologyParser"/> to visit <see cref="TapeDriveNode"/>, <see cref="HardDiskNode"/>, and <see cref="OpticalNode"/>
	/// </summary>
	public abstract class StorageParser : TopologyParser
	{
		#region Overrides
		/// <summary>
		/// Sealed so derived parsers must use the per-type callbacks; the else-if chain means only
		/// the first matching type is called.
		/// </summary>
		protected sealed override void OnStorageNode(StorageNode storageNode)
		{
			//-- Tape Drive --
			if (storageNode is TapeDriveNode)
			{
				OnTapeDriveNode((TapeDriveNode)storageNode);
			}

			//-- Hard Disk --
			else if (storageNode is HardDiskNode)
			{
				OnHardDiskNode((HardDiskNode)storageNode);
			}

			//-- Optical -- 
			else if (storageNode is OpticalNode)
			{
				OnOpticalNode((OpticalNode)storageNode);
			}

			//-- Raid --
			else if (storageNode is RAIDNode)
			{
				OnRAIDNode((RAIDNode)storageNode);
			}
			//-- Automation --
			else if (storageNode is AutomationNode)
			{
				OnAutomationNode((AutomationNode)storageNode);
			}
			//-- Auto Loader --
			else if (storageNode is AutoLoaderNode)
			{
				OnAutoLoaderNode((AutoLoaderNode)storageNode);
			}
			//-- Subsystem-- 
			else if (storageNode is SubSystemNode)
			{
				OnSubSystemNode((SubSystemNode)storageNode);
			}

			// Base is a no-op but called for consistency with the chain.
			base.OnStorageNode(storageNode);
		}

		#endregion Overrides

		#region Virtuals

		/// <summary>Called upon visiting <see cref="TapeDriveNode"/>s</summary>
		protected virtual void OnTapeDriveNode(TapeDriveNode tapeDriveNode)
		{
		}

		/// <summary>Called upon visiting <see cref="HardDiskNode"/>s</summary>
		protected virtual void OnHardDiskNode(HardDiskNode hardDiskNode)
		{
		}

		/// <summary>Called upon visiting <see cref="OpticalNode"/>s</summary>
		protected virtual void OnOpticalNode(OpticalNode opticalNode)
		{
		}

		/// <summary>Called upon visiting <see cref="RAIDNode"/>s</summary>
		protected virtual void OnRAIDNode(RAIDNode raidNode)
		{
		}

		/// <summary>Called upon visiting <see cref="AutomationNode"/>s</summary>
		protected virtual void OnAutomationNode(AutomationNode automationNode)
		{
		}

		/// <summary>Called upon visiting <see cref="AutoLoaderNode"/>s</summary>
		protected virtual void OnAutoLoaderNode(AutoLoaderNode autoLoaderNode)
		{
		}

		/// <summary>Called upon visiting <see cref="SubSystemNode"/>s</summary>
		protected virtual void OnSubSystemNode(SubSystemNode subSystemNode)
		{
		}
		
		#endregion Virtuals
	}
}
