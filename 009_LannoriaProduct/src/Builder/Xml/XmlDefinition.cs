/*
 * Holds only public string constants, grouped into regions by the part of the catalogue they name;
 * the class declares no other members, and each constant is reached through the type name. Being
 * const, each value is copied at compile time into every assembly that uses it, so changing a
 * string means rebuilding those assemblies too. XML names are case-sensitive and compared whole,
 * so a value must match the catalogue's spelling and case exactly, and it never matches a longer
 * name that starts with it. Several constants share one string, and a lookup through any of them
 * finds the same nodes.
 */
namespace Lannoria.Product.Builder.Xml
{
	/// <summary>
	/// Names of the elements and attributes of the product catalogue (data/product.xml) that the
	/// builders and XmlPersistence read.
	/// </summary>
	public class XmlDefinition
	{
		#region Document
		public const string ROOT_NAME_NODE = "Root";
		public const string PRODUCT_NAME_NODE = "Products";
		public const string STORAGE_NODE = "Storage";
		public const string COMPUTER_NODE = "Computer";
		public const string ACCESSORIES_NODE = "Accessories";
		public const string APPLICATION_NODE = "Application";
		/// <summary>
		/// MAIN_HBA_NODE and HOST_BUS_ADAPTER_NODE hold the same HostBusAdapter string, so renaming
		/// that element in the catalogue means editing both; otherwise readers using the one left
		/// behind stop finding it.
		/// </summary>
		public const string MAIN_HBA_NODE = "HostBusAdapter";
		public const string HOST_BUS_ADAPTER_NODE = "HostBusAdapter";
		public const string OPERATING_SYSTEM_NODE = "OperatingSystem";
		public const string NETWORKING_NODE = "Networking";
		/// <summary>
		/// NETWORK_NODE repeats NETWORKING_NODE's Networking, so both must change together.
		/// </summary>
		public const string NETWORK_NODE = "Networking";
		/// <summary>
		/// Models, MODEL_NODE's Model and MODEL_NAME's ModelName differ only by suffix, and because
		/// names match whole, using the wrong one of the three finds nothing rather than a near
		/// miss.
		/// </summary>
		public const string MODELS_NODE = "Models";
		#endregion

		#region Product lists and product elements
		/// <summary>
		/// List names and item names are separate elements: TAPEDRIVELIST_NODE is TapeDriveList and
		/// TAPEDRIVE_NODE is TapeDrive, so the two constants are not interchangeable.
		/// </summary>
		public const string TAPEDRIVELIST_NODE = "TapeDriveList";
		public const string TAPEDRIVE_NODE = "TapeDrive";
		public const string HARDDISKLIST_NODE = "HardDiskList";
		public const string RAIDLIST_NODE = "RAIDList";
		public const string SUBSYSTEMLIST_NODE = "SubSystemList";
		public const string AUTOLOADERLIST_NODE = "AutoLoaderList";
		public const string OPTICALLIST_NODE = "OpticalList";
		public const string OPTICAL_NODE = "Optical";
		public const string AUTOMATIONLIST_NODE = "AutomationList";
		public const string AUTOMATION_NODE = "Automation";
		/// <summary>
		/// Passthrough and Expansion do not match PASSTHRUREF_NODE's PassthroughRef or EXP_GROUP's
		/// ExpansionGroup, even though each is a prefix of the longer name.
		/// </summary>
		public const string PASSTHRU_NODE = "Passthrough";
		public const string PASSTHRU_EXP_NODE = "Expansion";
		public const string SERVER_NODE = "Server";
		public const string WORKSTATION_NODE = "Workstation";
		public const string NAS_SERVER_NODE = "NasServer";
		public const string DISK_DRIVE_CONTROLLER_NODE = "DiskDriveController";
		public const string BLADE_SERVER_NODE = "BladeServer";
		public const string HBA_NODE = "HBA";
		public const string OS_NODE = "OS";
		public const string BRIDGE_LIST_NODE = "BridgeList";
		/// <summary>
		/// BRIDGE_LIST__NODE, with two underscores, holds the same BridgeList string as
		/// BRIDGE_LIST_NODE, so code may use either, and both must stay equal.
		/// </summary>
		public const string BRIDGE_LIST__NODE = "BridgeList";
		public const string SWITCH_LIST_NODE = "SwitchList";
		public const string ROUTER_LIST_NODE = "RouterList";
		public const string SERVERLESS_BKP_NODE = "ServerLessBackupList";
		public const string ACC_MEDIA_GROUP_NODE = "MediaGroup";
		public const string ACC_CABLE_NODE = "Cables";
		public const string EXTENSIONKITS_NODE = "ExtensionKits";
		public const string ISV_LIST_NODE = "ISVList";
		public const string DATABASE_LIST_NODE = "DatabaseList";
		public const string OBDR_LIST_NODE = "OBDRList";
		public const string SOFTWARE_LIST_NODE = "SoftwareList";
		public const string MODEL_NAME = "ModelName";
		#endregion

