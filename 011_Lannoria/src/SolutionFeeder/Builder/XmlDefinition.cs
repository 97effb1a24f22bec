using System;

namespace Lannoria.SolutionFeeder.Builder
{
	/// <summary>
	/// Contains the constants and const strings which define the already defined nodes
    /// of the XML document that goes in input to the SolutionFeeder tool.
	/// </summary>
	public class XmlDefinition
	{
        /// <summary>
        /// The constructor has nothing to set up because every member is static readonly. Callers
        /// read the values through the type name, so an instance carries no state.
        /// </summary>
        public XmlDefinition()
        {
        }

        #region Attributes

        /// <summary>
		/// This attribute is defined in the root node, tells what is the schema version.
		/// </summary>
		public static readonly string SCHEMA_VERSION_ATTRIBUTE = "SchemaVersion";

		/// <summary>
		/// This attribute is defined in the root node, tells what lannoria that generated this bts.
		/// </summary>
		public static readonly string LANNORIA_TYPE_ATTRIBUTE = "LannoriaType";

		/// <summary>
		/// This attribute is defined in the root node, tells what lannoria that generated this bts.
		/// </summary>
		public static readonly string LANNORIA_VERSION_ATTRIBUTE = "LannoriaVersion";

        /// <summary>
        /// This attribute defines the name of the object.
        /// </summary>
        public static readonly string NAME_ATTRIBUTE = "Name";

        /// <summary>
        /// This attribute defines the model of the object.
        /// </summary>
        public static readonly string MODEL_ATTRIBUTE = "Model";

        /// <summary>
        /// This Node defines the Node ID.
        /// </summary>
        public static readonly string NODEID_ATTRIBUTE = "NodeID";

        /// <summary>
        /// This attribute defines whether the object is preexisting or new
        /// in the solution.
        /// </summary>
        public static readonly String PREEXISTING_ATTRIBUTE = "PreExisting";

        /// <summary>
        /// This attribute defines the type of the object.
        /// </summary>
        public static readonly string TYPE_ATTRIBUTE = "Type";

        /// <summary>
        /// This attributes defines the length for an interface part (FIBRE / GIGABIT ETHERNET / SCSI )
        /// </summary>
        public static readonly string LENGTH_ATTRIBUTE = "Length";

        /// <summary>
        /// This attribute defines the Part No. for an interface part (FIBRE / GIGABIT ETHERNET / SCSI )
        /// </summary>
        public static readonly string PART_NO_ATTRIBUTE = "PartNo";

        /// <summary>
        /// This attribute defines the Port ID for an interface part (FIBRE / GIGABIT ETHERNET / SCSI )
        /// </summary>
        public static readonly string PORT_ID_ATTRIBUTE = "PortID";

        /// <summary>
        /// This attribute defines the currency name or type of value define in to value node.
        /// </summary>
        public static readonly string CURRENCY_ATTRIBUTE = "currency";

        /// <summary>
        /// This attribute defines the volume ID.
        /// </summary>
        public static readonly string ID_ATTRIBUTE = "ID";

        /// <summary>
        /// This attribute defines the port.
        /// </summary>
        public static readonly string PORT_ATTRIBUTE = "Port";
        
        /// <summary>
        /// Contains the volume definition.
        /// </summary>
        public static readonly string VOLUME_NODE = "Volume";

        /// <summary>
        /// Contains HBA of each computer and each storage.
        /// </summary>
        public static readonly string HBA_NODE = "HBA";

        /// <summary>
        /// This attribute defines the version of the object.
        /// </summary>
        public static readonly string VERSION_ATTRIBUTE = "Version";

        /// <summary>
        /// This attribute defines the Bus ID.
        /// </summary>
        public static readonly string BUS_ATTRIBUTE = "Bus";

        /// <summary>
        /// This attribute defines the Slot ID.
        /// </summary>
        public static readonly string SLOT_ATTRIBUTE = "Slot";

        /// <summary>
        /// Contains the volume size.
        /// </summary>
        public static readonly string CAPACITY_NODE = "Capacity";

        /// <summary>
        /// Contains the volume type.
        /// </summary>
        public static readonly string VOLUMETYPE_NODE = "VolumeType";

        /// <summary>
        /// volume equal sets of data such as leters A-M,0-9
        /// </summary>
        public static readonly string PARTITION_NODE = "Partition";

        /// <summary>
        /// Contains the amount of data being backed up.
        /// </summary>
        public static readonly string BACKUPDATA_SIZE_NODE = "BackupdataSize";

        /// <summary>
        /// Contains the amount of data growth.
        /// </summary>
        public static readonly string ANNUALGROWTH_NODE = "AnnualGrowth";

        /// <summary>
        /// Contains the workload defintion.
        /// </summary>
        public static readonly string WORKLOAD_NODE = "Workload";

        /// <summary>
        /// Contains the assignment data.
        /// </summary>
        public static readonly string ASSIGNMENT_NODE = "Assignment";

        /// <summary>
        /// The EVA array definition.
        /// </summary>
        public static readonly string EVA_NODE = "EVA";

        /// <summary>
        /// The XP array definition.
        /// </summary>
        public static readonly string XP_NODE = "XP";

        /// <summary>
        /// software used by the computer.
        /// </summary>
        public static readonly string SOFTWARE_NODE = "Software";

        /// <summary>
        /// Cluster support of the software.
        /// </summary>
        public static readonly string CLUSTER_SUPPORT_NODE = "ClusterSupport";

        /// <summary>
        /// Contains the disk controller definition.
        /// </summary>
        public static readonly string DISK_CONTROLLER_NODE = "DiskController";
        
        /// <summary>
        /// This attribute defines the scsi ports equip in the controller.
        /// </summary>
        public static readonly string MAX_PORTS_NODE = "MaxPorts";

        /// <summary>
        /// This attribute defines the minimum ports.
        /// </summary>
        public static readonly string MIN_PORTS_NODE = "MinPorts";

        /// <summary>
        /// This attribute defines the configured ports. (used in enterprise modular storage).
        /// </summary>
        public static readonly string CONFIGURED_PORTS_NODE = "ConfiguredPorts";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string SCHEDULES_NODE = "Schedules";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string SCHEDULEINFO_NODE = "ScheduleInfo";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string BACKUPSTRATEGY_NODE = "BackupStrategy";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string SAMEBACKUP_WINDOW_NODE = "SamebackupWindow";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string BACKUP_WINDOW_NODE = "BackupWindow";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string START_ATTRIBUTE = "Start";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string END_ATTRIBUTE = "End";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string WINDOW_DURATION_ATTRIBUTE = "WindowDuration";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string RESTORE_THRESHOLD_NODE = "RestoreThreshold";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string BACKUP_SETS_KEPT_NODE = "BackupSetsKept";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string PARTIALS_KEPT_NODE = "PartialsKept";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string PARTIALS_ERASED_NODE = "PartialsErased";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string BETWEEN_FULL_BACKUP_NODE = "BetweenFullBackup";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string DAILY_SCHEDULE_NODE = "DailySchedule";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string DAY_NODE = "Day";

