/*
 * Declares one enumeration of node names, grouped by topic. Each member takes a consecutive
 * integer value, starting at zero and following declaration order. Inserting, removing or
 * reordering a member therefore changes the number of every member after it. This matters wherever
 * those numbers are stored or compared instead of the names.
 */
using System;
namespace Lannoria.Project
{
	/// <summary>
	/// Being internal, the type is visible only inside its own assembly. No underlying type is
	/// given, so it is int.
	/// </summary>
	internal enum NodeNames
	{
		//	Lannoria-specified names
		Project = 0,
		/// <summary>
		/// Equipment is 1, following Project's explicit zero. Project is also the value of any
		/// NodeNames field or variable left uninitialized.
		/// </summary>
		Equipment,
		Design,
		Info,
		Network,
		Preferences,
		Solution,
		Signature,

		/// <summary>
		/// Counting from Project at zero, Dynamics is 8. Adding one member above it would make it
		/// 9.
		/// </summary>
		Dynamics,

		Name,
		Engine,
		Product,
		Archetype,
		Policy,
		Date,
		ExternalSizers,
		Version,

		Nodes,
		Links,
		Connection,
		Source,
		BoundTo,
		NodeID,
		ConnectorID,

		Computer,
		Storage,
		DataProtection,
		Media,
		Misc,
		System,
		Type,
		PartNo,
		Count,
		Price,
		Behavior,
		Model,
		Location,

		PartNumber,
		ExternalDiskArray,
		InternalTapeDevice,
		ExternalTapeDevice,
		NetworkComponent,
		AutoscheduleCalculation,
		ManualTapeConnection,

		Application,
		OS,
		ClusterSupport,
		DiskController,
		Database,
		HBA,
		Interface,
		ComputerConnection,

		Volume,
		ProLiantInfo,
		SupportedCluster,
		Capacity,
		VolumeType,		// for files
		Partition,

		AnnualGrowth,
		Workload,
		Assignment,

		Technology,
		ID,
		Ports,
		Unit,

		Bandwidth,
		MaxSlot,
		Accessory,
		Description,
		Quantity,

		Drives,

		JobSchedule,
		BackupStrategy,
		SamebackupWindow,
		BackupWindow,
		RestoreThreshold,
		BackupSetsKept,
		PartialsKept,
		PartialsErased,
		BetweenFullBackup,
		DailySchedule,
		Volumes,
		
		Day,
		Start,
		End,
		WindowDuration,

		BackupType,
		PercentChange,

		Data,		// occurs in VolumeData
		StartTime,
		EndTime,
		DayChecked,

		Cost,
		Performance,
		Manageability,
		Reliability,
		Scalability,
		Availability,
		MediaRetention,
		OBDR,
		Boundaries,
		TapeTechnology,

		Region,
		MaxCartridgePerDrive,		

		// -- policy --
		SolutionType,		// what kind of solution
		/// <summary>
		/// Despite the comment, this member has its own value, one above SolutionType, so the two
		/// never compare equal.
		/// </summary>
		QualifiedSolution,	// same as above
		UnattendedTapeDevice,
		Level,		// advanced qual
		CopyLevel,	// advanced qual
		RotationPeriod,	// advanced qual

		Switch,
		Bridge,
		DiskArrays,
		TapeAutomation,
		
		Replace,
		New,

		Constraint,
		Weight,

		Tape,
		ExistingEquipment,
		LannoriaSolution,

		Server,

		TapeLibraries,
		TapeAutoloaders,
		Cable,
		Software,

		//	-- audit info
		TotalServerCount,
		TotalHBAs,
		TotalHardDisk,
		HardDiskUnits,
		TotalTapeDevices,
		TotalPrice,
		Currency,
		TotalCapacity,
		TotalTapeDrives,
		TotalTapeCartridges,
		TotalEthernetSwitches,
		TotalEthernetBridges,
		TotalFibreSwitches,
		TotalFibreBridges,
		TotalFibreCables,
		TotalEthernetCables,
		TotalFibreCablePrice,
		FibreCableCurrency,
		TotalEthernetCablePrice,
		EthernetCableCurrency,

		SoftwareType,
		CapacityUnits,

		Creation,
		Modified,
		Read,
		LannoriaType,

		PartitionID,
		JobName,
		Length,
		IncludeInBOM,

		ConnectionID,
		Topology,

		AvailablePCISlot,
		MaxPCISlot,
		DiskSharedByComputer,
		DiskConfiguration,
		MaxCartridge,

		MediaType,
		TapeDriveCount,

		NetworkType,
		NetworkDeviceType,

		Output,
		Bottleneck,
		Audit,
		Proposal,
		Device,
		MaxBandwidth,
		CalculatedBandwidth,
		EstimatedYears,
		AuditInfo,
		
		ComponentNumber,

		MaxPorts,
		AvailablePorts,
		MaxDrives,
		AvailableDrives,

		TapesAssigned,
		PercentUsage,

		RecipientInfo,
		IssuerInfo,

		ContactName,
		Title,
		CompanyName,
		StreetAddress,
		City,
		State,
		ZipCode,
		PhoneNum,

		Root,
		Reference,
		Relevance,

		Port,

		ClusterSelected,

		// user interface
		UserInterface,
		States,
		PageVisited,
		ActivePage,
		Interviewer,
		Advanced,
		UIMode,
		/// <summary>
		/// As the last member, CurrentProject holds the highest value in the enumeration.
		/// </summary>
		CurrentProject
	};
	
}