		#region Product information
		public const string PRODUCTINFO_NODE = "ProductInfo";
		/// <summary>
		/// Type is a common word: TOPOLOGY_TYPE_NODE's TopologyType does not match it, but a plain
		/// Type node anywhere in the searched range does.
		/// </summary>
		public const string TYPE = "Type";
		public const string GENERIC_ATTRIBUTE = "Generic";
		public const string COMPANY_NAME_NODE = "CompanyName";
		public const string PRODUCTNAME_NODE = "ProductName";
		public const string PRODUCTDESC_NODE = "ProductDescription";
		public const string DISPLAYNAME_NODE = "DisplayName";
		public const string FAMILY_NODE = "Family";
		public const string MANUFACTURER_NODE = "Manufacturer";
		/// <summary>
		/// MajorRelease, MinorRelease and Release are three separate names, and a lookup for
		/// Release finds neither of the other two.
		/// </summary>
		public const string MAJOR_RELEASE = "MajorRelease";
		public const string MINOR_RELEASE = "MinorRelease";
		public const string RELEASE_NODE = "Release";
		public const string LIFECYCLE_NODE = "LifeCycle";
		public const string MAKE_NODE = "Make";
		public const string BOM_NODE = "BOM";
		public const string TOPOLOGY_NODE = "Topology";
		public const string TOPOLOGY_TYPE_NODE = "TopologyType";
		public const string DESCRIPTION_NODE = "Description";
		public const string MODEL_NODE = "Model";
		public const string NODEMODEL_NODE = "NodeModel";
		#endregion

		#region Part numbers
		public const string PART_NUMBER_LIST = "PartNumberList";
		public const string PARTNUMBER_NODE = "PartNumber";
		/// <summary>
		/// The three constants ending in _PART_NUMBER_LIST hold strings that differ from their
		/// constant names, so when tracing them in the catalogue, search for the string value
		/// rather than the constant name.
		/// </summary>
		public const string HP_PART_NUMBER_LIST = "CurrentPartNumber";
		public const string PREMERGER_CMPQ_PART_NUMBER_LIST = "PreMergerSolvorixPartNumber";
		public const string PREMERGER_HP_PART_NUMBER_LIST = "PreMergerPartNumber";
		/// <summary>
		/// PARTNUMBER_VALUE, APP_VALUE and LIMIT_VALUE all hold Value, so the choice of constant
		/// changes only readability, never what is matched.
		/// </summary>
		public const string PARTNUMBER_VALUE = "Value";
		public const string PARTNUMBER_PRICE = "Price";
		public const string PARTNUMBER_COLOR = "Color";
		public const string PARTNUMBER_GEOGRAPHY = "Geography";
		public const string MARKETTING_WEIGHT_NODE = "MarketingWeight";
		/// <summary>
		/// EmbeddedRouter goes with PARTNUMBER_EMBEDDED_ROUTER_EXISTS and
		/// PARTNUMBER_EMBEDDED_ROUTER_COUNT; Count is also BINS_COUNT_NODE's string, so those two
		/// constants are equal.
		/// </summary>
		public const string PARTNUMBER_EMBEDDED_ROUTER = "EmbeddedRouter";
		public const string PARTNUMBER_EMBEDDED_ROUTER_EXISTS = "Exists";
		public const string PARTNUMBER_EMBEDDED_ROUTER_COUNT = "Count";
		/// <summary>
		/// MOUNTING_LOCATION and MOUNTING_LOCATION_NODE both hold MountingLocation, so edit them
		/// together.
		/// </summary>
		public const string MOUNTING_LOCATION = "MountingLocation";
		public const string MEDIA = "Media";
		public const string BLADES_NODE = "Blades";
		public const string PORTS_NODE = "Ports";
		public const string INSTALL_NODE = "Installation";
		/// <summary>
		/// UHeight is repeated as AL_INSTL_HEIGHT_NODE and Installation as AL_INSTALLATION_NODE, so
		/// the autoloader installation names and the general ones cannot differ unless those
		/// constants are changed separately.
		/// </summary>
		public const string INSTALL_UHEIGHT_NODE = "UHeight";
		public const string CONFIGURATION = "Configuration";
		#endregion