        /// <summary>
        /// isv.
        /// </summary>
        public static readonly string ISV_NODE = "ISV";

        /// <summary>
        /// Contains all the volumes defined for EVA.
        /// </summary>
        public static readonly string VOLUMES_NODE = "Volumes";

        /// <summary>
        /// Contains count.
        /// </summary>
        public static readonly string COUNT_ATTRIBUTE ="Count" ;

        /// <summary>
        /// This attribute defines the value of the type.
        /// </summary>
        public static readonly string BACKUPTYPE_ATTRIBUTE = "BackupType";

        /// <summary>
        /// Percentage Change.
        /// </summary>
        public static readonly string PERCENTAGE_CHANGE_ATTRIBUTE = "PercentageChange";

        /// <summary>
        /// This attribute defines the value of the count.
        /// </summary>
        public static readonly string DATA_ATTRIBUTE = "Data";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string START_TIME_ATTRIBUTE = "StartTime";

        /// <summary>
        /// Contains schedule information.
        /// </summary>
        public static readonly string END_TIME_ATTRIBUTE = "EndTime";
        
        /// <summary>
        /// Contains the total value of the solution.
        /// </summary>
        public static readonly string VALUE_ATTRIBUTE = "Value";
        #endregion

		#region Lannoria Version Types
		/// <summary>
		/// Contains the current lannoria type value.
		/// </summary>
		public static readonly string BACKUP_LANNORIA = "Backup";
		#endregion

        #region Node Types
        /// <summary>
		/// The general information and BTS file definition.
		/// </summary>
		public static readonly string INFO_NODE = "Info";

        /// <summary>
		/// Contains the user details.
		/// </summary>
		public static readonly string USER_NODE = "User";

        /// <summary>
		/// Contains the Site details.
		/// </summary>
		public static readonly string SITE_NODE = "Site";

		/// <summary>
		/// The solution title definition.
		/// </summary>
		public static readonly string SOLUTIONTITLE_NODE = "SolutionTitle";

		/// <summary>
		/// The date definition.
		/// </summary>
		public static readonly string DATE_NODE = "Date";

		/// <summary>
		/// The HPTitle definition.
		/// </summary>
		public static readonly string HPTITLE_NODE = "HPTitle";

		/// <summary>
		/// The disclaimer text to be on the doument.
		/// </summary>
		public static readonly string DISCLAIMER_NODE = "Disclaimer";

        /// <summary>
		/// The solution type definition.
		/// </summary>
		public static readonly string SOLUTION_TYPE_NODE = "SolutionType";

		/// <summary>
		/// The nodes and all their objects definition.
		/// </summary>
		public static readonly string NODES_NODE = "Nodes";

		/// <summary>
		/// The links and all their connections definition.
		/// </summary>
		public static readonly string LINKS_NODE = "Links";

		/// <summary>
		/// Node that contain connection information.
		/// </summary>
		public static readonly string CONNECTION_NODE = "Connection";

		/// <summary>
		/// contains the computer node definition.
		/// </summary>
		public static readonly string COMPUTER_NODE = "Computer";

		/// <summary>
		/// contains the storage node definition.
		/// </summary>
		public static readonly string STORAGE_NODE = "Storage";

		/// <summary>
		/// contains the disk array node definition.
		/// </summary>
		public static readonly string DISK_ARRAY_NODE = "DiskArray";

		/// <summary>
		/// contains the tape node definition.
		/// </summary>
		public static readonly string TAPE_NODE = "Tape";

		/// <summary>
		/// contains the NAS node definition.
		/// </summary>
		public static readonly string NAS_NODE = "NAS";

		/// <summary>
		/// contains the network node definition.
		/// </summary>
		public static readonly string NETWORK_NODE = "Network";
		#endregion

        #region ServerType
        /// <summary>
        /// These server type names are matched as plain strings, and the usual string comparisons
        /// are case-sensitive. BACKUP_SERVER holds the same text as BACKUP_SERVER_OBJTYPE.
        /// LAN_CLIENT ("LanClient") does not match LAN_SERVER_OBJTYPE ("LANServer"), so the two
        /// cannot be swapped for each other.
        /// </summary>
        public static readonly string BACKUP_SERVER = "BackupServer";
        /// <summary>
        /// Differs from LAN_SERVER_NODE and LAN_SERVER_OBJTYPE ("LANServer") in both wording and
        /// case.
        /// </summary>
        public static readonly string LAN_CLIENT = "LanClient";
        /// <summary>
        /// The casing "SANClient" differs from "LanClient". Text read from a document must match
        /// this spelling exactly.
        /// </summary>
        public static readonly string SAN_CLIENT = "SANClient";
        #endregion ServerType

        #region Exception Messages and Tags
        /// <summary>
        /// Message text for a server device whose type matches none of the known names.
        /// </summary>
        public static readonly string EXCEPTION_MSG1 = "Unidentified server Device";
        /// <summary>
        /// Message text for a network device whose type matches none of the known names. Its casing
        /// and final full stop differ from the message above.
        /// </summary>
        public static readonly string EXCEPTION_MSG2 = "UnIdentified Network device.";
		#endregion

        #region Link Units
		/// <summary>
		/// This attribute specifies the connection is defined between which node.
		/// 1 NodeID corresponding to Source and .
		/// </summary>
		public static readonly string SOURCE_NODE = "Source";

		/// <summary>
		/// This attribute specifies the connection is defined between which node.
		/// 2 NodeID corresponding to BoundTo.
		/// </summary>
        public static readonly string BOUND_TO_NODE = "BoundTo";

		/// <summary>
		/// NodeID is the attribute of the node which contain port.
		/// </summary>
		public static readonly string NODE_ID_ATTRIBUTE = "NodeID";
		#endregion

        #region ObjectTypes
        /// <summary>
        /// INTERCONNECT holds the same text as INTERCONNECT_OBJTYPE, INTERCONNECT_VAL and
        /// INTERCONNECT_DESCRIPTION. Changing one of them breaks any comparison that mixes them.
        /// </summary>
        public static readonly string INTERCONNECT = "Interconnect";
        /// <summary>
        /// Same text as SWITCH_ICON. A lookup may use either one and still find the same string.
        /// </summary>
        public static readonly string SWITCH = "Switch";
        /// <summary>
        /// Same text as BRIDGE_OBJTYPE, BRIDGE_ICON, BRIDGE_VAL and BRIDGE_DESCRIPTION.
        /// </summary>
        public static readonly string BRIDGE = "Bridge";
        /// <summary>
        /// Object type name for a router device.
        /// </summary>
        public static readonly string ROUTER = "Router";
        /// <summary>
        /// Object type name for serverless backup.
        /// </summary>
        public static readonly string SERVERLESSBACKUP = "ServerlessBackup";
        #endregion ObjectTypes

        #region Port Units
		/// <summary>
		/// contains the total number of SCSI ports availble on a computer.
		/// </summary>
		public static readonly string MAXSCSIPORTS_NODE = "MaxSCSIPorts";

		/// <summary>
		/// contains the total number of FIBRE ports availble on a computer.
		/// </summary>
		public static readonly string MAXFIBREPORTS_NODE = "MaxFibrePorts";

