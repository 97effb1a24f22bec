/*
 * Collects the products picked for a qualification query into one map per device category, each
 * keyed by the product's ProductType.Name. The constructor registers every one of these maps in a
 * second map keyed by the Definitions device-name constants, so the same map objects can be
 * reached through the typed fields and through DeviceMapCollection. The typed Add overloads put a
 * product into a fixed map unless its name is already there. The Device overload picks the map at
 * run time from the object's class name. Exist(string) and Get(string) search all registered maps,
 * so a lookup by id does not need the category.
 */
using System;

using Lannoria.Product;
using Lannoria.Common;

// Product
using ProductDefinition = Lannoria.Product.Definition;
using ProductCollection = Lannoria.Product.Collection;

using Lannoria.Qualification.Collection;

namespace Lannoria.Qualification
{
	/// <summary>
	/// Holds the products selected for a qualification query, grouped by device type.
	/// </summary>
	public class Query
	{
		// device maps
		internal ProductCollection.CableMap CableMap						= new ProductCollection.CableMap();
		internal ProductCollection.ExtensionKitsMap ExtensionKitsMap		= new ProductCollection.ExtensionKitsMap();
		internal ProductCollection.MediaGroupMap MediaGroupMap				= new ProductCollection.MediaGroupMap();
		internal ProductCollection.DatabaseMap DatabaseMap					= new ProductCollection.DatabaseMap();
		internal ProductCollection.ISVMap IsvMap							= new ProductCollection.ISVMap();
		internal ProductCollection.OBDRMap ObdrMap							= new ProductCollection.OBDRMap();
		internal ProductCollection.SoftwareMap SoftwareMap					= new ProductCollection.SoftwareMap();
		internal ProductCollection.BladeMap BladeMap						= new ProductCollection.BladeMap();
		internal ProductCollection.DiskDriveControllerMap DiskDriveControllerMap	= new ProductCollection.DiskDriveControllerMap();
		internal ProductCollection.ServerMap ServerMap						= new ProductCollection.ServerMap();
		internal ProductCollection.NasServerMap NasServerMap				= new ProductCollection.NasServerMap();
		internal ProductCollection.WorkstationMap WorkstationMap			= new ProductCollection.WorkstationMap();
		internal ProductCollection.HBAMap HbaMap							= new ProductCollection.HBAMap();
		internal ProductCollection.BridgeMap BridgeMap						= new ProductCollection.BridgeMap();
		internal ProductCollection.RouterMap RouterMap						= new ProductCollection.RouterMap();
		internal ProductCollection.SwitchMap SwitchMap						= new ProductCollection.SwitchMap();
		internal ProductCollection.ServerLessBackupMap ServerlessBackupMap	= new ProductCollection.ServerLessBackupMap();
		internal ProductCollection.OperatingSystemMap OsMap					= new ProductCollection.OperatingSystemMap();
		internal ProductCollection.TapeDriveMap TapeMap						= new ProductCollection.TapeDriveMap();
		internal ProductCollection.AutoLoaderMap AutoLoaderMap				= new ProductCollection.AutoLoaderMap();
		internal ProductCollection.AutomationMap AutomationMap				= new ProductCollection.AutomationMap();
		internal ProductCollection.HardDiskMap HarddiskMap					= new ProductCollection.HardDiskMap();
		internal ProductCollection.OpticalMap OpticalMap					= new ProductCollection.OpticalMap();
		internal ProductCollection.RAIDMap RaidMap							= new ProductCollection.RAIDMap();
		internal ProductCollection.SubSystemMap SubsystemMap				= new ProductCollection.SubSystemMap();
		internal ProductCollection.ModelDeviceMap ModelMap					= new ProductCollection.ModelDeviceMap();
		internal ProductCollection.CoolingMap CoolingMap					= new ProductCollection.CoolingMap();
		internal ProductCollection.PowerSupplyMap PowersupplyMap			= new ProductCollection.PowerSupplyMap();
		internal ProductCollection.GatewayMap GatewayMap					= new ProductCollection.GatewayMap();
		/// <summary>
		/// TapeOBDRMap is a plain DeviceMap. It is filled by Add(Device, bool) with the flag set,
		/// or by Add(Device) if a class name equals the key it is registered under.
		/// </summary>
		internal ProductCollection.DeviceMap TapeOBDRMap					= new ProductCollection.DeviceMap();

