/*
 * Supplies the summary page of one solution: the chosen data-protection software, the catalog of
 * supported ones, the servers and their volumes in the project's equipment, the backup schedule of
 * the simulated network, and the bill of materials. Each getter resets its own cached UIData,
 * refills it from Bom, design, solution, Network or Project, and returns that same object. All
 * four fields must therefore be set before the page reads. Server data is looked up again on every
 * read through Project.GetNodes, so edits to the equipment show up without rebuilding this object.
 */
using System;
using System.Collections;

using Lannoria.Product.Manager;
using Lannoria.Product;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node;
using Lannoria.UILogic.Screens.Control;
using Lannoria.Network;
using Lannoria.Project;
using Lannoria.Network.Node.Device;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.BillOfMaterial;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Application;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Collection;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Node.Device.Storage;


namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class SummaryScreenData : Transporter_
	{
		#region member data
		public BOM Bom = null;
		public Design design = null;
		public Solution solution = null;
		/// <summary>The solution as the engine simulated it.</summary>
		public Network.Network Network = null;
		#endregion member data

		#region Public member methods

		public UIData summaryUiData = new UIData(); 
		public UIData summaryISVNameUiData = new UIData();
		public UIData summarySupportedISVUiData = new UIData();

		public UIData summaryServerCountUiData = new UIData();
		public UIData summaryServerSumamryUiData = new UIData();
		public UIData summaryVolumeSumamryUiData = new UIData();

		public UIData summaryScheduleSumamryUiData = new UIData();
		public UIData summaryBOMSummaryUiData = new UIData();
		private UIData summaryNodeIDUiData = new UIData();
		private UIData summaryParentNodeIDUiData = new UIData();


		#region Control data setters and getters

		public UIData datactrUiDataProtectionSWName
		{
			get{
				summaryISVNameUiData.format = EnumDataFormat.DF_STRING;

				// Only the first preferred software is shown. With none, the name already in the
				// cached object is left untouched.
				if ( design.PreferencesParameters.DataProtectionSoftware.Count > 0 )
				{
					// The preference entry is used as a key into the ISV manager's map, which
					// resolves it to the catalog entry whose display name is shown.
					ISV s = ManagerDevice.Instance().ManagerApplication.ManagerISV
						[design.PreferencesParameters.DataProtectionSoftware[0]];
					summaryISVNameUiData.summaryInfo.DataProtectionSoftware = s.ProductType.DisplayName;
				}
				return summaryISVNameUiData; 
			}		
		}

		public UIData datactrSupportedUiDataProtectionSW
		{
			get { 
				summarySupportedISVUiData.format = EnumDataFormat.DF_ARRAYLIST;
				// Lists every ISV the catalog knows, in map order, not just the ones the design
				// selected. The fresh ArrayList then replaces the cleared one.
				summarySupportedISVUiData.summaryInfo.supporteddataprotectionsoftware.Clear();
				ArrayList arlSws = new ArrayList();
				ISVMap map = ManagerDevice.Instance().ManagerApplication.ManagerISV;
				foreach (ISV s in map)
				{
					arlSws.Add( s.ProductType.DisplayName );
				}
				summarySupportedISVUiData.summaryInfo.supporteddataprotectionsoftware = arlSws;
				return summarySupportedISVUiData; 
			}
		}

		public UIData datactrServerCount
		{
			get{
				// Counts ServerNode entries found under the equipment root. The same query drives
				// the server and volume tables below.
				Lannoria.Network.Collection.NodeMap nodes = this.Project.GetNodes(EnumNetworkNodeNames.ServerNode,this.Project.Equipment.Node);
				summaryServerCountUiData.format = EnumDataFormat.DF_INT;
				summaryServerCountUiData.summaryInfo.ServerCount = ( nodes.Count );
				return summaryServerCountUiData;
			}
			set	
			{
			}
		}
		
		public UIData datactrServerSumamry
		{
			get { 
				summaryServerSumamryUiData.format = EnumDataFormat.DF_SERVERINFO;
				summaryServerSumamryUiData.summaryInfo.servrInfoList.Clear();
				Lannoria.Network.Collection.NodeMap nodes = this.Project.GetNodes(EnumNetworkNodeNames.ServerNode,this.Project.Equipment.Node);
				foreach ( Lannoria.Network.Node.Device.Computer.ServerNode server in nodes )
				{
					Server cmpServer = server.DeviceDefinition;

					ServerInfo servrInfo = new ServerInfo();
					servrInfo.Name = (server.Name);
					// A server without a catalog definition keeps an unset Type rather than
					// failing.
					if ( cmpServer != null )
						servrInfo.Type = ( cmpServer.ProductType.DisplayName );
					// DiskStorage holds the number of internal disks as text, not a capacity.
					servrInfo.DiskStorage = ( server.HardDiskInternal.Count.ToString() );
					servrInfo.HBACount = ( server.StorageControllerCards.Count );
				
					// The first OS whose definition is known names the server's OS, and later ones
					// are skipped. With none, OS stays unset.
					foreach ( OSNode os in server.OS )
					{
						if ( os.DeviceDefinition != null )
						{
							servrInfo.OS = ( os.DeviceDefinition.ProductType.DisplayName );
							break;
						}
					}

					summaryServerSumamryUiData.summaryInfo.servrInfoList.Add( servrInfo );
				}
				return summaryServerSumamryUiData; 
			}
		}
		
		public UIData datactrVolumeSumamry
		{
			get { 
				summaryVolumeSumamryUiData.format = EnumDataFormat.DF_VOLUMELIST;
				summaryVolumeSumamryUiData.summaryInfo.volumeInfoList.Clear();
				Lannoria.Network.Collection.NodeMap nodes = this.Project.GetNodes(EnumNetworkNodeNames.ServerNode,this.Project.Equipment.Node);
				foreach ( Lannoria.Network.Node.Device.Computer.ServerNode server in nodes)
				{
					Server cmpServer = server.DeviceDefinition;
					string strControllerName = string.Empty;
					// Looked up once per server, so every volume row of that server shows the same
					// controller, or an empty name when there is no definition.
					if ( server.Motherboard.StorageController.DeviceDefinition != null )
					{
						strControllerName = server.Motherboard.StorageController.DeviceDefinition.ProductType.DisplayName;
					}
					// Adds one row per volume of each internal disk. Servers with no internal
					// disks or no volumes add no rows.
					foreach ( HardDiskNode disk in server.HardDiskInternal )
					{
						foreach ( VolumeNode volume in disk.Volumes )
						{
							VolumeInfo volumeInfo = new VolumeInfo();
							volumeInfo.ServerName = ( server.Name );
							volumeInfo.VolumeName = ( volume.Name );
							// Convert.ToInt32 throws OverflowException if the size exceeds the
							// Int32 range.
							volumeInfo.Capacity = Convert.ToInt32( volume.MaxSize.Value );
							volumeInfo.ControllerName = strControllerName;
							// Retention, backup type and restore time are filled with zero and
							// empty strings here.
							volumeInfo.RetainedFullSets = 0;
							volumeInfo.BackupType = string.Empty;
							volumeInfo.RestoreTime = string.Empty;
							summaryVolumeSumamryUiData.summaryInfo.volumeInfoList.Add( volumeInfo );
						}
					}
				}
				return summaryVolumeSumamryUiData; 
			}
		}

		public UIData datactrScheduleSumamry
		{
			get{ 
				summaryScheduleSumamryUiData.format = EnumDataFormat.DF_SERVERINFO;
				summaryScheduleSumamryUiData.summaryInfo.scheduleViewInfoList.Clear();
				// Rows come from ScheduleViewScreenData.AddSessions, fed with the project and the
				// simulated Network, so Network must be set.
				ScheduleViewScreenData.AddSessions(summaryScheduleSumamryUiData.summaryInfo.scheduleViewInfoList, Project, Network);
				return summaryScheduleSumamryUiData; 
			}
		}

		public UIData datactrBOMSumamry
		{
			get { 
				summaryBOMSummaryUiData.format = EnumDataFormat.DF_BOM;
				summaryBOMSummaryUiData.summaryInfo.bomInfoList.Clear();

				// Main parts come first, flagged BOMType true. Accessories follow with false,
				// which is how the merged list tells them apart.
				foreach ( BOM._BOMType bomtype in Bom.BOMList )
				{
					BOMInfo bomInfo = new BOMInfo();
					bomInfo.BOMType = ( true );
					bomInfo.PartNumber = ( bomtype.PartNumber );
					bomInfo.Description = ( bomtype.Description );
					bomInfo.Quantity = (int)( bomtype.Quantity );
					bomInfo.Price = ( bomtype.Price );
					summaryBOMSummaryUiData.summaryInfo.bomInfoList.Add( bomInfo );
				}

				foreach ( BOM._BOMType accType in Bom.AccessoriesList )
				{
					BOMInfo bomInfo = new BOMInfo();
					bomInfo.BOMType = ( false );
					bomInfo.PartNumber = ( accType.PartNumber );
					bomInfo.Description = ( accType.Description );
					bomInfo.Quantity = (int)( accType.Quantity );
					bomInfo.Price = ( accType.Price );

					summaryBOMSummaryUiData.summaryInfo.bomInfoList.Add( bomInfo );
				}
			
				return summaryBOMSummaryUiData; 
			}
		}

		#region Custom data setters and getters
		public UIData datactrtxtScreenTitle
		{
			get{ 
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				// For project P1, design D1 and solution S2 this gives "P1: System: D1: Solution
				// Sets: S2: Summary".
				ScreenTitle.stringData = this.Project.Name + ": System: " 
					+ design.Name + ": Solution Sets: "
					+ this.solution.Name + ": Summary";  
				return ScreenTitle; 
			}
		}

		public UIData datactrNodeIDUiData
		{
			get{ 
				summaryNodeIDUiData.format = EnumDataFormat.DF_STRING;
				summaryNodeIDUiData.stringData = ( solution.GUID.ToString() );
				return summaryNodeIDUiData; 
			}
		}
		public UIData datactrParentNodeIDUiData
		{
			get{ 
				summaryParentNodeIDUiData.format = EnumDataFormat.DF_STRING;
				// The parent ID is the design's Name, the same value SolutionSummaryScreenData
				// puts in ParentNodeId.
				summaryParentNodeIDUiData.stringData = ( design.Name );
				return summaryParentNodeIDUiData; 
			}
		}

		#endregion Custom data setters and getters

		#endregion Control data setters and getters
		
		#endregion Public member methods
	}
}