		/// <summary>
		/// contains the total number of LAN ports availble on a computer.
		/// </summary>
		public static readonly string MAXLANPORTS_NODE = "MaxLANPorts";

		/// <summary>
		/// used to store the total No of connections allowed on a computer.
		/// </summary>
		public static readonly string OPENCONNECTIONS_NODE = "OpenConnections";

		/// <summary>
		/// contains total number of scsi ports that can be connected to a computer.
		/// </summary>
		public static readonly string MAXSCSICONNECTIONS_NODE = "MaxScsiConnections";

		/// <summary>
		/// Contains the total number of devices can be connected to a particular device.
		/// </summary>
		public static readonly string INTERNODECONNECTIONRATIO_NODE = "InternodeConnectionRatio";

		/// <summary>
		/// Contains the price of the object.
		/// </summary>
		public static readonly string PRICE_NODE = "Price";

		/// <summary>
		/// ConnectorID is the node which contain id of the port.
		/// </summary>
		public static readonly string CONNECTORID_NODE = "ConnectorID";

		/// <summary>
		/// This attribute is defined in the ConnectorID node. tells which port is in use by BoundTo.
		/// </summary>
		public static readonly string USEDPORTS_NODE = "UsedPorts";
        #endregion

        #region OS Types
        /// <summary>
        /// Contains the OS type defined.
        /// </summary>
        public static readonly string OS_NODE = "OS";

        /// <summary>
        /// Cluster support present or not.
        /// </summary>
        public static readonly string CLUSTER_NODE = "Cluster";

        /// <summary>
        /// Contains the total filesystem size.
        /// </summary>
        public static readonly string FILESYSTEM_SIZE_NODE = "FileSystemSize";

        /// <summary>
        /// Contains the total hard disk installed on the computer.
        /// </summary>
        public static readonly string HARD_DISK_INSTALLED_NODE = "HardDiskInstalled";

        /// <summary>
        /// Contains the RAID level defition on a computer.
        /// </summary>
        public static readonly string RAID_LEVEL_NODE = "RAIDLevel";

        /// <summary>
        /// Contains the Tape Libary support defintion.
        /// </summary>
        public static readonly string TAPE_LIBRARY_SUPPORT_NODE = "TapeLibrarySupport";

        /// <summary>
        /// Contains the capacity unit of the storage device.
        /// </summary>
        public static readonly string UNIT_ATTRIBUTE = "Unit";
        #endregion

        #region Tape related types

        #region Tape Library Units
        /// <summary>
        /// autmation node used to define tape library node.
        /// </summary>
        public static readonly string AUTOMATION_NODE = "Automation";

        /// <summary>
        /// Autoloader node is used to define tape autoloader node.
        /// </summary>
        public static readonly string AUTOLOADER_NODE = "Autoloader";

        /// <summary>
        /// used to define Tape Libary enclosure.
        /// </summary>
        public static readonly string ENCLOSURE_NODE = "Enclosure";

        /// <summary>
        /// Contains the Drive definition.
        /// </summary>
        public static readonly string DRIVE_NODE = "Drive";

        /// <summary>
        /// Contains the total number of tape drives rack mounted.
        /// </summary>
        public static readonly string RACKMOUNT_NODE = "RackMount";

        /// <summary>
        /// Contains the total number of tape assigned on the library.
        /// </summary>
        public static readonly string TAPES_ASSIGNED_NODE = "TapesAssigned";

        /// <summary>
        /// Contains the total number of tape drives connected to the tape library.
        /// </summary>
        public static readonly string DRIVES_NODE = "Drives";

        /// <summary>
        /// Contains the maximum no of bins(slots).
        /// </summary>
        public static readonly string MAXBINS_NODE = "MaxBins";

        /// <summary>
        /// Defines the tape library support.
        /// </summary>
        public static readonly string OBDR_SUPPORT_NODE = "OBDRSupport";

        /// <summary>
        /// Defines the Mail slots on the tape library.
        /// </summary>
        public static readonly string MAIL_SLOTS_NODE = "MailSlots";

        /// <summary>
        /// Used to define is there any cleaning tape required.
        /// </summary>
        public static readonly string CLEANINGTAPE_NODE = "CleaningTape";
        #endregion

        #region Tape Drive Unit
        /// <summary>
        /// Defines the maximum number of drives.
        /// </summary>
        public static readonly string MAX_DRIVES_NODE = "MaxDrives";

        /// <summary>
        /// Defines is there any mail box.
        /// </summary>
        public static readonly string MAIL_BOX_NODE = "MailBox";

        /// <summary>
        /// Defines the drives installed on the tape library.
        /// </summary>
        public static readonly string DRIVES_INSTALLED_NODE = "DrivesInstalled";

        /// <summary>
        /// Defines is there any mixed stacking support.
        /// </summary>
        public static readonly string MIXED_STACKING_NODE = "MixedStacking";

        /// <summary>
        /// Defines is there any mixed media support.
        /// </summary>
        public static readonly string MIXED_MEDIA_NODE = "MixedMedia";

        /// <summary>
        /// Defines is there any passthrough support.
        /// </summary>
        public static readonly string PASSTHROUGH_NODE = "Passthrough";

        /// <summary>
        /// Defines the Passthrough part no.
        /// </summary>
        public static readonly string PASSTHROUGH_PARTNO_NODE = "PassthroughPartNo";

        /// <summary>
        /// This attribute defines whether embedded fibre channel router is present or not in a passthrough.
        /// </summary>
        public static readonly string EMBEDDED_FCROUTER_NODE = "EmbeddedFCRouter";

        /// <summary>
        /// This attribute defines the part no. of embedded fibre channel router.
        /// </summary>
        public static readonly string EMBEDDED_FC_ROUTERPARTNO_NODE = "EmbeddedFCRouterPartNo";

        /// <summary>
        /// This attribute defines whether extender is attached to the passthrough.
        /// </summary>
        public static readonly string EXTENDER_NODE = "Extender";

        /// <summary>
        /// This attribute defines the part no of extender.
        /// </summary>
        public static readonly string EXTENDER_PARTNO_NODE = "ExtenderPartNo";
        #endregion
        #endregion
        #region Visio State Manager Types

        #region STATES CONSTANTS
        /// <summary>
        /// contains pre-existing state
        /// </summary>
        public static readonly string PRE_EXISTING_STATE = "1";

        /// <summary>
        /// contains new state
        /// </summary>
        public static readonly string NEW_STATE = "0";

        /// <summary>
        /// contains not available state
        /// </summary>
        public static readonly string NOT_AVAILABLE = "-1";
        #endregion

        #region State Types
        /// <summary>
		/// Define Pre Server State.
		/// </summary>
		public static readonly string PRESERVER_STATE = "PreServerState";

		/// <summary>
		/// Define Pre Server + Pre HBA State.
		/// </summary>
		public static readonly string PRESERVER_PREHBA_STATE = "PreServer-PreBusState";

        /// <summary>
		/// Define Pre Server + HBA State.
		/// </summary>
		public static readonly string PRESERVER_HBA_STATE = "PreServer-BusState";