		/// <summary>
		/// Backing value for QualSource. It starts as an empty string rather than null, and no
		/// member shown here reads it.
		/// </summary>
		private String qualSource					= string.Empty;

		/// <summary>
		/// Registry from device-name string to map, filled once in the constructor. Add(Device)
		/// indexes it by runtime class name, and Exist(string) and Get(string) enumerate it.
		/// </summary>
		DeviceMapMap mapArray = new DeviceMapMap();

		/// <summary>
		/// Default qualification constructor
		/// </summary>
		public Query()
		{
			//Qualification Device Type mapping
			mapArray.Add(Definitions.CABLE_DEVICE_NAME, CableMap);
			// Every device map field is registered here exactly once. ExtensionKitsMap,
			// SoftwareMap, DiskDriveControllerMap and ModelMap have no typed Add overload. They
			// can only be filled through Add(Device) when a device's class name matches their key,
			// or through the internal field directly.
			mapArray.Add(Definitions.EXT_KITS_DEVICE_NAME, ExtensionKitsMap);
			mapArray.Add(Definitions.MEDIA_GROUP_DEVICE_NAME, MediaGroupMap);
			mapArray.Add(Definitions.DATABASE_DEVICE_NAME, DatabaseMap);
			mapArray.Add(Definitions.ISV_DRIVE_DEVICE_NAME, IsvMap);
			mapArray.Add(Definitions.OBDR_DEVICE_NAME, ObdrMap);
			mapArray.Add(Definitions.SOFTWARE_DEVICE_NAME, SoftwareMap);
			// TapeOBDRMap is registered like the others, so Exist(string) and Get(string) also
			// find products added through Add(Device, true).
			mapArray.Add(Definitions.TAPE_OBDR_DEVICE_NAME, TapeOBDRMap);
			mapArray.Add(Definitions.BLADE_DEVICE_NAME, BladeMap);
			mapArray.Add(Definitions.DISK_DRIVE_CTRL_DEVICE_NAME, DiskDriveControllerMap);
			mapArray.Add(Definitions.SERVER_DEVICE_NAME, ServerMap);
			mapArray.Add(Definitions.NAS_SERVER_DEVICE_NAME, NasServerMap);
			mapArray.Add(Definitions.WorkStation_DEVICE_NAME, WorkstationMap);
			mapArray.Add(Definitions.HBA_DEVICE_NAME, HbaMap);
			mapArray.Add(Definitions.BRIDGE_DEVICE_NAME, BridgeMap);
			mapArray.Add(Definitions.ROUTER_DEVICE_NAME, RouterMap);
			mapArray.Add(Definitions.SWITCH_DEVICE_NAME, SwitchMap);
			mapArray.Add(Definitions.SERVERLESSBACKUP_DEVICE_NAME, ServerlessBackupMap);
			mapArray.Add(Definitions.GATEWAY_DEVICE_NAME,GatewayMap);
			mapArray.Add(Definitions.OS_DEVICE_NAME, OsMap);
			mapArray.Add(Definitions.TAPE_DRIVE_DEVICE_NAME, TapeMap);
			mapArray.Add(Definitions.AUTOLOADER_DEVICE_NAME, AutoLoaderMap);
			mapArray.Add(Definitions.AUTOMATION_DEVICE_NAME, AutomationMap);
			mapArray.Add(Definitions.HARDDISK_DEVICE_NAME, HarddiskMap);
			mapArray.Add(Definitions.OPTICAL_DEVICE_NAME, OpticalMap);
			mapArray.Add(Definitions.RAID_DEVICE_NAME, RaidMap);
			mapArray.Add(Definitions.SUBSYSTEM_DEVICE_NAME, SubsystemMap);
			mapArray.Add(Definitions.MODEL_DEVICE_NAME, ModelMap);  
			mapArray.Add(Definitions.COOLING_DEVICE_NAME, CoolingMap);
			mapArray.Add(Definitions.POWER_SUPPLY_DEVICE_NAME, PowersupplyMap);
		}

