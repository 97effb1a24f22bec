/*
 * Builds a bill of material for a network solution. GenerateBOM flattens the solution topology
 * into solutionNodeMap and skips devices that both networks report. For each remaining supported
 * device it adds part numbers to BOMList and media accessory lines to AccessoriesList.
 * Autoloaders, automations, subsystems and tape drives go through dedicated helpers, which bill
 * chassis, extra drives, embedded routers, cluster kits, cleaning cartridges and accessories,
 * while drives inside those libraries are left to their parent. Part numbers pass an installation
 * and geography filter in FillTempList and are merged by value in AddPartNumber, and the scratch
 * lists tempPartNumberList and SparePartNumbers are shared between helpers in a fixed
 * fill-use-clear order.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using Lannoria.Collection;
using Lannoria.Diagnostics;
using Lannoria.Product;
using Lannoria.Product.Collection;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Accessories;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network;

using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Collection;

#endregion

#region Type Defintions

namespace Lannoria.BillOfMaterial
{
  #region BOM

	[Serializable] 
	public class BOM
	{	
		#region public members

    /// <summary>
    /// Bill lines keyed by part number string. AddPartNumber adds to the quantity of an existing
    /// entry and marks new entries with Type true. The list is cleared at the start of each
    /// GenerateBOM call that gets past its root check.
    /// </summary>
    public Lannoria.BillOfMaterial.Collection.BOMTypeMap BOMList = new Lannoria.BillOfMaterial.Collection.BOMTypeMap();
    /// <summary>
    /// Media accessory lines, keyed the same way and filled only through FillAccessoriesList. Each
    /// hit adds one to the quantity, and entries carry Type false.
    /// </summary>
    public Lannoria.BillOfMaterial.Collection.BOMTypeMap AccessoriesList = new Lannoria.BillOfMaterial.Collection.BOMTypeMap();

		#endregion 

    #region private members

    /// <summary>
    /// Region compared against each part number's geography in FillTempList and
    /// FillSparePartNumbers. Part numbers with no geography, an empty one, or REGION_ALL pass
    /// whatever this holds.
    /// </summary>
    private string geography = "US";
    /// <summary>
    /// Quantity billed for each distinct media name collected during GenerateBOM. It is not
    /// multiplied by the number of devices using that media.
    /// </summary>
    private uint tapeMediaCount = 0x000;

    private NodeMap existingNodeMap = new NodeMap();
    /// <summary>
    /// Flattened set of solution nodes, deduplicated by GUID and rebuilt by each GenerateBOM call.
    /// </summary>
    private NodeMap solutionNodeMap = new NodeMap();
    
    /// <summary>
    /// Scratch list of DriveType candidates. FillTempList builds it, and AddBOMInfo,
    /// AddDrivesBOMInfo and GetMinimumDriveCount read it. AddBOMInfo clears it, so it must not run
    /// between filling this list and the drive selection that reads it.
    /// </summary>
    [NonSerialized]
    private ArrayList tempPartNumberList = new ArrayList();
    
    /// <summary>
    /// Geography-filtered spare drive part numbers. FillSparePartNumbers fills this list,
    /// AddSparePartsToBOMList consumes it, and the automation billing path clears it after each
    /// library.
    /// </summary>
    [NonSerialized]
    private PartNumberCollection SparePartNumbers = new PartNumberCollection();

    #endregion

    #region constructor

    public BOM() : base()
		{
      // noop
    }

    #endregion

    #region public properties

    /// <summary>
    /// Changing the region affects only bills generated afterwards; lines already in BOMList are
    /// not filtered again.
    /// </summary>
    public string Geography
    {
      get 
      {               
        return geography;
      }
      set
      {
        geography = value;
      }
    }
    /// <summary>
    /// Applied by AddMediaPartNumber(StringCollection) to every collected media name.
    /// </summary>
    public uint TapeMediaCount
    {
      get
      {
        return tapeMediaCount;
      }
      set
      {
        tapeMediaCount = value;
      }
    }
    #endregion

    #region public methods
    private void RemoveExistingDevices()
    {
    
    }

    [Obsolete]    
    private bool UpdateDeviceList(TopologyNode solTopologyNode)
    {
      if (solTopologyNode == null)
      {
        return false;
      }

      FillNodeMap(solTopologyNode, solutionNodeMap);
      
      foreach (Node node in solutionNodeMap)
      {
        if (solutionNodeMap.Contains(node.GUID))
        {                    
        }
        
      }              

      return true;
    }
    
    /// <summary>
    /// Adds every device directly under the topology node to the map, and through AddNodeToMap the
    /// sub-nodes of compound devices at any depth. Returns false without touching the map when
    /// either argument is null.
    /// </summary>
    public bool FillNodeMap(TopologyNode node, NodeMap nodeMap)
    {
      if (node == null)
      {
        return false;
      }

      if (nodeMap == null)
      {
        return false;
      }

      foreach (Node subNode in node.Devices)
      {
        AddNodeToMap(subNode, nodeMap);
      }
     
      return true;
    }

    /// <summary>
    /// Stores the node only if its GUID is absent, then descends into a CompoundConnectedNode's
    /// sub-nodes whether or not the node itself was new. A child reached twice is therefore still
    /// stored once.
    /// </summary>
    private void AddNodeToMap(Node node, NodeMap nodeMap)
    {
      if (!nodeMap.Contains(node.GUID))
      {
        nodeMap.Add(node);
      }

      if (node is CompoundConnectedNode)
      {
        CompoundConnectedNode compoundNode = (CompoundConnectedNode)node;

        // add all the subnodes of this compound node
        foreach (Node subNode in compoundNode.SubNodes)
        {
          AddNodeToMap(subNode, nodeMap);
        }
      }
      return;
    }
    
		/// <summary>
		/// Returns true after rebuilding both lists from the devices that the two networks do not
		/// both report. Returns false when the solution's root is not a TopologyNode.
		/// </summary>
		public bool GenerateBOM(Lannoria.Network.Network solution, Lannoria.Network.Network equipment)
		{      
      // The check comes before the clearing below, so a rejected call leaves the previous bill in
      // place.
      if(!(solution.Node is TopologyNode))
			{
        return false;
      }
      
      #region Clear existing BOM and Accessory List

      // The lists and the node map are rebuilt on every call so that repeated generation does not
      // accumulate quantities, and devices taken out of the solution leave the bill.
      BOMList.Clear();			      
      AccessoriesList.Clear();			                
      solutionNodeMap.Clear();

      #endregion

      FillNodeMap((TopologyNode)solution.Node, solutionNodeMap);
		  
			// Each media name is kept once, so two drives using the same media yield a single
			// media line.
			StringCollection MediaNames = new StringCollection();
      MediaNames.Clear();

    
			// Nodes that are not IDeviceNode are ignored.
			foreach (Node node in this.solutionNodeMap)
			{
        if (node is IDeviceNode)
				{
          IDeviceNode deviceNode = (IDeviceNode)node;
                    
          // When both network queries report the device, it counts as already present and nothing
          // is billed for it.
          bool existInSolution = equipment.Query.Nodes.ExistDevice(deviceNode);                    
          bool existInEquipment = solution.Query.Nodes.ExistDevice(deviceNode);
                    
          if (existInSolution && existInEquipment) continue;

          // are they in conflict??
          if (!existInEquipment && existInSolution)
          {
            // When only the equipment network's query reports the device, a warning is traced and
            // the device is not billed.
            Lannoria.Diagnostics.Trace.WriteLine(GetType().Name + " : Indeterminate condition in determining if device is new or existing." + 
                                              "[" +deviceNode.DeviceDefinition.ProductType.DisplayName + "]", Lannoria.Diagnostics.TraceLevel.Warning);
          }
          // its in the solution, but not in the equipment, 
          else if ( !(node.Parent is Lannoria.Network.Node.Device.Storage.AutomationNode)  &&
                    !(node.Parent is Lannoria.Network.Node.Device.Storage.SubSystemNode)   &&
                    !(node.Parent is Lannoria.Network.Node.Device.Storage.AutoLoaderNode)  &&
                    deviceNode.DeviceDefinition != null                                 &&
                     !deviceNode.DeviceDefinition.ProductType.ProductLifeCycle.Equals(Lannoria.Product.Definition.ProductType.EnumProductLifeCycle.obsolete.ToString()) &&
                     !deviceNode.DeviceDefinition.ProductType.ProductLifeCycle.Equals(Lannoria.Product.Definition.ProductType.EnumProductLifeCycle.notsupported.ToString()) &&
                     !deviceNode.DeviceDefinition.ProductType.ProductLifeCycle.Equals(Lannoria.Product.Definition.ProductType.EnumProductLifeCycle.endoflife.ToString())
                  )
          {                    
            // Reached only for devices that have a definition, whose life cycle is not obsolete,
            // notsupported or endoflife, and whose parent is not an automation, subsystem or
            // autoloader. Drives inside those libraries are billed through their parent's helpers
            // instead.
            if (node is AutoLoaderNode)
            {
              AddAutoloaderDrivePartNoToBOM((AutoLoaderNode)node);
              AddAutoloaderAccessoriesInfo(node);
              GetAutoloaderTapeMedia(node, ref MediaNames);
              AddAutoloaderCleaningPartNumber((AutoLoaderNode)node);
            }
            else if (node is AutomationNode)
            {
              AddAutomationDrivePartNoToBOM((AutomationNode)node);
              AddAutomationAccessoriesInfo(node);
              GetAutomationTapeMedia(node, ref MediaNames);
              AddAutomationCleaningPartNumber((AutomationNode)node);
            }
						else if (node is TapeDriveNode)
						{
							AddTapeDrivePartNoToBOM((TapeDriveNode)node);                      
							AddTapeDriveAccessoriesInfo(node);
							GetTapeDriveTapeMedia(node, ref MediaNames);
              AddTapeDriveCleaningPartNumber(((TapeDriveNode)node).DeviceDefinition, 1);
						}                    
            else if (node is SubSystemNode)
            {
              // A subsystem's own part numbers are not billed here; only its drives' accessories
              // and media are.
              AddSubSystemAccessoriesInfo(node);
              GetSubSystemTapeMedia(node, ref MediaNames);
            }
						else
						{
							// Any other device type bills its own part numbers once through the
							// installation and geography filter.
							AddBOMInfo(deviceNode.DeviceDefinition.ProductType.arrPartNumber, 1);
						}
          }
        }
      }

      // Media is billed after the walk so that each distinct name becomes one line at
      // TapeMediaCount.
      AddMediaPartNumber(MediaNames);

      return (true);

    }
    
    #region for drives

    /// <summary>
    /// Bills the drive's own filtered part numbers once. Returns false for a null node or a node
    /// without a definition.
    /// </summary>
    private bool AddTapeDrivePartNoToBOM(Lannoria.Network.Node.Device.Storage.TapeDriveNode tapeDriveNode)
    {
      if (tapeDriveNode == null)                      
      {
        return false;
      }

      if (tapeDriveNode.DeviceDefinition == null)
      {
        return false;
      }
      Lannoria.Product.Definition.Storage.TapeDrive tapeDrive = tapeDriveNode.DeviceDefinition;      


      AddBOMInfo(tapeDrive.ProductType.arrPartNumber, 1);
      return true;
    }

    /// <summary>
    /// Bills the autoloader's own filtered part numbers once. Returns false for a null node or
    /// definition.
    /// </summary>
    private bool AddAutoloaderDrivePartNoToBOM(AutoLoaderNode autoLoaderNode)
    {
      if (autoLoaderNode == null)                      
      {
        return false;
      }

      if (autoLoaderNode.DeviceDefinition == null)
      {
        return false;
      }


      int usedDrives = autoLoaderNode.TapeDrives.Count;

      AutoLoader autoLoader = autoLoaderNode.DeviceDefinition;

      AddBOMInfo(autoLoader.ProductType.arrPartNumber, 1);

      return true;
    }

    /// <summary>
    /// With a single PartNumber on the product type, that part is added once and drives beyond its
    /// Drives count are billed as spare parts. For example, Drives 2 with 5 installed drives adds 3
    /// of each spare part number. Otherwise the filtered part-number list is used: several
    /// candidates go through the greedy selection in AddDrivesBOMInfo, and a single candidate is
    /// added once. Embedded routers and drive cluster kits follow in both cases.
    /// </summary>
    private bool AddAutomationDrivePartNoToBOM(AutomationNode automationNode)
    {
      if (automationNode == null)  
      {                    
        return false;
      }

      if (automationNode.DeviceDefinition == null)
      {
        return false;
      }


      int usedDrives = automationNode.TapeDrives.Count;      
      int maxDrives = automationNode.DeviceDefinition.DriveInfo.MaximumDriveCount;

      Automation automation = automationNode.DeviceDefinition;

      // Rack-mount part numbers stay among the candidates only when the product offers a Rack
      // configuration.
      bool rackmountSupport = RackMountSupport(automationNode.DeviceDefinition.ProductType);
      if (automationNode.DeviceDefinition.ProductType.PartNumber != null)
      {                                
        AddPartNumber(automationNode.DeviceDefinition.ProductType.PartNumber, 1);

        int drives = automationNode.DeviceDefinition.ProductType.PartNumber.Drives;
                              		                
        // if we have more drives than the AutomationNode supports...
        if (usedDrives > drives)
        {                    
          // The spare list must be filled before AddSparePartsToBOMList reads it.
          FillSparePartNumbers(automation.DriveInfo.spareDrivePartNumber);						        
          AddSparePartsToBOMList(usedDrives - drives);
        }                                                    
        // Cleared so this library's spare part numbers do not carry into later devices.
        SparePartNumbers.Clear();
      }
      else
      {            
        // FillTempList must run before AddDrivesBOMInfo and the single-candidate branch, which
        // read tempPartNumberList.
        FillTempList(automationNode.DeviceDefinition.ProductType.arrPartNumber, rackmountSupport);                    
        FillSparePartNumbers(automation.DriveInfo.spareDrivePartNumber);						
          		
		    if(tempPartNumberList.Count > 1)
        {
          AddDrivesBOMInfo(automationNode, usedDrives);
        }                          
		  
        else if (tempPartNumberList.Count > 0)
        {
          AddPartNumber(((DriveType)tempPartNumberList[0]).partNumber, 1);
        }

        SparePartNumbers.Clear();
        // Both scratch lists are emptied so the next device starts from empty lists.
        tempPartNumberList.Clear();                            
      }

      AddEmbeddedRouterPartNumber(automationNode);
      
      
      int clusterKits = automationNode.DriveClusterKitCount;
      if (clusterKits > 0)
      {
        // Each kit adds one of every filtered kit part number; for example, 2 kits adds quantity 2
        // to each.
        AddBOMInfo(automationNode.DriveClusterKitDefinition.arrPartNumber, (uint)clusterKits);
      }
      return true;
    }
    #endregion
    #region Helper methods    

    #region Embedded Routers
    /// <summary>
    /// Bills routers attached to the automation beyond those already embedded in its part number.
    /// Returns true with nothing added when there are no bridges, and false when the definition or
    /// part number is missing.
    /// </summary>
    private bool AddEmbeddedRouterPartNumber(AutomationNode automationNode)
    {
      if (automationNode == null)
      {
        return false;
      }

      if (automationNode.DeviceDefinition == null)
      {
        return false;
      }
      
      if (automationNode.Bridges.Count <= 0) return true;
      

      Automation automation = automationNode.DeviceDefinition;

      if (automation == null)
      {
        return false;
      }

      if (automationNode.DeviceDefinition.ProductType.PartNumber == null)
      {
        return false;
      }

      PartNumber partNumber = automationNode.DeviceDefinition.ProductType.PartNumber;

      // find count of embedded routers
      int routersOnAuto = automationNode.Bridges.Count - partNumber.EmbeddedRouter.Count;

      if (routersOnAuto > 0)
      {
        string routerName = automationNode.DeviceDefinition.EmbeddedFCRouter.Bridge;
        
        Lannoria.Product.Definition.Network.Bridge router = null;
        // The router is looked up in the bridge catalogue by the definition's name. An empty name,
        // or a name the catalogue does not hold, adds nothing.
        if (!routerName.Equals(String.Empty))
        {
          router = (ManagerDevice.Instance().ManagerNetwork.ManagerBridge.Query.FindByName(routerName) as Lannoria.Product.Definition.Network.Bridge);
        }
        if (router != null)
        {
          AddBOMInfo(router.ProductType.arrPartNumber, (uint)routersOnAuto);
        }
      }                                        
      return true;
    }
    #endregion
    #region Drive Selection Algorithm

    /// <summary>
    /// Returns the candidate with the fewest drives in tempPartNumberList; on a tie the earliest
    /// entry wins because only a strictly smaller count replaces it.
    /// </summary>
    DriveType GetMinimumDriveCount()
    {
      int minimumDriveCount = int.MaxValue;
      int index = 0;
      for (int i = 0; i < tempPartNumberList.Count; ++i)
      {
        DriveType dType = (DriveType)tempPartNumberList[i];
        if (dType.driveCnt < minimumDriveCount)
        {
          minimumDriveCount = dType.driveCnt;
          index = i;
        }
      }

      return (DriveType)tempPartNumberList[index];
    }

    /// <summary>
    /// Greedy drive fitting over tempPartNumberList. It picks the candidate with the largest drive
    /// count not above usedDrives, bills it once, and recurses on the remainder. The list is never
    /// refilled during the recursion.
    /// </summary>
    bool AddDrivesBOMInfo(IDeviceNode deviceNode, int usedDrives)
    {
      if (deviceNode == null)  
      {                    
        return false;
      }

      if (deviceNode.DeviceDefinition == null)
      {
        return false;
      }

      if (usedDrives < 0)
      {
        return false;
      }

      // -1 marks that no candidate has been chosen; every real candidate count is at least 0, so
      // the first one that fits replaces it.
      int specificDriveIndex = -1;
      int maxCount = -1;      
      for (int i = 0; i < tempPartNumberList.Count; ++i)
      {
        DriveType dType = (DriveType)tempPartNumberList[i];
          
        if (dType.driveCnt <= usedDrives &&                              
            dType.driveCnt > maxCount)
        {
          maxCount = dType.driveCnt;
          specificDriveIndex = i;
        }
      }
      
      // No candidate fits within usedDrives, so if drives remain the smallest offering is billed.
      // For example, candidates {2, 6} with 1 drive left bills the 2-drive part.
      if (specificDriveIndex == -1) // no exact match
      {
        // if some are required but the device is small, add 
        // the minimum array!
        if (usedDrives > 0)
        {
          DriveType small = GetMinimumDriveCount();
          AddPartNumber(small.partNumber, 1);
        }
      }
      
      else
      {
        AddPartNumber(((DriveType)tempPartNumberList[specificDriveIndex]).partNumber, 1);
        
        // When the chosen candidate holds no drives, every remaining drive is billed as spare
        // drive parts and the recursion stops.
        if (((DriveType)tempPartNumberList[specificDriveIndex]).driveCnt == 0)
        {
          AddSparePartsToBOMList(usedDrives);
        }

        else                     
        {
          // Otherwise its drives are subtracted and the remainder is matched again. For example,
          // {0, 2, 6} with 9 drives picks 6, then 2, then the 0-drive part with 1 spare.
          usedDrives -= ((DriveType)tempPartNumberList[specificDriveIndex]).driveCnt;
          if (usedDrives > 0)
          {                          
            AddDrivesBOMInfo(deviceNode, usedDrives);
          }                      
        }
      }
      return true;
    }
    
    #endregion

    #region Cleaning Kit Adding

    /// <summary>
    /// this method will add a cleaning kit specific to an autoloader PN
    /// </summary>
    private void AddAutoloaderCleaningPartNumber(AutoLoaderNode autoLoaderNode)
    {
      if (autoLoaderNode == null)  
      {                    
        return;
      }

      if (autoLoaderNode.DeviceDefinition == null)
      {
        return;
      }

      // For each drive name the autoloader lists, the matching catalogue drive's cleaning
      // cartridges are billed once. Names not in the catalogue are skipped.
      AutoLoader autoLoader = autoLoaderNode.DeviceDefinition;             
		                  
		  
      foreach (String name in autoLoader.Drive.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        if (tapeDrive != null)
        {
          AddTapeDriveCleaningPartNumber(tapeDrive, 1);						
        }
      }
    }
        
    /// <summary>
    /// this method will add a cleaning kit specific to an automation PN
    /// </summary>
    private void AddAutomationCleaningPartNumber(AutomationNode automationNode)
    {
      if (automationNode == null)  
      {                    
        return;
      }

      if (automationNode.DeviceDefinition == null)
      {
        return;
      }


      // Cleaning quantity is half the installed drive count rounded up. For example, 5 drives
      // gives 2 from the division plus 1 for the remainder, so 3; 4 drives gives 2, and 0 drives
      // gives 0.
      int usedDrives = (int)(automationNode.TapeDrives.Count/2.0);
      if ((automationNode.TapeDrives.Count%2.0)>0)
            usedDrives++;     

      Automation automation = automationNode.DeviceDefinition;             
		                  
		  
      // Each compatible drive name bills that quantity of its cleaning cartridges, so two names
      // sharing a cartridge add to the same line twice.
      foreach (String name in automation.DriveInfo.AutomationType.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        if (tapeDrive != null)
        {
          AddTapeDriveCleaningPartNumber(tapeDrive, usedDrives);						
        }
      }
    }
    
    /// <summary>
    /// Cleaning cartridges are looked up by name in the media catalogue and merged into BOMList
    /// with any earlier quantity.
    /// </summary>
    private void AddTapeDriveCleaningPartNumber(TapeDrive tapeDrive, int count)
    {
      // cleaning is a must for the automation drives
      AddMediaPartNumber(tapeDrive.CleaningCartridges, count);
    }

    /// <summary>
    /// For each name, every media group is searched and the first matching definition in that group
    /// is billed at mediaCount. The break leaves only the group's inner loop, so a name found in
    /// several groups is billed once per group. Names with no match add nothing.
    /// </summary>
    private bool AddMediaPartNumber(StringCollection mediaNames, int mediaCount)
    {
      foreach (String name in mediaNames)
      {                      		                        
        foreach(Lannoria.Product.Definition.Accessories.MediaGroup mediaGroup in ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup)
        {
          foreach(MediaDefinition mediaDefinition in mediaGroup.arrTapeMedia)
          {
            if (name.Equals(mediaDefinition.ProductName))
            {              
              AddBOMInfo(mediaDefinition.arrPartNumber, (uint)mediaCount);
              break;
            }
          }            
        }                
      }
      return true;
    }
    #endregion

    #region Get tape media list

    /// <summary>
    /// Uses the same catalogue search as the counted overload but bills each name at
    /// TapeMediaCount.
    /// </summary>
    private bool AddMediaPartNumber(StringCollection mediaNames)
    {
      foreach (String name in mediaNames)
      {                      		                        
        foreach(Lannoria.Product.Definition.Accessories.MediaGroup mediaGroup in ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup)
        {
          foreach(MediaDefinition mediaDefinition in mediaGroup.arrTapeMedia)
          {
            if (name.Equals(mediaDefinition.ProductName))
            {              
              AddBOMInfo(mediaDefinition.arrPartNumber, TapeMediaCount);
              break;
            }
          }            
        }                
      }
      return true;
    }

    /// <summary>
    /// Collects media only from the subsystem's first tape drive, because the loop exits after one
    /// drive; a subsystem with no drives adds nothing. Returns false for a node of another type.
    /// </summary>
    private bool GetSubSystemTapeMedia(Node node, ref StringCollection MediaNames)
    {
      if (!(node is SubSystemNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.SubSystemNode subSystemNode = (Lannoria.Network.Node.Device.Storage.SubSystemNode)node;      
      string productName = subSystemNode.DeviceDefinition.ProductType.Name;             

      foreach(Node driveNode in subSystemNode.TapeDrives)
      {              
        GetTapeDriveTapeMedia(driveNode, ref MediaNames);          
        break;
      }

      return true;		              
    }

    /// <summary>
    /// Collects the first supported media of each catalogue drive the autoloader lists as
    /// compatible, skipping names already present. The autoloader definition is fetched again from
    /// the catalogue by its product name.
    /// </summary>
    private bool GetAutoloaderTapeMedia(Node node, ref StringCollection MediaNames)
    {
      if (!(node is AutoLoaderNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.AutoLoaderNode autoLoaderNode = (Lannoria.Network.Node.Device.Storage.AutoLoaderNode)node;
      string productName = autoLoaderNode.DeviceDefinition.ProductType.Name;                               
		  
      Lannoria.Product.Definition.Storage.AutoLoader autoLoader = (Lannoria.Product.Definition.Storage.AutoLoader)ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader.Query.FindByName(productName);                                            
      
      foreach (String name in autoLoader.Drive.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        // A drive name that the catalogue does not define bills no media.
        if (tapeDrive == null) continue;
        
        if (!MediaNames.Contains(tapeDrive.SupportedMedias[0]))
        {
          MediaNames.Add(tapeDrive.SupportedMedias[0]);
        }
        
      }		  
      return true;		              
    }

    /// <summary>
    /// Same collection as the autoloader case, using the drive list of the automation's
    /// AutomationType.
    /// </summary>
    private bool GetAutomationTapeMedia(Node node, ref StringCollection MediaNames)
    {
      if (!(node is AutomationNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.AutomationNode automationNode = (Lannoria.Network.Node.Device.Storage.AutomationNode)node;
      string productName = automationNode.DeviceDefinition.ProductType.Name;
      
      Lannoria.Product.Definition.Storage.Automation automation = (Lannoria.Product.Definition.Storage.Automation)ManagerDevice.Instance().ManagerStorage.ManagerAutomation.Query.FindByName(productName);                                            
      
      foreach (String name in automation.DriveInfo.AutomationType.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        if (tapeDrive == null) continue;
        
        if (!MediaNames.Contains(tapeDrive.SupportedMedias[0]))
        {
          MediaNames.Add(tapeDrive.SupportedMedias[0]);
        }
        
      }		  
      return true;		              
    }

    /// <summary>
    /// Collects the first supported media of the drive's catalogue entry, found by product name,
    /// unless that media is already in the list.
    /// </summary>
    private bool GetTapeDriveTapeMedia(Node node, ref StringCollection MediaNames)
    {
      if (!(node is TapeDriveNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.TapeDriveNode tapeDriveNode = (Lannoria.Network.Node.Device.Storage.TapeDriveNode)node;
      string productName = tapeDriveNode.DeviceDefinition.ProductType.Name;

      TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(productName);                                            

      if (!MediaNames.Contains(tapeDrive.SupportedMedias[0]))
      {
        MediaNames.Add(tapeDrive.SupportedMedias[0]);
      }
		  
      return true;		              
    }

    #endregion

    #region Accessory adding

    /// <summary>
    /// Adds media accessories for every catalogue drive the autoloader lists as compatible. The
    /// same media reached through several drives is counted each time.
    /// </summary>
    private bool AddAutoloaderAccessoriesInfo(Node node)
    {
						
      if (!(node is AutoLoaderNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.AutoLoaderNode autoLoaderNode = (Lannoria.Network.Node.Device.Storage.AutoLoaderNode)node;
      string productName = autoLoaderNode.DeviceDefinition.ProductType.Name;
                                
		  
      Lannoria.Product.Definition.Storage.AutoLoader autoLoader = (Lannoria.Product.Definition.Storage.AutoLoader)ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader.Query.FindByName(productName);                                            
      
      foreach (String name in autoLoader.Drive.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        if (tapeDrive != null)
        {
          AddTapeDriveAccessoriesInfo(tapeDrive.ProductType);						
        }
      }		  
      return true;		              
    }
    
    /// <summary>
    /// Automation counterpart of the autoloader accessory pass, using the AutomationType drive
    /// list.
    /// </summary>
    private bool AddAutomationAccessoriesInfo(Node node)
    {
						
      if (!(node is AutomationNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.AutomationNode automationNode = (Lannoria.Network.Node.Device.Storage.AutomationNode)node;
      string productName = automationNode.DeviceDefinition.ProductType.Name;
                                
		  
      Lannoria.Product.Definition.Storage.Automation automation = (Lannoria.Product.Definition.Storage.Automation)ManagerDevice.Instance().ManagerStorage.ManagerAutomation.Query.FindByName(productName);                                            
      
      foreach (String name in automation.DriveInfo.AutomationType.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        if (tapeDrive != null)
        {
          AddTapeDriveAccessoriesInfo(tapeDrive.ProductType);													            
        }
      }		  
      return true;		              
    }

    /// <summary>
    /// Adds accessories for the installed drive's own product type; returns false for a node of
    /// another type.
    /// </summary>
    private bool AddTapeDriveAccessoriesInfo(Node node)
    {
      if (!(node is TapeDriveNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.TapeDriveNode tapeDriveNode = (Lannoria.Network.Node.Device.Storage.TapeDriveNode)node;
      AddTapeDriveAccessoriesInfo(tapeDriveNode.DeviceDefinition.ProductType);					
      
      return true;		              
    }

    /// <summary>
    /// Unlike the subsystem media path, accessories are gathered for every compatible drive name of
    /// the subsystem, not just its first installed drive.
    /// </summary>
    private bool AddSubSystemAccessoriesInfo(Node node)
    {
			if (!(node is SubSystemNode))
      {
        return false;
      }

      Lannoria.Network.Node.Device.Storage.SubSystemNode subSystemNode = (Lannoria.Network.Node.Device.Storage.SubSystemNode)node;
      string productName = subSystemNode.DeviceDefinition.ProductType.Name;
                                
		  
      Lannoria.Product.Definition.Storage.SubSystem subSystem = (Lannoria.Product.Definition.Storage.SubSystem)ManagerDevice.Instance().ManagerStorage.ManagerSubSystem.Query.FindByName(productName);                                            
        
      foreach (String name in subSystem.Drives.Drive.arrtapeAutomation) 
      {
        TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(name);
        if (tapeDrive != null)
        {
          AddTapeDriveAccessoriesInfo(tapeDrive.ProductType);
        }
      }		  
      return true;		              
    }

  	/// <summary>
  	/// Looks the drive up by product name and, when found, adds accessories for each media name in
  	/// its accessory list. An unknown drive adds nothing and still returns true.
  	/// </summary>
  	private bool AddTapeDriveAccessoriesInfo(ProductType productType)
		{
			TapeDrive tapeDrive = null;		
      
			tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(productType.Name);

			if ( tapeDrive != null )
			{										
        foreach(string tapeMedia in tapeDrive.Accessories.arrMedia)
				{						
          AddAccessoriesListForMedia(tapeMedia);							
        }
			}
      return true;
    }

    /// <summary>
    /// Adds accessory lines for the first matching media definition in each media group. As in
    /// AddMediaPartNumber, the break ends only that group's loop.
    /// </summary>
    private bool AddAccessoriesListForMedia(String mediaName)
    {
      foreach(Lannoria.Product.Definition.Accessories.MediaGroup mediaGroup in ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup)
      {
        foreach(Lannoria.Product.Definition.Accessories.MediaDefinition mediaDefinition in mediaGroup.arrTapeMedia)
        {
          if (mediaName.Equals(mediaDefinition.ProductName))
          {                                                         
            FillAccessoriesList(mediaDefinition);					
            break;
          }
        }            
      }                  
      return true;
    }
    
    
    #endregion
              
		/// <summary>
		/// Bills each storage controller card and internal tape drive of the computer once, plus
		/// the media accessories of the internal drives.
		/// </summary>
		private bool UpdateComputerBOM(Lannoria.Network.Node.Device.Computer.ComputerNode computer)
		{
		        
      foreach(Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard dci in computer.StorageControllerCards)
			{								
        AddBOMInfo(dci.DeviceDefinition.ProductType.arrPartNumber, 1);
      }
		  
			foreach (Lannoria.Network.Node.Device.Storage.TapeDriveNode tapeDrive in computer.TapeDriveInternal)
			{
				AddBOMInfo(tapeDrive.DeviceDefinition.ProductType.arrPartNumber, 1);
				AddTapeDriveAccessoriesInfo(tapeDrive.DeviceDefinition.ProductType);
			}
      
			return true;
		}
	  
    /// <summary>
    /// Returns true when any of the product's part numbers has an installation configuration equal
    /// to "Rack". Null installations or configurations are passed over.
    /// </summary>
    private bool RackMountSupport(ProductType productType)
    {                                              
      foreach(PartNumber partNumber in productType.arrPartNumber)
      {           
        if (partNumber.Installation != null && 
            partNumber.Installation.Configuration != null &&           
            partNumber.Installation.Configuration.Equals("Rack")
           )
        {
          return true;
        }
      }
      return false;
    }
    			    
    #endregion

    #region Helper Methods
    
    /// <summary>
    /// Adds every stored spare part number at the given quantity; an empty spare list adds nothing.
    /// </summary>
    private void AddSparePartsToBOMList(int quantity)
    {
      foreach (PartNumber partNumber in SparePartNumbers)
      {                  
        AddPartNumber(partNumber, (uint)quantity);        
      }
    }
    
    /// <summary>
    /// Rebuilds SparePartNumbers from the catalogue drives named in the list. It keeps part numbers
    /// whose geography is unset, empty, equal to Geography, or REGION_ALL.
    /// </summary>
    bool FillSparePartNumbers(StringCollection spareDrivePartNumber)
    {
      SparePartNumbers.Clear();
      
			foreach (String tapeDriveType in spareDrivePartNumber)
			{
				TapeDrive tapeDrive = (TapeDrive)ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(tapeDriveType);	
				
				foreach (PartNumber partNumber in tapeDrive.ProductType.arrPartNumber)
				{
					if (partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography == null ||
							partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography.Equals(string.Empty) ||
							Geography.Equals(partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography) ||
							partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography.Equals(GlobalDefinition.REGION_ALL)
						)
					{            
						SparePartNumbers.Add(partNumber);
					}              
				}          
			}
      return true;
    }
        
    /// <summary>
    /// Rebuilds tempPartNumberList from part numbers that pass two filters. The configuration must
    /// be empty, allowed by rackMountSelection, or other than RACKMOUNT, and the geography must be
    /// unset, empty, matching, or REGION_ALL. For example, with rackMountSelection false a
    /// RACKMOUNT part is dropped, while a part with another configuration and geography REGION_ALL
    /// is kept.
    /// </summary>
    bool FillTempList(PartNumberCollection arrPartNumber, bool rackMountSelection)
    {
      tempPartNumberList.Clear();         

      foreach (PartNumber partNumber in arrPartNumber)
      {              
        // Part numbers whose configuration is null are always left out.
        if (partNumber.Installation.Configuration != null)
        {
          if (partNumber.Installation.Configuration.Equals(String.Empty) ||  rackMountSelection ||  !partNumber.Installation.Configuration.Equals(GlobalDefinition.RACKMOUNT))
          {
              if (partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography == null ||
                  partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography.Equals(string.Empty) ||
                  Geography.Equals(partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography) ||
                  partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Geography.Equals(GlobalDefinition.REGION_ALL)
                )
              {
                DriveType d = new DriveType();
                d.driveCnt = partNumber.Drives;
                d.partNumber = partNumber;
                tempPartNumberList.Add(d);
              }
          }
        }    
      }                    
      return true;
    }

    #region BOM

    /// <summary>
    /// Adds each of the media's part numbers to AccessoriesList, either adding one to an existing
    /// line or creating a line with quantity 1 and the part's description and price.
    /// </summary>
    bool FillAccessoriesList(MediaDefinition mediatype)
    {
            
      foreach (PartNumber partNumber in mediatype.arrPartNumber)
      {            
        String value = partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value;
        
        // Blank or whitespace-only values are skipped.
        if(!value.Trim().Equals(""))
        {
          if (AccessoriesList.Contains(value))
          {
            _BOMType item =  AccessoriesList[value];          
            item.Quantity++;
          }
          else
          {
            _BOMType item = new _BOMType();
            if (item == null) return false;
            
            item.PartNumber = value;
            item.Description = partNumber.Description;
            item.Quantity = 1;
            item.Price = partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Price;
            item.Type = false;
            
            AccessoriesList.Add(item.PartNumber, item);
          }
        } 
      }
      return true;
    }

    /// <summary>
    /// Merges by value: an existing line gains the quantity, and a new line copies description and
    /// price from the part number. For example, adding the same part at 1 and then at 3 gives a
    /// single line of 4.
    /// </summary>
    private bool AddPartNumber(PartNumber partNumber, uint quantity)
    {
      String value = partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value;  
      
      if(BOMList.Contains(value))
      {
        _BOMType item = BOMList[value];
        item.Quantity+=quantity;
      }
      else
      {
        _BOMType item = new _BOMType();
        if (item == null) return false;
        
        item.PartNumber = value;
        item.Description = partNumber.Description;
        item.Quantity = quantity;
        item.Price = partNumber.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Price;
        item.Type = true;
        
        BOMList.Add(item.PartNumber, item);
      }
      return true;
    }

		/// <summary>
		/// Bills every part number that survives FillTempList with rack-mount parts excluded, at
		/// the given quantity, and returns the sum of their drive counts. It clears
		/// tempPartNumberList on return, so it must not run while another method is still reading
		/// that list.
		/// </summary>
		private int AddBOMInfo(PartNumberCollection arrPartNumber, uint quantity)
		{
      int driveCount = 0;

      FillTempList(arrPartNumber, false);
            
		  foreach(DriveType dt in tempPartNumberList)
		  {		    
        AddPartNumber(dt.partNumber, quantity);
        driveCount += dt.driveCnt;
		  }
      tempPartNumberList.Clear();
			return driveCount;
		}

    /// <summary>
    /// Same as the overload above, except that the caller decides whether rack-mount part numbers
    /// are kept.
    /// </summary>
    private int AddBOMInfo(PartNumberCollection arrPartNumber, uint quantity, bool rackmountSupport)
    {
      int driveCount = 0;

      FillTempList(arrPartNumber, rackmountSupport);

      foreach(DriveType dt in tempPartNumberList)
      {		    
        AddPartNumber(dt.partNumber, quantity);        
        driveCount += dt.driveCnt;
      }
      tempPartNumberList.Clear();
      return driveCount;
    }

    #endregion
    						
    #region BOMType class

    /// <summary>
    /// One bill line. PartNumber is also its key in the map, Quantity accumulates across hits, and
    /// Type is true in BOMList and false in AccessoriesList.
    /// </summary>
    [Serializable]  
		public class _BOMType
		{
			public String Name;
			public uint   Quantity;
			public String Description;
			public float  Price;
      public bool   Type;
			public String PartNumber;
			
			public _BOMType() 
			{
			}
		};		
    
    #endregion

    /// <summary>
    /// Pairs a candidate part number with its Drives count so that drive selection can compare
    /// candidates.
    /// </summary>
    private class DriveType
    {
      public PartNumber partNumber;
      public int driveCnt;            
    }

    #endregion
    #endregion
	}

	#endregion
}
#endregion
