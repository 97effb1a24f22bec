/*
 * These classes carry data between the project model and the UI screens. Each screen class derives
 * from Transporter_, holds model references that the caller assigns (Project, Network, Bom,
 * design, solution, Bottlenecks), and exposes UIData properties that rebuild their content from
 * those references each time they are read. A getter sets the format tag on a cached UIData,
 * clears its list and refills it. Dropdown setters copy the incoming UIData back and map its
 * SelectedIndex to a model object through the DataArray that runs parallel to Items. Many getters
 * catch exceptions, write them to Trace and return whatever was filled before the failure.
 */
using Lannoria.Collection;
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Volume;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Path = Lannoria.Network.Node.Application.ISV.Path;

namespace Lannoria.UILogic.Transporter
{
	[System.Serializable]
	public class Transporter_
	{
		/// <summary>
		/// Static, so one value is shared by every instance of every screen class.
		/// </summary>
		public static object currentDevice;
		public Lannoria.Project.Project Project= null;
		/// <summary>
		/// Filled and returned by the datactrtxtScreenTitle getters of the subclasses.
		/// </summary>
		public UIData ScreenTitle= new UIData();
	}

	[System.Serializable]
	public class AssignScheduleScreenData: Transporter_
	{
		/// <summary>
		/// Network.Node is the root passed to Project.GetNodes to find servers; datactrddlVolumes
		/// also casts it to TopologyNode to reach the RAIDs.
		/// </summary>
		public Lannoria.Network.Network Network;
		public Job SelectedJob;
		public VolumeNode SelectedVolume;
		
		public UIData assignSchedulePageUiData= new UIData();
		public UIData assignSchedulePageJobUiData= new UIData();
		public UIData assignSchedulePageServerUiData= new UIData();

		/// <summary>
		/// Lists every job of every ISV on every server. Items holds the job names and DataArray
		/// holds the Job objects at the same positions, so an index in one also identifies the
		/// entry in the other.
		/// </summary>
		public UIData datactrddlBackupJobs
		{
			get
			{
				assignSchedulePageJobUiData.format=EnumDataFormat.DF_DROPDOWNLIST;
				assignSchedulePageJobUiData.drpdwnLstData.Items.Clear();
				assignSchedulePageJobUiData.drpdwnLstData.DataArray.Clear();

				try
				{

					NodeMap nodeMap= Project.GetNodes(EnumNetworkNodeNames.ServerNode, Network.Node);

					int selectedIndex=-1;
					int itemIndex= 0;

					foreach(Node nodeData in nodeMap)
					{
						// A node that is not a ComputerNode throws InvalidCastException here. The
						// catch below then returns the partly filled list with the earlier
						// SelectedIndex left as it was.
						ComputerNode computerNode= (ComputerNode)nodeData;
						
						foreach(ISVNode isvNode in computerNode.ISV)
						{
							foreach(Job jobNode in isvNode.Jobs)
							{
								assignSchedulePageJobUiData.drpdwnLstData.Items.Add(jobNode.Name);
								assignSchedulePageJobUiData.drpdwnLstData.DataArray.Add(jobNode);

								// Jobs are matched by name only, and a later match overwrites an
								// earlier one, so when names repeat the last job with that name is
								// selected.
								if((SelectedJob!=null)&&(SelectedJob.Name.Equals(jobNode.Name)))
									selectedIndex=itemIndex;

								itemIndex++;
							}
						}
					}

					assignSchedulePageJobUiData.drpdwnLstData.SelectedIndex=selectedIndex;

					// Select the last Item in the List, if the Selected Index Does not point to a Valid Index !
					if((selectedIndex==-1)&&(assignSchedulePageJobUiData.drpdwnLstData.Items.Count>0))
						assignSchedulePageJobUiData.drpdwnLstData.SelectedIndex=assignSchedulePageJobUiData.drpdwnLstData.Items.Count-1;

					assignSchedulePageJobUiData.drpdwnLstData.Sort();
				}

				catch(System.Exception ex)
				{
					Trace.WriteLine("Exception in Class "+this.GetType().ToString());
					Trace.WriteLine(ex.Message);
				}

				return assignSchedulePageJobUiData;
			}

			set
			{
				// If the copied SelectedIndex is -1, SelectedJob keeps its previous value.
				assignSchedulePageJobUiData.Copy(value);

				if(assignSchedulePageJobUiData.drpdwnLstData.SelectedIndex!=-1)
					SelectedJob=((Job)assignSchedulePageJobUiData.drpdwnLstData.DataArray[assignSchedulePageJobUiData.drpdwnLstData.SelectedIndex]);
			}
		}