		#region Accessories of a product
		/// <summary>
		/// ACCESSORIES_TYPE_NODE equals ACCESSORIES_NODE, and ACCESSORIES_MEDIA_NODE equals MEDIA,
		/// so the accessory names here add no new strings.
		/// </summary>
		public const string ACCESSORIES_TYPE_NODE = "Accessories";
		public const string ACCESSORIES_MEDIA_NODE = "Media";
		/// <summary>
		/// Cable is singular while ACC_CABLE_NODE is Cables, so the two never match each other.
		/// </summary>
		public const string ACCESSORIES_CABLE_NODE = "Cable";
		#endregion

		#region Performance
		public const string PERFORMANCE_NODE = "Performance";
		/// <summary>
		/// APP_PERFORMANCE and PERFORMANCE_NODE are both Performance.
		/// </summary>
		public const string APP_PERFORMANCE = "Performance";
		public const string APP_UTILIZATION = "Utilization";
		public const string APP_PEAK = "Peak";
		public const string APP_AVERAGE = "Average";
		public const string APP_COMPRESSION = "Compression";
		public const string TRANSMISSION_RATE_NODE = "TransmissionRate";
		public const string APP_EFFICIENCY = "EfficiencyRatio";
		public const string APP_ROTATION_SPEED = "RotationSpeed";
		public const string APP_ACCESS_TIME = "MeanAccessTime";
		public const string APP_SWAP_TIME = "SwapTime";
		public const string APP_INVENTORY_TIME = "InventoryTime";
		public const string APP_PASSTHROUGH_TIME = "PassthroughTime";
		public const string APP_VALUE = "Value";
		/// <summary>
		/// Units is also LIMIT_UNITS and UNITS_ATTRIBUTE, so one string serves whether it names an
		/// element or an attribute.
		/// </summary>
		public const string CAP_UNIT = "Units";
		#endregion

		#region Connections and support
		public const string CONNECTIONS_NODE = "Connections";
		public const string COMM_INTERFACE_NODE = "CommunicationInterface";
		public const string SUPPORT_NODE = "Support";
		public const string SUPPORT_NAME_NODE = "Name";
		public const string SUPPORT_ESTD_NODE = "EstablishedBy";
		public const string SUPPORT_GROUP_NODE = "Group";
		public const string SUPPORT_LIMIT_NODE = "Limit";
		public const string LIMIT_PARAMETER = "Parameter";
		public const string LIMIT_VALUE = "Value";
		public const string LIMIT_UNITS = "Units";
		public const string LIMIT_COMMENTS = "Comments";
		#endregion