		#region "Properties"
		/// <summary>
		/// Plain get and set with no check. Null can be assigned even though the field starts as an
		/// empty string.
		/// </summary>
		public String QualSource
		{
			get {return qualSource;}
			set {qualSource = value;}
		}
		
		#endregion
		
		

		#region Add/Exist Methods
		/// <summary>
		/// Ignores null, then stores the database under its ProductType.Name only if that name is
		/// not present yet, so the first product with a given name wins. For example, adding two
		/// databases both named A keeps the first and silently skips the second. Each typed Add
		/// below follows this same pattern against its own map.
		/// </summary>
		public void Add(ProductDefinition.Application.Database db)
		{
			if(db == null) return;

			//only add if it does not exist
			if(!Exist(db)) 
			{DatabaseMap.Add(db.ProductType.Name, db);}

		}

		/// <summary>
		/// Matches by ProductType.Name, not by object identity, so a different instance with the
		/// same name counts as present. A null argument gives false instead of throwing.
		/// </summary>
		public bool Exist(ProductDefinition.Application.Database db)
		{
			if (db == null) return false;
			return DatabaseMap.Contains(db.ProductType.Name);
		}		

		public void Add(ProductDefinition.Application.ISV isv)
		{
			if(isv == null) return;

			//only add if it does not exist
			if (!Exist(isv)) 
			{IsvMap.Add(isv.ProductType.Name, isv);}
		}
		public bool Exist(ProductDefinition.Application.ISV isv)
		{
			if(isv == null) return false;
			return IsvMap.Contains(isv.ProductType.Name);
		}

		public void Add(ProductDefinition.OperatingSystem.OS os)
		{
			if(os == null) return;

			//only add if it does not exist
			if(!Exist(os)) 
			{OsMap.Add(os.ProductType.Name, os);}
		}
		public bool Exist(ProductDefinition.OperatingSystem.OS os)
		{
			if(os == null) return false;
			return OsMap.Contains(os.ProductType.Name);
		}
		
		/// <summary>
		/// OBDR products go to ObdrMap, which is separate from TapeOBDRMap. Exist(OBDR) and
		/// Exist(Device, true) therefore check different maps.
		/// </summary>
		public void Add(ProductDefinition.Application.OBDR obdr)
		{
			if(obdr == null) return;

			//only add if it does not exist
			if(!Exist(obdr)) 
			{ObdrMap.Add(obdr.ProductType.Name, obdr);}
		}
		public bool Exist(ProductDefinition.Application.OBDR obdr)
		{
			if(obdr == null) return false;
			return ObdrMap.Contains(obdr.ProductType.Name);
		}

		public void Add(ProductDefinition.Accessories.Cable cable)
		{
			if(cable == null) return;

			//only add if it does not exist
			if(!Exist(cable)) 
			{CableMap.Add(cable.ProductType.Name, cable);}
		}
		public bool Exist(ProductDefinition.Accessories.Cable cable)
		{
			if(cable == null) return false;
			return CableMap.Contains(cable.ProductType.Name);
		}

		public void Add(ProductDefinition.Accessories.MediaGroup media)
		{
			if(media == null) return;

			//only add if it does not exist
			if(!Exist(media)) 
			{MediaGroupMap.Add(media.ProductType.Name, media);}
		}
		public bool Exist(ProductDefinition.Accessories.MediaGroup media)
		{
			if(media == null) return false;
			return MediaGroupMap.Contains(media.ProductType.Name);
		}