		/// <summary>
		/// 1. Volumes in Server
		/// 2 Volumnes in RAID
		/// </summary>
		public UIData datactrddlVolumes
		{
			// Server volumes are added first, labelled "server\volume", and RAID volumes follow,
			// labelled with the RAID name alone.
			get
			{
				assignSchedulePageServerUiData.format=EnumDataFormat.DF_DROPDOWNLIST;
				
				assignSchedulePageServerUiData.drpdwnLstData.Items.Clear();
				assignSchedulePageServerUiData.drpdwnLstData.DataArray.Clear();

				try
				{
					// 1. Volumes in Server
					NodeMap nodeMap= Project.GetNodes(EnumNetworkNodeNames.ServerNode, Network.Node);

					int selectedIndex=-1;
					int itemIndex= 0;

					string label;

					foreach(Node nodeData in nodeMap)
					{
						ComputerNode computerNode= (ComputerNode)nodeData;
						foreach(HardDiskNode hardDisk in computerNode.HardDiskInternal)
						{
							foreach(VolumeNode volume in hardDisk.Volumes)
							{
								// For example, volume "C:" on server "SRV1" gives the label
								// "SRV1\C:".
								label=computerNode.Name+"\\"+volume.Name;
								assignSchedulePageServerUiData.drpdwnLstData.Items.Add(label);
								assignSchedulePageServerUiData.drpdwnLstData.DataArray.Add(volume);

								// A name match alone is not enough. The selected volume's
								// grandparent must also have the same name as this server, so
								// equally named volumes on two servers stay distinct.
								if((SelectedVolume!=null)&&(SelectedVolume.Name.Equals(volume.Name)) &&
									(((Node)((Node)SelectedVolume.Parent).Parent).Name.Equals(((Node)computerNode).Name)))
									selectedIndex=itemIndex;

								itemIndex++;
							}
						}
					}

					// If the root is not a TopologyNode, this gives null and the loop throws. The
					// catch then skips the selection steps, leaving only server volumes listed and
					// the old SelectedIndex in place.
					TopologyNode topologyNode= Network.Node as TopologyNode;
					foreach(Node nodeData in topologyNode.RAIDs)
					{
						// Entries in RAIDs that are not RAIDNode are skipped.
						RAIDNode raidNode= nodeData as RAIDNode;
						if(raidNode!=null)
						{
							foreach(VolumeNode volume in raidNode.Volumes)
							{
								// Every volume on one RAID gets the same label, so only the
								// DataArray entry tells them apart.
								label=raidNode.Name;
								
								assignSchedulePageServerUiData.drpdwnLstData.Items.Add(label);
								assignSchedulePageServerUiData.drpdwnLstData.DataArray.Add(volume);

								// RAID entries are labelled with the array name alone, and the
								// selection test compares the volume's GUID with the selected
								// volume's GUID.
								if((SelectedVolume!=null)&&(SelectedVolume.GUID.Equals(volume.GUID)))
									selectedIndex=itemIndex;

								itemIndex++;
							}
						}
					}

					assignSchedulePageServerUiData.drpdwnLstData.SelectedIndex=selectedIndex;

					// Select the last Item in the List, if the Selected Index Does not point to a Valid Index !
					if((selectedIndex==-1)&&(assignSchedulePageServerUiData.drpdwnLstData.Items.Count>0))
						assignSchedulePageServerUiData.drpdwnLstData.SelectedIndex=assignSchedulePageServerUiData.drpdwnLstData.Items.Count-1;

					assignSchedulePageServerUiData.drpdwnLstData.Sort();
				}

				catch(System.Exception ex)
				{
					Trace.WriteLine("Exception in Class "+this.GetType().ToString());
					Trace.WriteLine(ex.Message);
				}

				return assignSchedulePageServerUiData;
			}

			set
			{
				assignSchedulePageServerUiData.Copy(value);

				// As with jobs, an index of -1 leaves SelectedVolume unchanged.
				if(assignSchedulePageServerUiData.drpdwnLstData.SelectedIndex!=-1)
					SelectedVolume=(VolumeNode)assignSchedulePageServerUiData.drpdwnLstData.DataArray[assignSchedulePageServerUiData.drpdwnLstData.SelectedIndex];
			}
		}