		/// <summary>
		/// Define Pre Server + HBA + Tape State.
		/// </summary>
		public static readonly string PRESERVER_HBA_TAPE_STATE = "PreServer-Bus-TapeState";

		/// <summary>
		/// Define Pre Server + HBA + Pre Tape State.
		/// </summary>
		public static readonly string PRESERVER_HBA_PRETAPE_STATE = "PreServer-Bus-PreTapeState";

		/// <summary>
		/// Define Pre Server + Pre Tape State.
		/// </summary>
		public static readonly string PRESERVER_PRETAPE_STATE = "PreServer-PreTapeState";

        /// <summary>
		/// Define Pre Server + Tape State.
		/// </summary>
		public static readonly string PRESERVER_TAPE_STATE = "PreServer-TapeState";

		/// <summary>
		/// Define Server State.
		/// </summary>
		public static readonly string SERVER_STATE = "ServerState";

		/// <summary>
		/// Define Server + HBA State.
		/// </summary>
		public static readonly string SERVER_HBA_STATE = "Server-BusState";

        /// <summary>
		/// Define Server + HBA + Tape State.
		/// </summary>
		public static readonly string SERVER_HBA_TAPE_STATE = "Server-Bus-TapeState";

        /// <summary>
		/// Define Server + Tape State.
		/// </summary>
		public static readonly string SERVER_TAPE_STATE = "Server-TapeState";

        /// <summary>
		/// Contains Bridge State.
		/// </summary>
		public static readonly string BRIDGE_STATE = "BridgeState";

		/// <summary>
		/// Pre Contains Bridge State.
		/// </summary>
		public static readonly string PREBRIDGE_STATE = "PreBridgeState";

		/// <summary>
		/// Contains Library State.
		/// </summary>
		public static readonly string LIBRARY_STATE = "AutomationState";

		/// <summary>
		/// Contains Pre Library State.
		/// </summary>
		public static readonly string PRELIBRARY_STATE = "PreAutomationState";

		/// <summary>
		/// Contain Autoloader State.
		/// </summary>
		public static readonly string AUTOLOADER_STATE = "AutoloaderState";

		/// <summary>
		/// Contain Pre Autoloader State.
		/// </summary>
		public static readonly string PREAUTOLOADER_STATE = "PreAutoloaderState";

		/// <summary>
		/// Contains Tape Drive State.
		/// </summary>
		public static readonly string TAPEDRIVE_STATE = "TapeState";

		/// <summary>
		/// Contains Pre Tape Drive State.
		/// </summary>
		public static readonly string PRETAPEDRIVE_STATE = "PreTapeState";

		/// <summary>
		/// Contains Tape Enclosure State.
		/// </summary>
		public static readonly string TAPE_ENCLOSURE_STATE = "TapeEnclosureState";

		/// <summary>
		/// Contains Pre Tape Enclosure State.
		/// </summary>
		public static readonly string PRETAPE_ENCLOSURE_STATE = "PreTapeEnclosureState";

		/// <summary>
		/// Contains Switch State.
		/// </summary>
		public static readonly string SWITCH_STATE = "SwitchState";

        /// <summary>
		/// Contains Pre Switch State.
		/// </summary>
		public static readonly string PRESWITCH_STATE = "PreSwitchState";

        /// <summary>
		/// Contains Storage State.
		/// </summary>
		public static readonly string SHARED_STORAGE_STATE = "SharedStorageState";

        /// <summary>
		/// Contains Pre Storage State.
		/// </summary>
		public static readonly string PRESHARED_STORAGE_STATE = "PreSharedStorageState";

        /// <summary>
		/// determines whether an object already exists in the solution or not.
		/// </summary>
		public static readonly string STATES = "States";

        /// <summary>
		/// determines whether an object already exists in the solution or not.
		/// </summary>
		public static readonly string STATE = "State";

        #endregion

        #region Masters
        /// <summary>
		/// Defines master sets.
		/// </summary>
		public static readonly string MASTERS_NODE = "Masters";
		#endregion

		#region Visio Manager Connection Types
		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string LINE_TYPE = "LineType";

		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string CONNECTION1 = "Connection1";

		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string ETHERNET_CONN = "EtherNet";

		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string CONNECTION2 = "Connection2";

		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string SCSI_CONN = "SCSI";

		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string CONNECTION3 = "Connection3";

		/// <summary>
		/// identifies the type of line to be drawn.
		/// </summary>
		public static readonly string FIBRE_CONN = "Fibre";
		#endregion

        #region Masters Unit
		/// <summary>
		/// Defines the masters set.
		/// </summary>
		public static readonly string MASTERS = "Masters";

		#region 1. Server
		/// <summary>
		/// Contains Existing Server Icon.
		/// </summary>
		public static readonly string MASTERS1 = "Masters1";

		/// <summary>
		/// Contains Indicates Server Master Icon Name.
		/// </summary>
		public static readonly string PRESERVER_ICON = "1-Existing Server";

		/// <summary>
		/// Contains Existing Server + Pre HBA Icon.
		/// </summary>
		public static readonly string MASTERS2 = "Masters2";

		/// <summary>
		/// Contains Indicates Server + Pre HBA Master Icon Name.
		/// </summary>
		public static readonly string PRESERVER_PREHBA_ICON  = "2-Existing Server +";

		/// <summary>
		/// Contains Existing Server + HBA Icon.
		/// </summary>
		public static readonly string MASTERS3 = "Masters3";

		/// <summary>
		/// Contains Indicates Server + HBA Master Icon Name.
		/// </summary>
		public static readonly string PRESERVER_HBA_ICON  = "3-Existing Server +";

		/// <summary>
		/// Contains Existing Server + HBA + Tape Icon.
		/// </summary>
		public static readonly string MASTERS4 = "Masters4";

		/// <summary>
		/// Contains Indicates Server + HBA + Tape Master Icon Name.
		/// </summary>
		public static readonly string PRESERVER_HBA_TAPE_ICON  = "4-Existing Server ++";

		/// <summary>
		/// Contains Existing Server + HBA + Pre tape Icon.
		/// </summary>
		public static readonly string MASTERS5 = "Masters5";

		/// <summary>
		/// Contains Indicates Server + HBA + Pre Tape master icon name.
		/// </summary>
		public static readonly string PRESERVER_HBA_PRETAPE_ICON  = "5-Existing Server ++";

		/// <summary>
		/// Contains Existing Server + Pretape Icon.
		/// </summary>
		public static readonly string MASTERS6 = "Masters6";

		/// <summary>
		/// Contains Indicates Server + Pre Tape Master Icon Name.
		/// </summary>
		public static readonly string PRESERVER_PRETAPE_ICON  = "6-Existing Server +";

		/// <summary>
		/// Contains Existing Server + Tape Icon.
		/// </summary>
		public static readonly string MASTERS7 = "Masters7";

		/// <summary>
		/// Contains Indicates Server + Tape Master icon Name.
		/// </summary>
		public static readonly string PRESERVER_TAPE_ICON  = "7-Existing Server +";

