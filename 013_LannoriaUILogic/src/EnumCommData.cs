/*
 * Holds the fixed text values and nested enums shared by the UI logic, grouped under one class so
 * they are reached as EnumCommData.X. The strings are static readonly fields, so they are set when
 * the class is first used and cannot be reassigned after that. The only method, GetConnectorEnum,
 * turns a connector name back into a Connectors value by comparing it with each member's ToString
 * text.
 */
using System;

namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for EnumCommData.
	/// </summary>
	public class EnumCommData
	{
		public EnumCommData()
		{
		}
		#region "Constants"

		/// <summary>
		/// The strings come in groups that each name a set of choices: workload kinds,
		/// High/Medium/Low/N/A levels, backup types, where partial backups go, how many
		/// differential backups are kept, when partial backups are erased, and the overall backup
		/// strategy.
		/// </summary>
		public static readonly string WORKLOAD_FILE_PRINT = "File/Print";
		public static readonly string WORKLOAD_IMAGES = "Images";
		public static readonly string WORKLOAD_DATABASE = "Database";
		public static readonly string WORKLOAD_OTHERS = "Others";

		public static readonly string COMMON_DATA_HIGH = "High";
		public static readonly string COMMON_DATA_MEDIUM = "Medium";
		public static readonly string COMMON_DATA_LOW = "Low";
		public static readonly string COMMON_DATA_NA = "N/A";

		public static readonly string BACKUP_TYPE_FULL = "Full Backup";
		public static readonly string BACKUP_PARTIAL = "Partial Backup";

		public static readonly string PARTIAL_BACKUP_SAME_TAPE = "On the same tape set as the tape backup";
		public static readonly string PARTIAL_BACKUP_TOGETHER_TAPE = "Together on a different tape set from the full backup";
		public static readonly string PARTIAL_BACKUP_INDIVIDUAL = "On individual tape sets";

		public static readonly string BETWEEN_FULLBACKUP_KEEP_ALL = "Keep all differential backups";
		public static readonly string BETWEEN_FULLBACKUP_KEEP_KEEP_NOT = "Keep not more than this many differential backups";

		public static readonly string ERASE_PARTIAL_WHEN = "When the full backup is erased";
		public static readonly string ERASE_PARTIAL_AFTER = "After this many full backups have been taken";

		public static readonly string BACKUP_STRATEGY_FULL = "Full Backups Only";
		public static readonly string BACKUP_STRATEGY_INCREMENTAL = "Full and Incremental Backups";
		public static readonly string BACKUP_STRATEGY_DIFFERENTIOAL = "Full and Differential Backups";
		#endregion
		/// <summary>
		/// The comparison is exact and case-sensitive. For example, "FC2GB" returns
		/// Connectors.FC2GB, but "fc2gb" matches no member and falls through to SCSI. A null
		/// connector throws NullReferenceException at the first Equals call.
		/// </summary>
		public static Connectors GetConnectorEnum(string connector)
		{
			if(connector.Equals(Connectors.SCSI.ToString()))
			{
				return Connectors.SCSI;
			}
			else if(connector.Equals(Connectors.RJ45.ToString()))
			{
				return Connectors.RJ45;
			}
			else if(connector.Equals(Connectors.FC1GB.ToString()))
			{
				return Connectors.FC1GB;
			}
			else if(connector.Equals(Connectors.FC2GB.ToString()))
			{
				return Connectors.FC2GB;
			}
			else if(connector.Equals(Connectors.PCI.ToString()))
			{
				return Connectors.PCI;
			}
			else if(connector.Equals(Connectors.Centronix.ToString()))
			{
				return Connectors.Centronix;
			}
			// Any unmatched name ends up here, so the result SCSI can mean either a real SCSI
			// match or an unknown name.
			return Connectors.SCSI;
		}

		#region Enum Information
		/// <summary>
		/// The nested enums are reached through the class, as EnumCommData.ComputerDeviceType and
		/// so on.
		/// </summary>
		public enum ComputerDeviceType
		{
			Server,
			NAS,
			WorkStation,
			Blade
		}

		public enum TapeDeviceType
		{
			DiskArray,
			TapeAutomation,
			TapeAutoloader,
			TapeDrives,
			HardDisk
		}
		
		public enum MountLocation
		{
			Internal,
			External,
			HotSwap,
			/// <summary>
			/// ALL sits beside the three real locations.
			/// </summary>
			ALL
		}

		public enum NodeType
		{
			Project,
			System,
			Servers,
			Server,
			InternalDisks,
			InternalDisk,
			HBA,
			InternalTape,
			ExternalArrays,
			ExternalArray,
			ExternalTapes,
			ExternalTape,
			Network,
			Connection,
			CreateSchedule,
			AssignSchedule,
			Design,
			Parameters,
			Preferences,
			SolutionSets,
			Solution,
			Summary,
			BOM,
			Visio,
			Excel,
			ScheduleView,
            Audit,
            Bottleneck,
            Customize,
			Proposal,
			ManageProject,
			InterViewer,
			Advanced,
            ProjectSummary,
			Schedule,
			ScheduleSummary,
        LeftNavigation,
            External,
			
		}

		public enum Region 
		{
			US,
			Europe,
			International,
			Japan
		}
		public enum NetworkDeviceType 
		{ 
			Switch,
			Bridge,
			Router,
			ServerlessBackup
		};
		/// <summary>
		/// Declaration order (SCSI, RJ45, PCI, FC1GB, FC2GB, Centronix) fixes each member's number.
		/// GetConnectorEnum checks them by name in its own order, so reordering here does not
		/// change its results.
		/// </summary>
		public enum Connectors {SCSI, RJ45,  PCI,FC1GB,FC2GB,Centronix};
		public enum ArrayType {EVA500,XP,Generic};
		
		public enum EnumServerType{Server,Client};
		

		#endregion

	}
}