		/// <summary>
		/// Builds one JobAssignInfo row for each path of each job, describing the path's source
		/// volume and the server that owns it.
		/// </summary>
		public UIData datactrListJobAssignInfo
		{
			get
			{
				try
				{
					assignSchedulePageUiData.format=EnumDataFormat.DF_SCHEDULEINFO;
					assignSchedulePageUiData.jobAssignInfoList.Clear();

					NodeMap nodeMap= Project.GetNodes(EnumNetworkNodeNames.ServerNode, Network.Node);

					// Server Name
					foreach(ComputerNode serverNode in nodeMap)
					{						
						// ISV Name
						foreach(ISVNode isvNode in serverNode.ISV)
						{
							// Job Name
							foreach(Job jobNode in isvNode.Jobs)
							{
								// Path
								foreach(Path pathNode in jobNode.Paths)
								{
									VolumeNode volumeNode= pathNode.FromVolume;

									// Get JobAssignInfo
									JobAssignInfo jobAssigninfo= new JobAssignInfo();
									jobAssigninfo.Type= jobNode.Type.ToString();
									jobAssigninfo.VolumeName= volumeNode.Name;

									// The size text is the value followed directly by the
									// multiplier and unit symbols. For example, 250 with "G" and
									// "B" gives "250GB". The number is formatted with
									// double.ToString in the current culture.
									double val=volumeNode.UsedSize.Value;
									string str=val.ToString();
									str+=volumeNode.UsedSize.Multiplier.Symbol;
									str+=volumeNode.UsedSize.UnitSymbol;
									jobAssigninfo.VolumeSize= str;
									// Location and ComputerNodeID both come from the volume's
									// parent's parent, the same two hops used to match volumes in
									// datactrddlVolumes.
									jobAssigninfo.Location= ((Node)((Node)volumeNode.Parent).Parent).Name;

									jobAssigninfo.JobName= jobNode.Name;
									jobAssigninfo.ComputerNodeID= ((Node)((Node)volumeNode.Parent).Parent).GUID.ToString();
									jobAssigninfo.VolumeNodeID= volumeNode.GUID.ToString();
									jobAssigninfo.Job= jobNode;

									assignSchedulePageUiData.jobAssignInfoList.Add(jobAssigninfo);
								}
							}
						}
					}
				}

				catch(System.Exception ex)
				{
					Trace.WriteLine("Exception in Class "+this.GetType().ToString());
					Trace.WriteLine(ex.Message);
				}

				return assignSchedulePageUiData;
			}

			set
			{
				// Only the UIData is updated; no model object changes.
				assignSchedulePageUiData.Copy(value);
			}
		}

		public UIData datactrtxtScreenTitle
		{
			get
			{
				ScreenTitle.format= EnumDataFormat.DF_STRING;

				// For example, project "Alpha" gives "Alpha: System: Schedule: Assign".
				ScreenTitle.stringData= Project.Name+": System: Schedule: Assign";

				return ScreenTitle;
			}
		}
	}

	public class AuditScreenData: Transporter_
	{
		public UIData auditScreenUiData= new UIData();
		public UIData auditScreenAnnualGrwthUiData= new UIData();
		public UIData auditScreenEstimatedValueUiData= new UIData();
		public UIData auditScreenAuditInfoUiData= new UIData();

		/// <summary>The chosen solution as the engine simulated it.</summary>
		public Network.Network Network= null;

		/// <summary>
		/// Annual growth as an integer percentage entered on the screen; datactrlblEstimatedValue
		/// reads its intData.
		/// </summary>
		public UIData datactrtxtAnnualGrowth
		{
			get
			{
				auditScreenAnnualGrwthUiData.format= EnumDataFormat.DF_INT;
				return auditScreenAnnualGrwthUiData;
			}

			set
			{
				auditScreenAnnualGrwthUiData.Copy(value);
			}
		}