		#region Storage
		public const string MOUNTING_LOCATION_NODE = "MountingLocation";
		public const string DRIVEINFO_NODE = "DriveInfo";
		public const string DRIVEINFO_CAPACITY = "Capacity";
		public const string TOTAL_STORAGE_NODE = "Total";
		public const string SPARE_CAPACITY_NODE = "Spare";
		/// <summary>
		/// SPARE_CAPACITY_NODE and SPARE_CAPACITY_ATTRIBUTE are both Spare. XML keeps element and
		/// attribute names apart, so one parent can have a Spare child and a Spare attribute at the
		/// same time.
		/// </summary>
		public const string SPARE_CAPACITY_ATTRIBUTE = "Spare";
		public const string UNITS_ATTRIBUTE = "Units";
		public const string RELIABILITY_NODE = "Reliability";
		public const string RELIABILITY_MSBF_NODE = "MSBF";
		public const string RELIABILITY_MTBF_NODE = "MTBF";
		public const string RELIABILITY_MTTR_NODE = "MTTR";
		public const string SCALABILITY_NODE = "Scalability";
		public const string MAX_PORTS_NODE = "MaxPorts";
		public const string SUPPORTING_MEDIA = "SupportingMedia";
		/// <summary>
		/// CleaningCartridge is repeated as AL_CLEANING_CARTRIDGE_NODE.
		/// </summary>
		public const string CLEANING_CARTRIDGE = "CleaningCartridge";
		public const string HARD_DISK_INFO_NODE = "HardDiskInfo";
		public const string RAID_INFO_NODE = "RAIDInfo";
		public const string DRIVES_NODE = "Drives";
		public const string LEVEL_NODE = "Level";
		public const string OPTICAL_INFO_NODE = "OpticalInfo";
		public const string SUPPORTED_MEDIA_NODE = "SupportedMedia";
		#endregion

		#region Autoloaders and subsystems
		public const string AL_CLEANING_CARTRIDGE_NODE = "CleaningCartridge";
		public const string AL_MAX_CARTRIDGE_NODE = "MaxCartridges";
		/// <summary>
		/// AL_DRIVE_NODE repeats DRIVEINFO_NODE's DriveInfo.
		/// </summary>
		public const string AL_DRIVE_NODE = "DriveInfo";
		public const string AL_INSTALLATION_NODE = "Installation";
		public const string AL_INSTL_HEIGHT_NODE = "UHeight";
		public const string AL_INTERFACE_TYPE = "InterfaceType";
		/// <summary>
		/// AL_HBA_NODE is HBA, like HBA_NODE, and is a different name from HOST_BUS_ADAPTER_NODE's
		/// HostBusAdapter.
		/// </summary>
		public const string AL_HBA_NODE = "HBA";
		/// <summary>
		/// TAPE_AUTOMATION_NODE repeats TAPEDRIVE_NODE's TapeDrive, while OPTICAL_AUTOMATION_NODE's
		/// OpticalDrive differs from OPTICAL_NODE's Optical.
		/// </summary>
		public const string OPTICAL_AUTOMATION_NODE = "OpticalDrive";
		public const string TAPE_AUTOMATION_NODE = "TapeDrive";
		/// <summary>
		/// MinCartridges pairs with AL_MAX_CARTRIDGE_NODE's MaxCartridges, and MinDrives pairs with
		/// MaxDrives; each bound is its own element name.
		/// </summary>
		public const string MIN_CARTRIDGE_NODE = "MinCartridges";
		public const string MAX_DRIVES_NODE = "MaxDrives";
		public const string MIN_DRIVES_NODE = "MinDrives";
		public const string DRIVE_MOUNTING_NODE = "DriveMounting";
		#endregion