		/// <summary>
		/// Contains Server Icon.
		/// </summary>
		public static readonly string MASTERS8 = "Masters8";

		/// <summary>
		/// Contains Servers Icon.
		/// </summary>
		public static readonly string SERVER_ICON = "1-Server";

		/// <summary>
		/// Contains Server + HBA Icon.
		/// </summary>
		public static readonly string MASTERS9 = "Masters9";

		/// <summary>
		/// Contains Server + HBA Icon.
		/// </summary>
		public static readonly string SERVER_HBA_ICON = "2-Server +";

		/// <summary>
		/// Contains Server + HBA + Tape Icon.
		/// </summary>
		public static readonly string MASTERS10 = "Masters10";

		/// <summary>
		/// Contains Server + HBA + Tape Icon.
		/// </summary>
		public static readonly string SERVER_HBA_TAPE_ICON  = "3-Server ++";

		/// <summary>
		/// Contains Server + Tape Icon.
		/// </summary>
		public static readonly string MASTERS11 = "Masters11";

		/// <summary>
		/// Contains Server + Tape Icon.
		/// </summary>
		public static readonly string SERVER_TAPE_ICON  = "4-Server +";
		#endregion

		#region 2. Bridge
		/// <summary>
		/// Contains Existing Bridge Icon.
		/// </summary>
		public static readonly string MASTERS12 = "Masters12";

		/// <summary>
		/// Contains Bridge Icon.
		/// </summary>
		public static readonly string BRIDGE_ICON = "Bridge";

		/// <summary>
		/// Contains Existing Bridge Icon.
		/// </summary>
		public static readonly string MASTERS13 = "Masters13";

		/// <summary>
		/// Contains Existing Bridge Icon.
		/// </summary>
		public static readonly string PREBRIDGE_ICON = "Existing Bridge";
		#endregion

		#region 3. Library
		/// <summary>
		/// Contains Existing Library Icon.
		/// </summary>
		public static readonly string MASTERS14 = "Masters14";

		/// <summary>
		/// Contains Library Icon.
		/// </summary>
		public static readonly string LIBRARY_ICON = "Automation";

		/// <summary>
		/// Contains Existing Library Icon.
		/// </summary>
		public static readonly string MASTERS15 = "Masters15";

		/// <summary>
		/// Contains Existing Library Icon.
		/// </summary>
		public static readonly string PRELIBRARY_ICON = "Existing Automation";
		#endregion

		#region 4. Autoloader
		/// <summary>
		/// Contains Existing Autoloader Icon.
		/// </summary>
		public static readonly string MASTERS16 = "Masters16";

		/// <summary>
		/// Contains Autoloader Icon.
		/// </summary>
		public static readonly string AUTOLOADER_ICON = "Autoloader";

		/// <summary>
		/// Contains Existing Autoloader Icon.
		/// </summary>
		public static readonly string MASTERS17 = "Masters17";

		/// <summary>
		/// Contains Existing Autoloader Icon.
		/// </summary>
		public static readonly string PREAUTOLOADER_ICON = "Existing Autoloader";
		#endregion

		#region 5. Tape Drive
		/// <summary>
		/// Contains Existing Tape Drive Icon.
		/// </summary>
		public static readonly string MASTERS18 = "Masters18";

		/// <summary>
		/// Contains Tape Drive Icon.
		/// </summary>
		public static readonly string TAPEDRIVE_ICON = "Tape";

		/// <summary>
		/// Contains Existing Tape Drive Icon.
		/// </summary>
		public static readonly string MASTERS19 = "Masters19";

		/// <summary>
		/// Contains Existing Tape Drive Icon.
		/// </summary>
		public static readonly string PRETAPEDRIVE_ICON = "Existing Tape";
		#endregion

		#region 6. Tape Enclosure
		/// <summary>
		/// Contains Existing Tape Enclosure Icon.
		/// </summary>
		public static readonly string MASTERS20 = "Masters20";

		/// <summary>
		/// Contains Tape Enclosure Icon.
		/// </summary>
		public static readonly string TAPE_ENCLOSURE_ICON = "Tape Enclosure";

		/// <summary>
		/// Contains Existing Tape Enclosure Icon.
		/// </summary>
		public static readonly string MASTERS21 = "Masters21";

		/// <summary>
		/// Contains Existing Tape Enclosure Icon.
		/// </summary>
		public static readonly string PRETAPE_ENCLOSURE_ICON = "Existing Tape Enclosure";
		#endregion

		#region 7. Storage
		/// <summary>
		/// Contains Existing Storage Icon.
		/// </summary>
		public static readonly string MASTERS22 = "Masters22";

		/// <summary>
		/// Contains Storage Icon.
		/// </summary>
		public static readonly string SHARED_STORAGE_ICON = "Shared Storage";

		/// <summary>
		/// Contains Existing Storage Icon.
		/// </summary>
		public static readonly string MASTERS23 = "Masters23";

		/// <summary>
		/// Contains Existing Storage Icon.
		/// </summary>
		public static readonly string PRESHARED_STORAGE_ICON = "Existing Shared Storage";
		#endregion

		#region 8. Network
		/// <summary>
		/// Contains Network Icon.
		/// </summary>
		public static readonly string MASTERS24 = "Masters24";

		/// <summary>
		/// Contains Ethernet Icon.
		/// </summary>
		public static readonly string ETHERNET_ICON = "Ethernet";

		/// <summary>
		/// Contains Network (SCSI) Icon.
		/// </summary>
		public static readonly string MASTERS25 = "Masters25";

		/// <summary>
		/// Contains SCSI Icon.
		/// </summary>
		public static readonly string SCSI_ICON = "SCSI";

		/// <summary>
		/// Contains Network (Fibre) Icon.
		/// </summary>
		public static readonly string MASTERS26 = "Masters26";

		/// <summary>
		/// Contains Fibre Icon.
		/// </summary>
		public static readonly string FIBRE_ICON = "Fibre MM";
		#endregion

		#region 9. Switch
		/// <summary>
		/// Contains Switch Icon.
		/// </summary>
		public static readonly string MASTERS27 = "Masters27";

		/// <summary>
		/// Contains Switch Icon.
		/// </summary>
		public static readonly string SWITCH_ICON = "Switch";

		/// <summary>
		/// Contains Existing Switch Icon.
		/// </summary>
		public static readonly string MASTERS28 = "Masters28";

		/// <summary>
		/// Contains Existing Switch Icon.
		/// </summary>
		public static readonly string PRESWITCH_ICON = "Existing Switch";
		#endregion
        #endregion

        /// <summary>
		/// Contains the declaration of properties to be put shown when Required object is right clicked.
		/// </summary>
		public static readonly String PROPERTY = "Properties";

        #region Server Properties
        /// <summary>
        /// The server property labels below are the names shown when an object's properties are
        /// listed. A Property element is found by its Name text, so each label must match that text
        /// exactly.
        /// </summary>
        public static readonly String SERVER_PROP1 = "Server Name";

        /// <summary>
		/// Defines the Server Model tag.
		/// </summary>
		public static readonly String SERVER_PROP2 = "Server Model";