		/// <summary>
		/// Only the format tag is set; the getter fills no content.
		/// </summary>
		public UIData datactrbtnEstimate
		{
			get
			{
				auditScreenUiData.format= EnumDataFormat.DF_BOOL;
				return auditScreenUiData;
			}
		}

		public UIData datactrlblEstimatedValue
		{
			get
			{
				auditScreenEstimatedValueUiData.format= EnumDataFormat.DF_INT;
				// The years until the busiest tape device's backups no longer fit their windows,
				// when the data grows by the annual growth percentage; 0 without growth or usage.
				auditScreenEstimatedValueUiData.intData=0;
				double usage= 0;
				// Each device's usage is the largest session-to-window ratio from Usage, and the
				// maximum over all tape devices is kept.
				foreach (Node device in TapeDevices)
				{
					usage= System.Math.Max(usage, Usage(device));
				}
				if (auditScreenAnnualGrwthUiData.intData > 0 && usage > 0)
				{
					// This gives the largest n with usage × (1 + g/100)^n ≤ 1. For example, usage
					// 0.5 and growth 10 give log 2 / log 1.1 ≈ 7.27, floored to 7. A usage above 1
					// makes the log negative, and Max clamps the result to 0. This getter has no
					// catch, so exceptions reach the caller.
					auditScreenEstimatedValueUiData.intData= System.Math.Max(0, (int)System.Math.Floor(System.Math.Log(1 / usage) / System.Math.Log(1 + auditScreenAnnualGrwthUiData.intData / 100.0)));
				}
				return auditScreenEstimatedValueUiData;
			}
		}

		public UIData datactrAuditInfo
		{
			get
			{
				try
				{
					auditScreenAuditInfoUiData.format= EnumDataFormat.DF_AUDITINFO;
					auditScreenAuditInfoUiData.auditInfoList.Clear();
					// One row for each tape device of the solution, numbered from 1.
					foreach (Node device in TapeDevices)
					{
						AuditInfo info= new AuditInfo();
						// Rows are appended in order, so the count plus one numbers them 1, 2, 3
						// and so on.
						info.CompNum= auditScreenAuditInfoUiData.auditInfoList.Count + 1;
						info.Type= ((IDeviceNode)device).DeviceDefinition.ProductType.Description;
						// Every connector counts toward MaxPorts, and only unconnected ones count
						// toward AvailablePorts. For example, four connectors with one in use give
						// 4 and 3.
						foreach (Lannoria.Network.Connector.Connector port in ((ConnectedNode)device).Connectors)
						{
							info.MaxPorts++;
							if (!port.IsConnected)
							{
								info.AvailablePorts++;
							}
						}
						// Defaults for a standalone tape drive; autoloaders and libraries override
						// them below.
						info.MaxDrives= 1;
						info.AvailableDrives= 0;
						if (device is AutoLoaderNode)
						{
							info.MaxDrives= ((AutoLoaderNode)device).DeviceDefinition.Drive.Max;
							// Free bays are the maximum minus the drives installed. For example, a
							// maximum of 2 with 1 drive installed leaves 1.
							info.AvailableDrives= info.MaxDrives - ((AutoLoaderNode)device).TapeDrives.Count;
						}
						else if (device is AutomationNode)
						{
							info.MaxDrives= ((AutomationNode)device).DeviceDefinition.DriveInfo.MaximumDriveCount;
							info.AvailableDrives= info.MaxDrives - ((AutomationNode)device).TapeDrives.Count;
						}
						// The media the retention policies of the jobs writing to the device keep.
						foreach (Job job in Jobs)
						{
							foreach (Path path in job.Paths)
							{
								if (WritesTo(path, device))
								{
									info.TapesAssigned+= job.MediaRetentionManager.Execute();
									// Stopping at the first matching path adds each job's
									// retention count at most once per device, however many of its
									// paths write there.
									break;
								}
							}
						}
						// Ceiling rounds any fraction up, so a usage of 0.731 shows as 74.
						info.PercentUsage= (int)System.Math.Ceiling(Usage(device) * 100);
						auditScreenAuditInfoUiData.auditInfoList.Add(info);
					}
				}

				catch(System.Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("Exception in class "+this.GetType().ToString());
					System.Diagnostics.Trace.WriteLine(ex.Message);
				}

				return auditScreenAuditInfoUiData;
			}
		}