		#region Automation
		public const string ROBOTICS_NODE = "Robotics";
		public const string BINS_NODE = "Bins";
		/// <summary>
		/// Count, Max, Increment and Partition are short, reused words, and Count equals
		/// PARTNUMBER_EMBEDDED_ROUTER_COUNT.
		/// </summary>
		public const string BINS_COUNT_NODE = "Count";
		public const string BINS_MAX_NODE = "Max";
		public const string BINS_INCREMENT_NODE = "Increment";
		public const string BINS_PARTITION_NODE = "Partition";
		public const string BINS_ASSIGNED_ATTRIBUTE = "BinsAssigned";
		public const string MAX_DRIVE_CNT_NODE = "MaxDriveCount";
		public const string SPARE_DRIVE_PART_NO_NODE = "SpareDrivePartNumbers";
		public const string SPARE_DRIVE_NODE = "SpareDrive";
		public const string MIXED_DRIVES_NODE = "MixedDrives";
		public const string UPGRADE_DRIVES_NODE = "UpgradeDrives";
		public const string DRIVE_NODE = "Drive";
		public const string MAX_PARTITIONS_NODE = "MaxPartitions";
		public const string GRIPPERS = "Grippers";
		public const string REDUNDANCY_NODE = "Redundancy";
		public const string EXP_GROUP = "ExpansionGroup";
		public const string MAILSHOT_NODE = "Mailslot";
		public const string INTERFACE_NODE = "Interface";
		public const string EMBEDDED_FC_ROUTER_NODE = "EmbeddedFCRouter";
		/// <summary>
		/// MaximumCards and Bridge are attribute names; Bridge matches neither BridgeList nor
		/// BridgeInfo, because names compare whole.
		/// </summary>
		public const string ECF_ROUTER_MAXIMUM_CARDS_ATTRIBUTE = "MaximumCards";
		public const string ECF_ROUTER_BRIDGE_ATTRIBUTE = "Bridge";
		public const string POWERSUPPLY_NODE = "PowerSupply";
		public const string MAX_MODULE_NODE = "MaxModules";
		public const string MIN_MODULE_NODE = "MinModules";
		public const string STANDARD_MODULE_NODE = "StandardModules";
		public const string OPTIONS_NODE = "Options";
		/// <summary>
		/// Existing and New are separate names, and nothing in this class links them to
		/// OPTIONS_NODE except their constant names.
		/// </summary>
		public const string OPTIONS_NODE_EXISTING = "Existing";
		public const string OPTIONS_NODE_NEW = "New";
		public const string AUTOMATIONREF_NODE = "AutomationRef";
		public const string PASSTHRUREF_NODE = "PassthroughRef";
		public const string ASSOCIATION_NODE = "Association";
		public const string EXP_NOTES_NODE = "Notes";
		public const string INITIAL_NODE = "Initial";
		public const string MAX_EXP_NODE = "MaxExpansion";
		public const string LOCATION_NODE = "Location";
		public const string COMBINATION_NODE = "Combination";
		public const string LIBRARY_NODE = "Library";
		#endregion

		#region Computers
		/// <summary>
		/// InstalledOS, OS_NODE's OS and OPERATING_SYSTEM_NODE's OperatingSystem are three
		/// different strings that never match one another.
		/// </summary>
		public const string INSTALLED_OS_NODE = "InstalledOS";
		public const string SYSTEM_BOARD_NODE = "SystemBoard";
		public const string SYSTEM_BUS_LIST_NODE = "SystemBusList";
		public const string MAX_SLOTS_NODE = "MaxSlots";
		public const string EXPANSION_SLOTS_NODE = "ExpansionSlot";
		public const string SLOT_TYPE_NODE = "SlotType";
		public const string CLOCK_NODE = "Clock";
		public const string VOLTAGE_NODE = "Voltage";
		public const string HBA_CONNECTION_NODE = "HBAConnection";
		public const string RAID_CONTROLLER_NODE = "RAIDController";
		public const string PROCESSOR_NODE = "Processor";
		public const string RAM_NODE = "RAM";
		public const string ON_BOARD_CONNECTOR_LIST_NODE = "OnBoardConnectorList";
		/// <summary>
		/// External and Internal share nothing with EXTERNAL_CONN_NODE's ExternalConnector.
		/// </summary>
		public const string ON_BOARD_EXTERNAL_CONNECTOR_NODE = "External";
		public const string ON_BOARD_INTERNAL_CONNECTOR_NODE = "Internal";
		public const string TAPE_NODE = "Tape";
		public const string HARD_DISK_DRIVE_NODE = "HardDiskDrive";
		public const string SUPPORTED_DRIVE_NODE = "SupportedDrive";
		public const string BAY_LOCATION_NODE = "BayLocation";
		public const string RAID_NODE = "RAID";
		public const string RAID_SUPP_NODE = "SupportedRAID";
		public const string MAXIMUM_NODE = "Maximum";
		public const string CURRENT_NODE = "Current";
		public const string BLADE_NODE = "Blade";
		public const string MAX_BLADE_NODE = "MaxBlades";
		#endregion