        /// <summary>
		/// Defines the Server's Type property tag.
		/// </summary>
		public static readonly String SERVER_PROP3 = "Type";

        /// <summary>
		/// Defines the Server's Operating system property tag.
		/// </summary>
		public static readonly String SERVER_PROP4 = "Operating System";

		/// <summary>
		/// Defines the Server's HBA Description and part number tag.
		/// </summary>
		public static readonly String SERVER_PROP5 = "HBA Description and Part No";

		/// <summary>
		/// Defines the Server's Cluster Support property tag.
		/// </summary>
		public static readonly String SERVER_PROP6 = "Cluster Support";

		/// <summary>
		/// Defines the Server's Total number of volumes.
		/// </summary>
		public static readonly String SERVER_PROP7 = "Number of Volumes";

		/// <summary>
		/// Defines the Server's Annual Growth Percentage property tag.
		/// </summary>
		public static readonly String SERVER_PROP8 = "Global Annual Growth";

        /// <summary>
		/// Defines the Vendor Name property tag.
		/// </summary>
		public static readonly String VEN_NAME = "Vendor Name";

		/// <summary>
		/// Defines the Volume Name property tag.
		/// </summary>
		public static readonly String VOL_NAME = "Volume Name";

		/// <summary>
		/// Defines the Server's Workload Percentage.
		/// </summary>
		public static readonly String WORKLOAD = "Workload";

		/// <summary>
		/// Defines the Server's Data Size(GB).
		/// </summary>
		public static readonly String BACKUP_DATA_SIZE = "Backup Data Size";

		/// <summary>
		/// Defines the Server's Compression rate Percentage.
		/// </summary>
		public static readonly String COMPR_RATE = "Compression Rate";

		/// <summary>
		/// Defines the Server's Backup Strategy.
		/// </summary>
		public static readonly String BACKUP_STGY = "Backup strategy";

		/// <summary>
		/// Defines the Server's ISV Property.
		/// </summary>
		public static readonly String ISV = "ISV";

		/// <summary>
		/// Defines the Server's Disk Drive controller.
		/// </summary>
		public static readonly String DSK_DRV_CTRL = "Disk Drive controller";

		/// <summary>
		/// Defines the Server's Tape drive part number property.
		/// </summary>
		public static readonly String TAPE_DRV_PART_NO = "Tape drive part number";

		/// <summary>
		/// Defines the Server's Tapes Assigned Property.
		/// </summary>
		public static readonly String TAPES_ASSGN = "Tapes Assigned";
        #endregion

        #region Interconnect Properties
		/// <summary>
		/// Defines the Interconnect's Name Attribute.
		/// </summary>
		public static readonly String INTERCONNECT_PROP1 = "Fibre Channel Switch Name";

		/// <summary>
		/// Defines the Interconnect's Maximum Ports Attribute.
		/// </summary>
		public static readonly String INTERCONNECT_MAX_PORTS_PROP2 = "Maximum Ports";

		/// <summary>
		/// Defines the Interconnect's Ports Used Attribute.
		/// </summary>
		public static readonly String INTERCONNECT_PORTS_USED_PROP3 = "Ports Used";
        #endregion

        #region Shared Storage Properties
		/// <summary>
		/// Defines the Storage's Name Attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_NAME = "SharedStorageName";

		/// <summary>
		/// Defines the storage's maximum ports attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_MAX_PORTS = "SharedStorageMaxPorts";

		/// <summary>
		/// Defines the storage's Minimum ports attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_MIN_PORTS = "SharedStorageMinPorts";

		/// <summary>
		/// Defines the storage's Configured Ports Attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_CNFG_PORTS = "SharedStorageConfiguredPorts";

		/// <summary>
		/// Defines the Storage's Name Attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_NAME_PROP1 = "Shared Storage Name";

		/// <summary>
		/// Defines the storage's maximum ports attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_MAX_PORTS_PROP2 = "Maximum Fibre Ports";

		/// <summary>
		/// Defines the storage's Minimum ports attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_MIN_PORTS_PROP3 = "Minimum Fibre Ports";

		/// <summary>
		///  Defines the storage's Configured Ports Attribute.
		/// </summary>
		public static readonly String SHAREDSTORAGE_CNFG_PORTS_PROP4 = "Configured Fibre Ports";
		#endregion

        #region Bridge Properties

		/// <summary>
		/// Defines the Bridge's  Name Attribute.
		/// </summary>
		public static readonly String BRIDGE_NAME = "Fibre Channel Bridge Name";

		/// <summary>
		/// contains bridge Property value
		/// </summary>
		public static readonly string BRIDGE_MAX_FIBRE_PORTS = "Maximum Fibre Ports";
        #endregion

        #region Tape Device Properties

		/// <summary>
		/// Defines the TapeDevice's  Name Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_NAME = "TapeDeviceName";

		/// <summary>
		/// Defines the tape device's  Media Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_MEDIA = "TapeDeviceMedia";

		/// <summary>
		/// Defines the tape device's  Maximum Drives Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_MAX_DRIVES = "TapeDeviceMaxDrives";

		/// <summary>
		/// Defines the tape device's  Maximum Tapes Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_MAX_TAPES = "TapeDeviceMaxTapes";

		/// <summary>
		/// Defines the tape device's  Drives Used Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_DRIVES_USED = "TapeDeviceDrivesUsed";

		/// <summary>
		/// Defines the tape device's  Tapes Used Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_TAPES_USED = "TapeDeviceTapesUsed";

		/// <summary>
		/// Defines the tape device's  Embedded Router Attribute.
		/// </summary>
		public static readonly String EMBEDED_ROUTER = "EmbeddedRouter";

		/// <summary>
		/// Defines the Tape library's  Name Attribute.
		/// </summary>
		public static readonly String TAPE_LIBRARY_NAME_PROP1 = "Library Name";

		/// <summary>
		/// Defines the Tape Drive's  Name Attribute.
		/// </summary>
		public static readonly String TAPE_DRIVE_NAME_PROP1 = "Tape Drive Name";

		/// <summary>
		/// Defines the Tape Autoloader's  Name Attribute.
		/// </summary>
		public static readonly String TAPE_AUTOLOADER_NAME_PROP1 = "Tape Autoloader Name";

		/// <summary>
		/// Defines the Tape Enclosure's  Name Attribute.
		/// </summary>
		public static readonly String TAPE_ENCLOSURE_NAME_PROP1 = "Tape Enclosure Name";

		/// <summary>
		/// Defines the tape device's  Media Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_MEDIA_PROP2 = "Drive Technology";

		/// <summary>
		/// Defines the tape device's  Maximum Drives Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_MAX_DRIVES_PROP3 = "Maximum Tape Drives";

		/// <summary>
		/// Defines the tape device's  Maximum Tapes Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_MAX_TAPES_PROP4 = "Maximum Storage Bins";

		/// <summary>
		/// Defines the tape device's  Drives Used Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_DRIVES_USED_PROP5 = "Tape Drives Installed";

		/// <summary>
		/// Defines the tape device's  Tapes Used Attribute.
		/// </summary>
		public static readonly String TAPE_DIVICE_TAPES_USED_PROP6 = "Tapes Assigned";