		/// <summary>
		/// The tape drives, autoloaders and libraries that stand in the network itself.
		/// </summary>
		private System.Collections.ArrayList TapeDevices
		{
			get
			{
				System.Collections.ArrayList devices= new System.Collections.ArrayList();
				foreach (Node node in ((CompoundConnectedNode)Network.Node).SubNodes)
				{
					if (node is TapeDriveNode || node is AutoLoaderNode || node is AutomationNode)
					{
						devices.Add(node);
					}
				}
				return devices;
			}
		}

		/// <summary>
		/// Flattens the jobs of every ISV on every server. It is rebuilt on every access, and Usage
		/// reads it once per device.
		/// </summary>
		private System.Collections.ArrayList Jobs
		{
			get
			{
				System.Collections.ArrayList jobs= new System.Collections.ArrayList();
				foreach (ComputerNode server in Project.GetNodes(EnumNetworkNodeNames.ServerNode, Network.Node))
				{
					foreach (ISVNode isv in server.ISV)
					{
						foreach (Job job in isv.Jobs)
						{
							jobs.Add(job);
						}
					}
				}
				return jobs;
			}
		}

		/// <summary>
		/// A path writes to the device when its target volume is on the device or on one of its drives.
		/// </summary>
		private static bool WritesTo(Path path, Node device)
		{
			// The target volume's parent or grandparent must be the device itself, which covers a
			// volume held directly by the device and one held by a drive inside it.
			return path.ToVolume.Parent == device || path.ToVolume.Parent.Parent == device;
		}

		/// <summary>
		/// The largest share of its job's backup window that a session writing to the device took.
		/// </summary>
		private double Usage(Node device)
		{
			// Divides each matching session's backup window by its job's desired window; jobs with
			// a zero desired window are skipped to avoid dividing by zero. For example, a 3 h
			// session against a 4 h window gives 0.75. The result is 0 when no session matches and
			// can exceed 1.
			double usage= 0;
			foreach (Job job in Jobs)
			{
				foreach (Session session in job.Sessions)
				{
					if (WritesTo(session.Path, device) && job.BackupWindowDesired.TotalSeconds > 0)
					{
						usage= System.Math.Max(usage, session.BackupWindow.TotalSeconds / job.BackupWindowDesired.TotalSeconds);
					}
				}
			}
			return usage;
		}
	}

	[System.Serializable]
	public class BOMScreenData: Transporter_
	{
		public UIData bomBOMInfoUiData= new UIData();
		public UIData bomAccessoryInfoUiData= new UIData();
		public UIData bomNodeIDUiData= new UIData();
		public UIData bomParentNodeIDUiData= new UIData();
		public UIData bomtxtRegion= new UIData();

		/// <summary>
		/// Bom, design and solution are dereferenced directly by the getters, and those getters
		/// have no catch, so they must be assigned before any property is read.
		/// </summary>
		public Lannoria.BillOfMaterial.BOM Bom= null;
		public Design design= null;
		public Solution solution= null;


		public UIData datactrBOMInfo
		{
			get
			{
				bomBOMInfoUiData.format=EnumDataFormat.DF_BOM;
				bomBOMInfoUiData.bomInfoList.Clear();

				BOMInfo bomInfo;
				// Each BOMList entry becomes one row flagged BOMType true, which separates it from
				// accessory rows.
				foreach(Lannoria.BillOfMaterial.BOM._BOMType bomType in Bom.BOMList)
				{
					bomInfo= new BOMInfo();
	
					bomInfo.BOMType= true;
					bomInfo.PartNumber=	bomType.PartNumber;
					bomInfo.Description= bomType.Description;
					bomInfo.Quantity= (int)bomType.Quantity;
					bomInfo.Price= bomType.Price;

					bomBOMInfoUiData.bomInfoList.Add(bomInfo);
				}

				return bomBOMInfoUiData;
			}

			set
			{
				// The setters catch and trace exceptions from Copy, unlike the getters of this
				// class.
				try{
					bomBOMInfoUiData.Copy(value);
				}

				catch(System.Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("Exception in class "+this.GetType().ToString());
					System.Diagnostics.Trace.WriteLine(ex.Message);
				}
			}
		}