		#region Host bus adapters
		/// <summary>
		/// SystemBoardConnector is not SYSTEM_BOARD_NODE's SystemBoard; the longer name is a
		/// separate element.
		/// </summary>
		public const string SYSTEMBOARD_CONN_NODE = "SystemBoardConnector";
		public const string EXTERNAL_CONN_NODE = "ExternalConnector";
		#endregion

		#region Operating systems
		public const string VERSION_NODE = "Version";
		public const string SERVICE_PACK_NODE = "ServicePack";
		public const string HIGHAVAILABILITY_NODE = "HighAvailability";
		public const string CLUSTER_SUPPORT_NODE = "ClusterSupport";
		public const string MAX_CLUSTER_SIZE_NODE = "MaxClusterSize";
		public const string MEDIA_PARTITITON_SUPP_NODE = "MediaPartitionSupport";
		#endregion

		#region Networking
		public const string SWITCH_INFO_NODE = "SwitchInfo";
		public const string BRIDGE_INFO_NODE = "BridgeInfo";
		public const string MAX_LUN_NODE = "MaxLUN";
		public const string ROUTER_INFO_NODE = "RouterInfo";
		public const string SERVERLESS_BACKUP_INFO_NODE = "ServerLessBackupInfo";
		#endregion

		#region Media groups
		public const string TAPE_MEDIA_NODE = "TapeMedia";
		public const string OPTICAL_MEDIA_NODE = "OpticalMedia";
		public const string OPTICAL_DRIVE_BACKUP_THRSHOLD_NODE = "OpticalDriveBackupThreshold";
		#endregion

		#region Applications
		public const string APP_OS_REFERENCE = "OSReference";
		public const string PARAMETERS = "Parameters";
		public const string LICENCE_TYPE = "LicenseType";
		/// <summary>
		/// Each of the three backup kinds has its own ratio name and its own rate name. None is
		/// built from another, so renaming a kind in the catalogue means editing all of its
		/// constants by hand.
		/// </summary>
		public const string COMP_BACKUP_RATIO = "ComprehensiveBackupRatio";
		public const string DIFF_BACKUP_RATIO = "DifferentialBackupRatio";
		public const string INCR_BACKUP_RATIO = "IncrementalBackupRatio";
		public const string COMPR_RESTORE_RATE = "ComprehensiveRestoreRate";
		public const string DIFF_RESTORE_RATE = "DifferentialRestoreRate";
		public const string INCR_RESTORE_RATE = "IncrementalRestoreRate";
		/// <summary>
		/// The four limit names vary in two parts, LAN or SAN and Servers or Drives, and each is
		/// spelled out in full.
		/// </summary>
		public const string MAX_LAN_SERVERS = "MaxLANServers";
		public const string MAX_SAN_SERVERS = "MaxSANServers";
		public const string MAX_LAN_DRIVES = "MaxLANDrives";
		public const string MAX_SAN_DRIVES = "MaxSANDrives";
		public const string SAN_CLUSTER_SUPP = "SANClusterSupport";
		public const string DAS_CLUSTER_SUPP = "DASClusterSupport";
		public const string MAX_SAN_LIBS = "MaxSANLibraries";
		public const string MAX_DAS_LIBS = "MaxDASLibraries";
		public const string LIB_PARTITION_SUPP = "LibraryPartitionSupport";
		public const string MULTILEX_SUPP = "MultiplexingSupport";
		public const string HETEROGENEOUS = "Heterogeneous";
		public const string MAX_CARTRIDGE_JOB = "MaxCartridgesBackupJob";
		public const string SOFTWARE_GROUP = "SoftwareGroup";
		public const string ISV_OS_RESTORE = "ISVOSRestore";
		#endregion
	}
}