		/// <summary>
		/// Defines the tape device's  Mail-Slots attribute.
		/// </summary>
		public static readonly string TAPE_DIVICE_MAILSLOTS_PROP = "Mail Slots";

		/// <summary>
		/// Defines the tape device's  Rack Mount attribute.
		/// </summary>
		public static readonly string TAPE_DIVICE_RACKMOUNT_PROP = "Rack Mount";

		/// <summary>
		/// Defines the tape device's  Mixed Stacking attribute.
		/// </summary>
		public static readonly string TAPE_DIVICE_MIXED_STACK_PROP = "Mixed Stacking";

		/// <summary>
		/// Defines the tape device's  Pass Through attribute.
		/// </summary>
		public static readonly string TAPE_DIVICE_PASS_THROUGH_PROP = "Pass Through";

		/// <summary>
		/// Defines the tape device's  Embedded Router attribute.
		/// </summary>
		public static readonly string EMBEDED_ROUTER_PROP = "Embedded Fibre Channel Router";
        #endregion

        #region Unassigned Property

		/// <summary>
		/// Defines Property1 Attribute.
		/// </summary>
		public static readonly String PROP1 = "Property1";

		/// <summary>
		/// Defines Property2 Attribute.
		/// </summary>
		public static readonly String PROP2 = "Property2";

		/// <summary>
		/// Defines Property3 Attribute.
		/// </summary>
		public static readonly String PROP3 = "Property3";

		/// <summary>
		/// Defines Property4 Attribute.
		/// </summary>
		public static readonly String PROP4 = "Property4";

		/// <summary>
		/// Defines Property5 Attribute.
		/// </summary>
		public static readonly String PROP5 = "Property5";

		/// <summary>
		/// Defines Property6 Attribute.
		/// </summary>
		public static readonly String PROP6 = "Property6";

		/// <summary>
		/// Defines Property7 Attribute.
		/// </summary>
		public static readonly String PROP7 = "Property7";

		/// <summary>
		/// Defines Property8 Attribute.
		/// </summary>
		public static readonly String PROP8 = "Property8";

		/// <summary>
		/// Defines Property9 Attribute.
		/// </summary>
		public static readonly String PROP9 = "Property9";

		/// <summary>
		/// Defines Property10 Attribute.
		/// </summary>
		public static readonly String PROP10 = "Property10";

		/// <summary>
		/// Defines Property11 Attribute.
		/// </summary>
		public static readonly String PROP11 = "Property11";

		/// <summary>
		/// Defines Property12 Attribute.
		/// </summary>
		public static readonly String PROP12 = "Property12";

		/// <summary>
		/// Defines Property13 Attribute.
		/// </summary>
		public static readonly String PROP13 = "Property13";

		/// <summary>
		/// Defines Property14 Attribute.
		/// </summary>
		public static readonly String PROP14 = "Property14";

        /// <summary>
		/// Declares the prop tag inside the properties node.
		/// </summary>
		public static readonly String PROP = "Property";

		/// <summary>
		/// Declares the name tag inside the prop.
        /// This tag is used to get the properties name and map with the whole prop.
		/// </summary>
		public static readonly String PROP_NAME = "Name";

		/// <summary>
		/// Declares the value tag inside the prop.
		/// </summary>
		public static readonly String PROP_VALUE = "Value";
        #endregion

        #region Common Property
        #region Computer Properties
        /// <summary>
		/// Defines the Property item part number tag.
		/// </summary>
		public static readonly String COMP_PART_NO = "Part Number";

		/// <summary>
		/// Defines the Property item Model tag.
		/// </summary>
		public static readonly String COMP_MODEL = "Model";

		/// <summary>
		/// Defines the Property item Node ID tag.
		/// </summary>
		public static readonly String COMP_NODEID = "Node ID";
        #endregion

        #region Server and Networking device Common Properties
		/// <summary>
		/// Defines the Property item SCSI Ports tag.
		/// </summary>
		public static readonly String SCSI_PORTS = "SCSI Ports";

		/// <summary>
		/// Defines the Property item FIBRE Ports tag.
		/// </summary>
		public static readonly String FIBRE_PORTS = "Fibre Ports";

		/// <summary>
		/// Defines the Property item  LAN Ports tag.
		/// </summary>
		public static readonly String LAN_PORTS = "LAN Ports";
        #endregion
        #endregion

        #region Schema Defintion Type
        /// <summary>
        /// Used to create enum of types.
        /// </summary>
        public static readonly string LAN_SERVER_OBJTYPE = "LANServer";

        /// <summary>
        /// Used to create enum of types.
        /// </summary>
        public static readonly string BACKUP_SERVER_OBJTYPE = "BackupServer";

        /// <summary>
        /// Used to create enum of types.
        /// </summary>
        public static readonly string INTERCONNECT_OBJTYPE = "Interconnect";

        /// <summary>
        /// Used to create enum of types.
        /// </summary>
        public static readonly string SHAREDSTORAGE_OBJTYPE = "SharedStorage";

        /// <summary>
        /// Used to create enum of types.
        /// </summary>
        public static readonly string BRIDGE_OBJTYPE = "Bridge";

        /// <summary>
        /// Used to create enum of types.
        /// </summary>
        public static readonly string TAPEDEVICE_OBJTYPE = "TapeDevice";
        #endregion

        #region Visio Manager
        /// <summary>
        /// Defines the visio manager node.
        /// </summary>
        public static readonly string VISIO_MANAGER_NODE = "VisioManager";

        /// <summary>
        /// Defines the  node which contains the nodes which determine the attributes of the
        /// object types.
        /// </summary>
        public static readonly string OBJECT_TYPES_NODE = "ObjectTypes";

        /// <summary>
        /// Contains the LAN Server Values.
        /// </summary>
        public static readonly string LAN_SERVER_NODE = "LANServer";

        /// <summary>
        /// Contains the LAN Server Values.
        /// </summary>
        public static readonly string LAN_SERVER_VAL = "LAN Server";

        /// <summary>
        /// Contains the LAN Server Values.
        /// </summary>
        public static readonly string LAN_SERVER_DESCRIPTION = "LAN Server";

        /// <summary>
        /// Defines the description node.
        /// </summary>
        public static readonly string DESCRIPTION_NODE = "Description";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string MAX_ITEMS_ROW = "MaxItemsInRow";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string LAN_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string BACKUPSERVER_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string SAN_CLIENT_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string INTERCONNECT_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string BRIDGES_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string SHARED_STOREAGES_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the maximun number of item that can be placed on a row.
        /// </summary>
        public static readonly string TAPE_DEVICES_MAX_ITEMS_ROW = "5";

        /// <summary>
        /// Defines the node which  contains the attribute which defines the format of the listbox on the screen.
        /// </summary>
        public static readonly string DISPLAY_FORMAT = "DisplayFormat";

        /// <summary>
        /// Contains the Backup Server Values.
        /// </summary>
        public static readonly string BACKUP_SERVER_VAL = "Backup Server";

        /// <summary>
        /// Contains the Backup Server Values.
        /// </summary>
        public static readonly string BACKUP_SERVER_DESCRIPTION = "Backup Server";