		public UIData datactrAccessoryInfo
		{
			get
			{
				bomAccessoryInfoUiData.format=EnumDataFormat.DF_BOM;
				bomAccessoryInfoUiData.bomInfoList.Clear();

				BOMInfo bomInfo;
				foreach(Lannoria.BillOfMaterial.BOM._BOMType bomType in Bom.AccessoriesList)
				{
					// Only accessories whose Type is false are listed; all others are skipped.
					if(bomType.Type==false)
					{
						bomInfo= new BOMInfo();
	
						bomInfo.BOMType= false;
						bomInfo.PartNumber=	bomType.PartNumber;
						bomInfo.Description= bomType.Description;
						bomInfo.Quantity= (int)bomType.Quantity;
						bomInfo.Price= bomType.Price;

						bomAccessoryInfoUiData.bomInfoList.Add(bomInfo);
					}
				}

				return bomAccessoryInfoUiData;
			}

			set
			{
				try{
					bomAccessoryInfoUiData.Copy(value);
				}

				catch(System.Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("Exception in class "+this.GetType().ToString());
					System.Diagnostics.Trace.WriteLine(ex.Message);
				}
			}
		}

		public UIData datactrtxtScreenTitle
		{
			get
			{
				ScreenTitle.format= EnumDataFormat.DF_STRING;
				
				// For example, project "P", design "D" and solution "S" give "P: System: D:
				// Solution Sets: S: BOM".
				ScreenTitle.stringData= Project.Name+": System: "+design.Name+": Solution Sets: "+solution.Name+": BOM";

				return ScreenTitle;
			}
		}

		/// <summary>
		/// Solution node id
		/// </summary>
		public UIData datactrNodeIDUiData
		{
			get
			{
				bomNodeIDUiData.format= EnumDataFormat.DF_STRING;
				bomNodeIDUiData.stringData= solution.GUID.ToString();
				return bomNodeIDUiData;
			}
		}

		/// <summary>
		/// design's name
		/// </summary>
		public UIData datactrParentNodeIDUiData
		{
			get
			{
				bomParentNodeIDUiData.format= EnumDataFormat.DF_STRING;
				bomParentNodeIDUiData.stringData= design.Name;
				return bomParentNodeIDUiData;
			}
		}

		/// <summary>
		/// 1st region
		/// </summary>
		public UIData datactrtxtRegion
		{
			get
			{
				bomtxtRegion.format= EnumDataFormat.DF_STRING;

				string regionName= string.Empty;

				// Only the first region is used; with no regions the text stays empty.
				foreach(Lannoria.Common.Geography.Country regionData in design.PreferencesParameters.Regions)
				{
					regionName= regionData.Name;
					break;
				}

				bomtxtRegion.stringData= regionName;
				return bomtxtRegion;
			}
		}
	}

	/// <summary>
	/// Bottleneck Screen Transporter
	/// </summary>
	public class BottleneckScreenData: Transporter_
	{
		public UIData bottleneckUiData= new UIData();

		public NodeMap Bottlenecks= null;

		public UIData datactrListBottleneckInfo
		{
			get
			{
				int count=	Bottlenecks.Count;
				bottleneckUiData.bottleneckInfoList.Clear();

				bottleneckUiData.format=EnumDataFormat.DF_BOTTLENECKINFO;
		
				BottleneckInfo bottleneckInfo;
				IDeviceNode deviceNode;
				// Each bottleneck node is cast to IDeviceNode. There is no catch here, so a node
				// of another type throws to the caller.
				foreach(Node nodeData in Bottlenecks)
				{
					bottleneckInfo= new BottleneckInfo();
					bottleneckInfo.Device= nodeData.Name;
					deviceNode= (IDeviceNode)nodeData;
					bottleneckInfo.Description= deviceNode.DeviceDefinition.ProductType.Description;
					// The bandwidth columns are always left as empty strings.
					bottleneckInfo.MaxBandwidth= string.Empty;
					bottleneckInfo.CalculatedBandwidth= string.Empty;
				
					bottleneckUiData.bottleneckInfoList.Add(bottleneckInfo);
				}

				return bottleneckUiData;
			}
		}
	}
}