		public void Add(ProductDefinition.Computer.Blade blade)
		{
			if(blade == null) return;

			//only add if it does not exist
			if(!Exist(blade)) 
			{ BladeMap.Add(blade.ProductType.Name, blade); }
		}

		public bool Exist(ProductDefinition.Computer.Blade blade)
		{
			if(blade == null) return false;
			return BladeMap.Contains(blade.ProductType.Name);
		}

		/// <summary>
		/// A NAS is stored in NasServerMap. Exist with a Server argument looks only in ServerMap
		/// and does not see it.
		/// </summary>
		public void Add(ProductDefinition.Computer.NAS nas)
		{
			if(nas == null) return;

			//only add if it does not exist
			if(!Exist(nas)) 
			{NasServerMap.Add(nas.ProductType.Name, nas);}
		}

		public bool Exist(ProductDefinition.Computer.NAS nas)
		{
			if(nas == null) return false;
			return NasServerMap.Contains(nas.ProductType.Name);
		}


		public void Add(ProductDefinition.Computer.Server server)
		{
			if(server == null) return;

			//only add if it does not exist
			if(!Exist(server)) 
			{ServerMap.Add(server.ProductType.Name, server);}
		}
		public bool Exist(ProductDefinition.Computer.Server server)
		{
			if(server == null) return false;
			return ServerMap.Contains(server.ProductType.Name);
		}


		public void Add(ProductDefinition.Computer.WorkStation WorkStation)
		{
			if(WorkStation == null) return;

			//only add if it does not exist
			if(!Exist(WorkStation)) 
			{WorkstationMap.Add(WorkStation.ProductType.Name, WorkStation);}
		}
		public bool Exist(ProductDefinition.Computer.WorkStation WorkStation)
		{
			if(WorkStation == null) return false;
			return WorkstationMap.Contains(WorkStation.ProductType.Name);
		}

		public void Add(ProductDefinition.HostBusAdapter.HBA hba)
		{
			if(hba == null) return;

			//only add if it does not exist
			if(!Exist(hba)) 
			{HbaMap.Add(hba.ProductType.Name, hba);}
		}
		public bool Exist(ProductDefinition.HostBusAdapter.HBA hba)
		{
			if(hba == null) return false;
			return HbaMap.Contains(hba.ProductType.Name);
		}

		public void Add(ProductDefinition.Network.Bridge bridge)
		{
			if(bridge == null) return;

			//only add if it does not exist
			if(!Exist(bridge)) 
			{BridgeMap.Add(bridge.ProductType.Name, bridge);}
		}
		public bool Exist(ProductDefinition.Network.Bridge bridge)
		{
			if(bridge == null) return false;
			return BridgeMap.Contains(bridge.ProductType.Name);
		}

		public void Add(ProductDefinition.Network.Gateway gateway)
		{
			if(gateway == null) return;

			//only add if it does not exist
			if(!Exist(gateway)) 
			{GatewayMap.Add(gateway.ProductType.Name, gateway);}
		}
		public bool Exist(ProductDefinition.Network.Gateway gateway)
		{
			if(gateway == null) return false;
			return GatewayMap.Contains(gateway.ProductType.Name);
		}

		/// <summary>
		/// The cast makes overload resolution pick Add(Device); without it the call would bind back
		/// to this same overload and recurse without end. The device then lands in whatever map is
		/// registered under its runtime class name, not in RouterMap or SwitchMap through their
		/// typed overloads. No Exist check is made first.
		/// </summary>
		public void Add(ProductDefinition.Network.NetworkDevice networking)
		{
			Add((ProductDefinition.Device)networking);
		}