        /// <summary>
        /// Contains the Interconnect Values.
        /// </summary>
        public static readonly string INTERCONNECT_VAL = "Interconnect";

        /// <summary>
        /// Contains the Interconnect Values.
        /// </summary>
        public static readonly string INTERCONNECT_DESCRIPTION = "Interconnect";

        /// <summary>
        /// Contains the Shared Storage Values.
        /// </summary>
        public static readonly string SHARED_STORAGE = "SharedStorage";

        /// <summary>
        /// Contains the Shared Storage Values.
        /// </summary>
        public static readonly string SHARED_STORAGE_VAL = "Shared Storage";

        /// <summary>
        /// Contains the Shared Storage Values.
        /// </summary>
        public static readonly string SHARED_STORAGE_DESCRIPTION = "Shared Storage";

        /// <summary>
        /// Contains the Bridge Values.
        /// </summary>
        public static readonly string BRIDGE_VAL = "Bridge";

        /// <summary>
        /// Contains the Bridge Values.
        /// </summary>
        public static readonly string BRIDGE_DESCRIPTION = "Bridge";

        /// <summary>
        /// Contains the Tape Device Values.
        /// </summary>
        public static readonly string TAPEDEVICE = "TapeDevice";

        /// <summary>
        /// Contains the Tape Device Values.
        /// </summary>
        public static readonly string TAPEDEVICE_VAL = "Tape Device";

        /// <summary>
        /// Contains the Tape Device Values.
        /// </summary>
        public static readonly string TAPEDEVICE_DESCRIPTION = "Tape Device";

        /// <summary>
        /// defines the description of pre server.
        /// </summary>
        public static readonly string PRESERVER_DESC = "PreServer";
        #endregion

        #region Document Info
        /// <summary>
        /// Contains document lavel and other common paramenters.
        /// </summary>
        public static readonly string DOCUMENT_INFO = "DocumentInfo";

        /// <summary>
        /// Defines the horizontal levels node.
        /// </summary>
        public static readonly string HORIZONTAL_LEVELS = "HorizontalLevels";

        /// <summary>
        /// Defines the vertical levels node.
        /// </summary>
        public static readonly string VERTICAL_LEVELS = "VerticalLevels";

        /// <summary>
        /// Defines the maximum number of horizontal levels.
        /// </summary>
        public static readonly string MAX_HORIZONTAL_LEVELS = "3";

        /// <summary>
        /// Defines the maximum number of veritical levels.
        /// </summary>
        public static readonly string MAX_VERTICAL_LEVELS ="6";

        /// <summary>
        /// Contains the stencil file path.
        /// </summary>
        public static readonly string STENCIL_FILE = "StencilFilePath";

        /// <summary>
        /// Contains the values of the stencil file path.
        /// </summary>
        public static readonly string STENCIL_FILE_PATH = @"C:\inetpub\wwwroot\sb\swbst\swbst_visio\swbst.vss";

        /// <summary>
        /// Contains the template file path.
        /// </summary>
        public static readonly string TEMPLATE_FILE = "TemplateFilePath";

        /// <summary>
        /// Contains the values of the template file path.
        /// </summary>
        public static readonly string TEMPLATE_FILE_PATH = @"C:\inetpub\wwwroot\sb\swbst\swbst_visio\swbst.vst";

        /// <summary>
        /// Defines the node which consists of the connection types to get the line types.
        /// </summary>
        public static readonly string CONNECTIONTYPES = "ConnectionTypes";

        /// <summary>
        /// contains the color of the line
        /// </summary>
        public static readonly string LINECOLOR = "LineColor";

        /// <summary>
        /// Contains the objects node which define the objects that are on the drawing page.
        /// </summary>
        public static readonly string OBJECTS = "Objects";

        /// <summary>
        /// Defined the objects node of the xml file
        /// which defines the object on the drawing page.
        /// </summary>
        public static readonly string OBJECT = "Object";

        /// <summary>
        /// contains the type of the object
        /// </summary>
        public static readonly string OBJECT_TYPE = "ObjectType";

        /// <summary>
        /// Contains the x and y coordinates of the object which has to be 
        /// drawn on the page.
        /// Should be in sorted order of the occurance, this is used to draw the
        /// connections of the object.
        /// </summary>
        public static readonly string POSITION = "Position";

        /// <summary>
        /// Contains the horizontal level to determine the position of the object
        /// </summary>
        public static readonly string HORIZONTAL_LEVEL = "HorizontalLevel";

        /// <summary>
        /// Contains the vertical level to determine the position of the object.
        /// </summary>
        public static readonly string VERTICAL_LEVEL = "VerticalLevel";

        /// <summary>
        /// contains the lan server horizontal level
        /// </summary>
        public static readonly string LAN_HORIZONTAL_LEVEL = "1";

        /// <summary>
        /// contains the lan server vertical level
        /// </summary>
        public static readonly string LAN_VERTICAL_LEVEL = "0";

        /// <summary>
        /// contains the backup server horizontal level
        /// </summary>
        public static readonly string BACKUP_SERVER_HORIZONTAL_LEVEL = "1";

        /// <summary>
        /// contains the backup server vertical level
        /// </summary>
        public static readonly string BACKUP_SERVER_VERTICAL_LEVEL = "1";

        /// <summary>
        /// contains the interconnect horizontal level
        /// </summary>
        public static readonly string INTERCONNECT_HORIZONTAL_LEVEL = "1";

        /// <summary>
        /// contains the interconnect vertical level
        /// </summary>
        public static readonly string INTERCONNECT_VERTICAL_LEVEL = "2";

        /// <summary>
        /// contains the bridge horizontal level
        /// </summary>
        public static readonly string BRIDGE_HORIZONTAL_LEVEL = "1";

        /// <summary>
        /// contains the bridge vertical level
        /// </summary>
        public static readonly string BRIDGE_VERTICAL_LEVEL = "3";

        /// <summary>
        /// contains the tape device horizontal level
        /// </summary>
        public static readonly string TAPE_DEVICE_HORIZONTAL_LEVEL = "1";

        /// <summary>
        /// contains the tape device vertical level
        /// </summary>
        public static readonly string TAPE_DEVICE_VERTICAL_LEVEL = "4";

        /// <summary>
        /// contains the shared storage horizontal level
        /// </summary>
        public static readonly string SHARED_STORAGE_HORIZONTAL_LEVEL = "2";
        
        /// <summary>
        /// contains the shared storage vertical level
        /// </summary>
        public static readonly string SHARED_STORAGE_VERTICAL_LEVEL = "2";

        /// <summary>
        /// Contains the connections node, which has the connection details of the objects.
        /// </summary>
        public static readonly string CONNECTIONS = "Connections";

        /// <summary>
        /// Defines the destination object to which the object should be connected.
        /// </summary>
        public static readonly string DEST_OBJECT = "DestObject";

        /// <summary>
        /// Contains the tyep of con which determines the type connection to be drawn.
        /// </summary>
        public static readonly string CONNECTION_TYPE = "ConnectionType";
        #endregion
        #endregion
    }
}