		public void Add(ProductDefinition.Network.Router router)
		{
			if(router == null) return;

			//only add if it does not exist
			if(!Exist(router)) 
			{RouterMap.Add(router.ProductType.Name, router);}
		}
		public bool Exist(ProductDefinition.Network.Router router)
		{
			if(router == null) return false;
			return RouterMap.Contains(router.ProductType.Name);
		}

		public void Add(ProductDefinition.Network.Switch switch_)
		{
			if(switch_ == null) return;

			//only add if it does not exist
			if(!Exist(switch_)) 
			{SwitchMap.Add(switch_.ProductType.Name, switch_);}
		}
		public bool Exist(ProductDefinition.Network.Switch switch_)
		{
			if(switch_ == null) return false;
			return SwitchMap.Contains(switch_.ProductType.Name);
		}

		public void Add(ProductDefinition.Parts.Cooling cooling)
		{
			if(cooling == null) return;

			//only add if it does not exist
			if(!Exist(cooling)) 
			{CoolingMap.Add(cooling.ProductType.Name, cooling);}
		}
		public bool Exist(ProductDefinition.Parts.Cooling cooling)
		{
			if(cooling == null) return false;
			return CoolingMap.Contains(cooling.ProductType.Name);
		}

		public void Add(ProductDefinition.Parts.PowerSupply powersupply)
		{
			if(powersupply == null) return;

			//only add if it does not exist
			if(!Exist(powersupply)) 
			{PowersupplyMap.Add(powersupply.ProductType.Name, powersupply);}
		}
		public bool Exist(ProductDefinition.Parts.PowerSupply powersupply)
		{
			if(powersupply == null) return false;
			return PowersupplyMap.Contains(powersupply.ProductType.Name);
		}

		public void Add(ProductDefinition.Storage.AutoLoader autoloader)
		{
			if(autoloader == null) return;

			//only add if it does not exist
			if(!Exist(autoloader)) 
			{AutoLoaderMap.Add(autoloader.ProductType.Name, autoloader);}
		}
		public bool Exist(ProductDefinition.Storage.AutoLoader autoloader)
		{
			if(autoloader == null) return false;
			return AutoLoaderMap.Contains(autoloader.ProductType.Name);
		}

		public void Add(ProductDefinition.Storage.Automation automation)
		{
			if(automation == null) return;

			//only add if it does not exist
			if(!Exist(automation)) 
			{AutomationMap.Add(automation.ProductType.Name, automation);}
		}
		public bool Exist(ProductDefinition.Storage.Automation automation)
		{
			if(automation == null) return false;
			return AutomationMap.Contains(automation.ProductType.Name);
		}

		public void Add(ProductDefinition.Storage.HardDisk harddisk)
		{
			if(harddisk == null) return;

			//only add if it does not exist
			if(!Exist(harddisk)) 
			{HarddiskMap.Add(harddisk.ProductType.Name, harddisk);}
		}
		public bool Exist(ProductDefinition.Storage.HardDisk harddisk)
		{
			if(harddisk == null) return false;
			return HarddiskMap.Contains(harddisk.ProductType.Name);
		}


		public void Add(ProductDefinition.Storage.Optical optical)
		{
			if(optical == null) return;

			//only add if it does not exist
			if(!Exist(optical)) 
			{OpticalMap.Add(optical.ProductType.Name, optical);}
		}
		public bool Exist(ProductDefinition.Storage.Optical optical)
		{
			if(optical == null) return false;
			return OpticalMap.Contains(optical.ProductType.Name);
		}

		public void Add(ProductDefinition.Storage.RAID raid)
		{
			if(raid == null) return;

			//only add if it does not exist            
			if(!Exist(raid)) 
			{RaidMap.Add(raid.ProductType.Name, raid);}
		}
		public bool Exist(ProductDefinition.Storage.RAID raid)
		{
			if(raid == null) return false;
			return RaidMap.Contains(raid.ProductType.Name);
		}

		public void Add(ProductDefinition.Storage.SubSystem subsystem)
		{
			if(subsystem == null) return;

			//only add if it does not exist
			if(!Exist(subsystem)) 
			{SubsystemMap.Add(subsystem.ProductType.Name, subsystem);}
		}
		public bool Exist(ProductDefinition.Storage.SubSystem subsystem)
		{
			if(subsystem == null) return false;
			return SubsystemMap.Contains(subsystem.ProductType.Name);
		}


		/// <summary>
		/// Returns the live registry itself, not a copy, so a caller can enumerate or change the
		/// maps this query uses.
		/// </summary>
		internal DeviceMapMap DeviceMapCollection
		{
			get{ return mapArray; }
		}


		/// <summary>
		/// TapeMap is separate from TapeOBDRMap, so adding a drive here does not make Exist(device,
		/// true) return true.
		/// </summary>
		public void Add(ProductDefinition.Storage.TapeDrive tapedrive)
		{
			if(tapedrive == null) return;

			//only add if it does not exist
			if(!Exist(tapedrive)) 
			{TapeMap.Add(tapedrive.ProductType.Name, tapedrive);}
		}
		public bool Exist(ProductDefinition.Storage.TapeDrive tapedrive)
		{
			if(tapedrive == null) return false;
			return TapeMap.Contains(tapedrive.ProductType.Name);
		}


		/// <summary>
		/// Stores the device only when tapeOBDRType is true, keyed by ProductType.Name with the
		/// same first-wins rule. A false flag makes the call do nothing: Add(d, false) leaves
		/// TapeOBDRMap unchanged.
		/// </summary>
		public void Add(ProductDefinition.Device device, bool tapeOBDRType)
		{
			if(device == null) return;

			//only add if it does not exist
			if(tapeOBDRType == true &&
				!Exist(device, tapeOBDRType))
			{TapeOBDRMap.Add(device.ProductType.Name, device);}
		}
		/// <summary>
		/// Returns false whenever the flag is false, even if the device is in TapeOBDRMap. Only
		/// Exist(d, true) reports membership.
		/// </summary>
		public bool Exist(ProductDefinition.Device device, bool tapeOBDRType)
		{
			if(device == null) return false;
			return (tapeOBDRType == true && TapeOBDRMap.Contains(device.ProductType.Name));
		}

		/// <summary>
		/// Chooses the map from device.GetType().Name, the runtime class name without its
		/// namespace. A map is found only when that name equals one of the Definitions keys
		/// registered in the constructor. Unlike the typed overloads, it does not call Exist first,
		/// so a repeated name is handled by whatever DeviceMap.Add does.
		/// </summary>
		public void Add(ProductDefinition.Device device)
		{
			if(device == null) return;

			ProductCollection.DeviceMap map = (ProductCollection.DeviceMap)mapArray[device.GetType().Name];
			// If the lookup yields null, no map is registered for this class name and the device
			// is dropped without any signal to the caller.
			if(map != null)
				map.Add(device.ProductType.Name, device);
		}

		/// <summary>
		/// Searches every registered map for the id, which must equal a ProductType.Name used as a
		/// key when adding. Empty maps are skipped, and the first map that holds the id ends the
		/// search with true. A query with no products always returns false.
		/// </summary>
		public bool Exist(string productId)
		{
			foreach(ProductCollection.DeviceMap map in mapArray)
				if (map.Count > 0)
					if(map.Contains(productId))
						return true;
			return false;
		}

		/// <summary>
		/// Same search as Exist(string), but returns the stored device. If more than one map holds
		/// the id, the map reached first while enumerating mapArray decides which device comes
		/// back. Null means no map holds the id.
		/// </summary>
		public ProductDefinition.Device Get(string productId)
		{
			foreach(ProductCollection.DeviceMap map in mapArray)
				if (map.Count > 0)
					if(map.Contains(productId))
						return map[productId];
			return null;
		}
		#endregion
	}
}
