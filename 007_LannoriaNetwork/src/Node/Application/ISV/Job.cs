using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;

using Lannoria.Collection;

namespace Lannoria.Network.Node.Application.ISV
{
	using Network = Lannoria.Network;
	/// <summary>
	/// Definition of Job
	/// </summary>
	[Serializable()]
	public class Job
	{
		private string name;
		private ISVNode isv;
		private Schedule.Schedule schedule;
		private InvocationMap invocations;
		private MediaManagement.MediaRetentionManager mediaRetentionManager;

		private System.TimeSpan backupWindowDesired;
		private EnumEnvironmentType enumEnvironmentType = EnumEnvironmentType.DAS;
		private System.Guid guid = System.Guid.NewGuid();
		private PathArray paths = new PathArray();

		/// <summary>
		/// This variable lives in Job for the sake of simplicity
		/// its not really a part of an ISV
		/// </summary>
		[Obsolete("Moved to Session, where it makes more sense")]
		private Common.Enum.EnumBackupType backupType = Common.Enum.EnumBackupType.Full;

		public Job(string name, ISVNode isv)
		{
			this.name = name;
			this.isv = isv;
			invocations = new InvocationMap(this);
			mediaRetentionManager = new MediaManagement.MediaRetentionManager(this);
		}

		/// <summary>
		/// Updating Invocations based on the new schedule
		/// The assumption here is that time line is not set when schedule is being set
		/// and Initialize is explicitly called
		/// </summary>
		internal void Initialize()
		{
			// Clearing previosly created invokations
			Schedule.TimeLine.Clear();

			// We will regenerate all InvokeTimes based on the given schedule
			Schedule.__TEMPGenerateTimeLine__();

			Diagnostics.Trace.WriteLine("Generated Time Line for Schedule of " +
				this.Name + 
				" JobID=" + this.GUID + 
				" Timeline=" + this.Schedule.TimeLine.Count,
				Diagnostics.TraceLevel.Verbose);

			// This creates one Invocation per timeline entry and one Session per Path at that
			// time. The sessions share the invocation's DateTime and its backup type.
			foreach (Schedule.InvocationItem item in Schedule.TimeLine)
			{
				Common.Enum.EnumBackupType backupType = (Common.Enum.EnumBackupType)item.Info;
				if (backupType == Common.Enum.EnumBackupType.Full)
				{
					backupType = Common.Enum.EnumBackupType.Full;
				}

				Invocation invk = new Invocation(this, item.DateTime, backupType);
				Invocations.Add(invk);

				foreach (Path path in Paths)
				{
					Session session = new Session(path, item.DateTime, backupType);
					// Initializing the session connects its Path and computes the ideal transfer
					// time. Paths shared by several sessions are initialized again each time.
					session.Initialize();

					Invocations.Add(item.DateTime, session);
				}
			}
		}

		/// <summary>
		/// Method get called everytime VM time is passing
		/// </summary>
		/// <param name="currentTime"></param>
		internal void UpdateStatus(DateTime currentTime)
		{
			// Sessions advance in the order of the sorted list, not in insertion order.
			foreach (Session session in Sessions)
			{
				session.UpdateStatus(currentTime);
			}
		}

		public System.Guid GUID
		{
			get{ return this.guid; }
			set{ this.guid = value; }
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public ISVNode ISV
		{
			get { return this.isv; }
			set { this.isv = value; }
		}

		public Schedule.Schedule Schedule
		{
			get { return this.schedule; }
			set { this.schedule = value; }
		}

		public InvocationMap Invocations
		{
			get { return invocations; }
		}

		/// <summary>
		/// This builds a new list on each call, sorted through SessionComparer and skipping
		/// sessions already present. Callers that iterate it repeatedly pay that cost each time.
		/// </summary>
		public SessionList Sessions
		{
			get
			{
				SessionList list = new SessionList();

				foreach (Invocation invk in Invocations)
				{
					foreach (Session session in invk)
					{
						list.Add(session);
					}
				}

				return list;
			}
		}
            
		public Lannoria.Network.Node.Application.ISV.PathArray Paths
		{
			get {  return paths;  }
		}

		public MediaManagement.MediaRetentionManager MediaRetentionManager
		{
			get { return mediaRetentionManager; }
		}

		/// <summary>
		/// This poperty is being moved from Job to Session
		/// Since it does not seem to make that much sense
		/// for a Job to have backup type
		/// </summary>
		[Obsolete("Moved to Session, where it makes more sense")]
		public Common.Enum.EnumBackupType Type
		{
			get { return backupType; }
			set { backupType = value; }
		}

		/// <summary>
		/// More refactoring is needed to simplify in the end
		/// We are not able to look up enum data type in the tree
		/// via XPath
		/// 
		/// NetworkTopology node should have such list
		/// 
		/// </summary>
		[Obsolete("Move it to ISVNode or it should be container that tells Topology.")]
		public Lannoria.Network.EnumEnvironmentType EnumEnvironmentType
		{
			get
			{
				return this.enumEnvironmentType;
			}
			set
			{
				this.enumEnvironmentType = value;
			}
		}

		public System.TimeSpan BackupWindowDesired
		{
			get  { return backupWindowDesired; }
			set  { backupWindowDesired = value; }
		}

	}//	End of Job


	/// <summary>
	/// Definition of Path
	/// </summary>
	[Serializable()]
	public class Path
	{
		private double idealTransferTime;
		private Job job;
		private Lannoria.Network.Node.Volume.VolumeNode fromVolume;
		private Lannoria.Network.Node.Volume.VolumeNode toVolume;
		private Network.DataPath.DataPath fromDatapath;
		private Network.DataPath.DataPath toDataPath;

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="job"></param>
		/// <param name="fromVolume"></param>
		/// <param name="toVolume"></param>
		public Path(Job job, Lannoria.Network.Node.Volume.VolumeNode fromVolume, Lannoria.Network.Node.Volume.VolumeNode toVolume)
		{
			this.job = job;
			this.ToVolume = toVolume;
			this.FromVolume = fromVolume;
			this.FromDataPath = new Network.DataPath.DataPath();
			this.ToDataPath = new Network.DataPath.DataPath();	
		}

		/// <summary>
		/// Initilizing and Connecting the path
		/// </summary>
		internal void Initialize()
		{
			// Connect two ends
			Connect();

			// Ideal Transfer Time
			DetermineIdeaTransferTime();
		}

		/// <summary>
		/// A semi-Connect to be used for Validation
		/// </summary>
		internal void Connect()
		{
			Diagnostics.Trace.WriteLine("------------------------------------------------------------------");

			// The Path include None-Application nodes / or just one compoun node
			// The Data Path need to be connected to MotherrBoard for now.
			if (!FromDataPath.IsConnected)
			{
				// Data reads from the source volume's parent into the ISV computer's motherboard.
				// The write path mirrors this, going from the motherboard to the target volume's
				// parent.
				this.FromDataPath.Connect(
					ISV.Parent.Parent, 
					FromVolume.Parent, 
					ISV.Computer.Motherboard);
			}

			// The Data Path need to be connected to MotherrBoard for now.
			if (!ToDataPath.IsConnected)
			{
				this.ToDataPath.Connect(
					ISV.Parent.Parent, 
					ISV.Computer.Motherboard, 
					ToVolume.Parent);
			}

			Diagnostics.Trace.WriteLine("------------------------------------------------------------------");
		}

		/// <summary>
		/// A semi-DisConnect to be used after Validation
		/// </summary>
		internal void DisConnect()
		{
			this.FromDataPath.DisConnect();
			this.ToDataPath.DisConnect();
		}

		/// <summary>
		/// Not used anymore. Connect() does what Validate() used to do
		/// </summary>
		public void Validate()
		{
			Connect();
			DisConnect();
		}

		public double IdealTransferTime
		{
			get{ return idealTransferTime; }
			set { idealTransferTime = value; }
		}

		private void DetermineIdeaTransferTime()
		{
			IdealTransferTime = double.NaN;

			// The Path is No Valid
			try
			{
				// The source's used size is divided by the slower path's maximum rate. If either
				// path cannot supply a rate, the exception is logged and the value stays NaN.
				IdealTransferTime = this.FromVolume.UsedSize.Normalized /

					Math.Min(
					this.FromDataPath.TransferRateMax.Normalized, 
					this.ToDataPath.TransferRateMax.Normalized);

			}
			catch(System.Exception)
			{
				Diagnostics.Trace.WriteLine(this.GetType().Name + " Ideal Transfer Time - unable to calculate");
			}

		}

		/// <summary>
		/// Job
		/// </summary>
		internal Job Job
		{
			get { return this.job; }
		}

		/// <summary>
		/// ISV
		/// </summary>
		public Lannoria.Network.Node.Application.ISV.ISVNode ISV
		{
			get { return this.Job.ISV; }
		}
		
		public Network.Node.Device.Storage.TapeDriveNode TapeDrive
		{
			get 
			{
				// The target side is checked first. A path with tape at both ends reports the
				// target drive.
				if (this.ToVolume.Parent is Lannoria.Network.Node.Device.Storage.TapeDriveNode)
				{
					return this.ToVolume.Parent as Lannoria.Network.Node.Device.Storage.TapeDriveNode;
				}
				else if (this.FromVolume.Parent is Lannoria.Network.Node.Device.Storage.TapeDriveNode)
				{
					return this.FromVolume.Parent as Lannoria.Network.Node.Device.Storage.TapeDriveNode;
				}
				else
				{
					throw new System.Exception("Unable to determine TapeDrive");
				}
			}
		}

		/// <summary>
		/// From
		/// </summary>
		public Network.Node.Volume.VolumeNode FromVolume
		{
			get { return this.fromVolume; }
			set { this.fromVolume = value; }
		}
		
		/// <summary>
		/// To
		/// </summary>
		public Network.Node.Volume.VolumeNode ToVolume
		{
			get { return this.toVolume; }
			set { this.toVolume = value; }
		}
		
		/// <summary>
		/// From Data path
		/// </summary>
		public Lannoria.Network.DataPath.DataPath FromDataPath
		{
			get { return this.fromDatapath; }
			set { this.fromDatapath = value; }
		}
		
		/// <summary>
		/// To Data Path
		/// </summary>
		public Lannoria.Network.DataPath.DataPath ToDataPath
		{
			get { return this.toDataPath; }
			set { this.toDataPath = value; }
		}
	}

	/// <summary>
	/// A Colections for Paths
	/// </summary>
	[Serializable()]
	public class PathArray: CollectionEventBase
	{
		/// <summary>
		/// Add
		/// </summary>
		/// <param name="path"></param>
		public void Add(Path path)
		{
			this.List.Add(path);
		}

		/// <summary>
		/// Add paths
		/// </summary>
		/// <param name="paths"></param>
		public void Add(PathArray paths)
		{
			foreach (Path path in paths)
			{
				Add(path);
			}
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="index"></param>
		/// <param name="path"></param>
		public void Insert(int index, Path path)
		{
			this.List.Insert(index, path);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public int IndexOf(Path path)
		{
			return this.List.IndexOf(path);
		}

		/// <summary>
		/// Contains
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public bool Contains(Path path)
		{
			return this.List.Contains(path);
		}

		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="path"></param>
		public void Remove(Path path)
		{
			this.List.Remove(path);
		}

		/// <summary>
		/// Accessor
		/// </summary>
		public virtual Path this[int index]
		{
			get
			{
				return (Path)this.List[index];
			}
		}

	}// End of Class


	/// <summary>
	/// A class for holding info about each ISV Backup session
	/// </summary>
	[Serializable]
	public class Session
	{
		// Status of backup session 
		#region Session Status
		[Serializable]
		internal enum EnumStatus{Idle, Started, Wait, Active, Finished};

		#endregion

		#region Data Member
		
		private DateTime startTime;
		private DateTime endTime;

		private Common.Quantity.Data sizeRead = new Common.Quantity.Data();
		private Common.Quantity.Data sizeWritten = new Common.Quantity.Data();

		private DateTime LastUpdate;
		private Common.Quantity.Bandwidth lastBandwidth = new Lannoria.Common.Quantity.Bandwidth(0);


		private Path path;
		private Guid  guid = Guid.NewGuid();

		/// <summary>
		/// This variable lives in Session/SubSession
		/// since it identifies each activity we are capturing.
		/// </summary>
	
		private Common.Enum.EnumBackupType backupType = Lannoria.Common.Enum.EnumBackupType.Full;

		private EnumStatus status = EnumStatus.Idle;

		#endregion //  Data Member for Session

		#region Constrcutor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="path"></param>
		/// <param name="startTime"></param>
		/// <param name="backupType"></param>
		internal Session(Path path, DateTime startTime, Common.Enum.EnumBackupType backupType)
		{
			this.Path = path;
			this.StartTime = startTime;
			this.backupType = backupType;
		}
		#endregion // Session Constructor

		// Called by Job::Initialize();
		internal void Initialize()
		{
			this.Path.Initialize();
		}

		internal void UpdateStatus(DateTime currentTime)
		{
			EnumStatus oldStatus = Status;
			// Each tick advances at most one state. Idle becomes Started, Started becomes Active,
			// and Active becomes Finished. Finished goes back to Idle one tick later, so that tick
			// can log BackupFinished.
			switch(Status)
			{
				case EnumStatus.Started :
				{
					Status = EnumStatus.Active;

					// For logging purpose
					Path.ISV.Add(new NetworkEvent(this, currentTime, EnumVerb.BackupStarted));
				
					UpdateActiveStatus(currentTime);
					break;
				}
				case EnumStatus.Idle:
				{
					UpdateIdleStatus(currentTime);
					break; 
				}

				case EnumStatus.Finished:
				{
					Status = EnumStatus.Idle;
					
					// For logging purpose
					Path.ISV.Add(new NetworkEvent(this, currentTime, EnumVerb.BackupFinished));
				
					break;
				}
				case EnumStatus.Active:
				{
					// For logging purpose
					Path.ISV.Add(new NetworkEvent(this, currentTime, EnumVerb.BackupInProgress));

					UpdateActiveStatus(currentTime);
					break; 
				}
			}

			if (oldStatus != Status)
			{
				Diagnostics.Trace.Write("\t\t");
				Diagnostics.Trace.Write(oldStatus + "->");
				Diagnostics.Trace.Write(Status.ToString());
				Diagnostics.Trace.Write(".......");
				Diagnostics.Trace.Write(" ");
				Diagnostics.Trace.Write("Job:" + this.Path.Job.Name +  ", Session:" + this.GUID.ToString());
				Diagnostics.Trace.Write(", ");
				Diagnostics.Trace.Write( "Present Time " +  currentTime.ToString());
				Diagnostics.Trace.Write(", ");
				Diagnostics.Trace.Write("Start Time " + this.StartTime.ToString());
				Diagnostics.Trace.Write(", ");
				Diagnostics.Trace.Write(this.GetType().Name + "::UpdateStatus()");
				Diagnostics.Trace.WriteLine("");
			}
		}

		private void UpdateIdleStatus(DateTime currentTime)
		{
			if (Status != EnumStatus.Idle)
			{
				Diagnostics.Trace.WriteLine("ISVNode::UpdateIdleStatus - Cannot handle current state: " + this.Status, Diagnostics.TraceLevel.Error);
				return;
			}

			// If it is time to start - Start
			if (this.StartTime.Equals(currentTime))
			{
				Start(currentTime);
			}
		}
		
		private void UpdateActiveStatus(DateTime currentTime)
		{
			// Sanity Check
			if (Status != EnumStatus.Active)
			{
				Diagnostics.Trace.WriteLine("ISVNode::UpdateActiveStatus - Cannot handle current state: " + this.Status, Diagnostics.TraceLevel.Error);
				return;
			}

			// update transferred data size
			if (currentTime > LastUpdate)
			{
				// Bytes read since the last tick are the elapsed seconds times the bandwidth
				// sampled on the previous tick. After Start that sample is zero, so the first
				// active tick adds nothing and then samples a new bandwidth.
				TimeSpan span = currentTime - LastUpdate;
				SizeRead.Normalized += span.TotalSeconds * this.LastBandwidth.Normalized;
			}

			if (double.IsNaN(SizeRead.Normalized))
			{
				Diagnostics.Trace.WriteLine("Transferred Size cannot be calculated. " + this.GetType().Name + "-UpdateActiveStatus()", Diagnostics.TraceLevel.Error);
				return;
			}

			// A session whose size total is zero or less finishes on its first valid tick.
			if (SizeRead.Normalized >= 0 && SizeRead.Normalized < SizeTotal.Normalized)
			{
				Status = EnumStatus.Active;
			}
			else if (SizeRead.Normalized >= SizeTotal.Normalized)
			{
				// Done
				Finish(currentTime);
			}
			else
			{
				Diagnostics.Trace.WriteLine("UnExpected point reached - ISVNode::UpdateActiveStatus", Diagnostics.TraceLevel.Error);
			}

			// Sniffing for Bandwidth
			Common.Quantity.Bandwidth bps1 = this.Path.FromDataPath.TransferRate;
			Common.Quantity.Bandwidth bps2 = this.Path.ToDataPath.TransferRate;

			// The slower of the two data paths limits the session, scaled by the workload's
			// performance multiplier. For example, 100 and 60 with a multiplier of 0.8 gives 48.
			LastBandwidth.Normalized = Math.Min(
				bps1.Normalized, 
				bps2.Normalized);

			LastBandwidth.Normalized = LastBandwidth.Normalized * PerformanceOverhead;

			// The sample and timestamp are stored only after this tick's progress is accounted
			// for, so the next tick measures from here.
			LastUpdate = currentTime;
		}//

		private void Start(DateTime currentTime)
		{
			// Sanity Check
			if (Status != EnumStatus.Idle)
			{
				Diagnostics.Trace.WriteLine("ISVNode::Start - Cannot handle current state: " + this.Status, Diagnostics.TraceLevel.Error);
				return;
			}

			// It is time now set the flag
			Status = EnumStatus.Started;
			
			this.Path.FromDataPath.Activate();
			this.Path.ToDataPath.Activate();

			// Just for sake of Debugging code
			Common.Quantity.Bandwidth  f = this.Path.FromDataPath.TransferRate;
			Common.Quantity.Bandwidth  t = this.Path.ToDataPath.TransferRate;
			// Progress is reset so that a session started again counts from zero.
			this.SizeRead.Normalized = 0;
			this.LastBandwidth.Normalized = 0;
			LastUpdate = currentTime;
				
			Diagnostics.Trace.WriteLine(this.GetType().Name +" Backup Started: " + currentTime.ToString(), Diagnostics.TraceLevel.Verbose);
			Diagnostics.Trace.WriteLine("\t\t\t\tBackup Type: " +  BackupType, Diagnostics.TraceLevel.Verbose);

		}//

		private void Finish(DateTime currentTime)
		{
			// Sanity Check
			if (Status != EnumStatus.Active)
			{
				Diagnostics.Trace.WriteLine("ISVNode::Finish - Cannot handle current state: " + this.Status, Diagnostics.TraceLevel.Error);
				return;
			}

			Status = EnumStatus.Finished;

			// Deactivating frees the path bandwidth for other sessions.
			this.Path.FromDataPath.DeActivate();
			this.Path.ToDataPath.DeActivate();

			this.EndTime = currentTime;

			Diagnostics.Trace.WriteLine(this.GetType().Name +" Backup Finished: " + currentTime.ToString() +
				",  Backup Window: " + this.BackupWindow, Diagnostics.TraceLevel.Verbose);
		}//

		/// <summary>
		/// Can be used in reporting
		/// </summary>
		internal DateTime EstimatedCompletionTime(DateTime currentTime)
		{
			if (Status != EnumStatus.Active)
			{
				throw new SessionException("No activity happening to estimate completion time.");
			}

			// iff Either Port does not have information about speed - come back
			// This is not supposed to happen
			// However since data store is not available  one out of two may not be able to give any information
			if ( this.Path.FromDataPath == null || Path.ToDataPath == null  || currentTime == null)
			{
				throw new SessionException("Insufficient information to estimate  completion time. Is anything really happining in this session.");
			}

			// Sniffing for Bandwidth
			Common.Quantity.Bandwidth bps1 = this.Path.FromDataPath.TransferRate;
			Common.Quantity.Bandwidth bps2 = this.Path.ToDataPath.TransferRate;
			Common.Quantity.Bandwidth  lastBandwidth = new Lannoria.Common.Quantity.Bandwidth();

			lastBandwidth.Normalized = Math.Min(
				bps1.Normalized, 
				bps2.Normalized);

			lastBandwidth.Normalized = lastBandwidth.Normalized * PerformanceOverhead;

			// Time to Go
			double estimatedDuration = Math.Ceiling(this.SizeRemaining.Normalized / lastBandwidth.Normalized);

			// A zero bandwidth gives an infinite duration here. A NaN duration passes this check.
			if (double.IsInfinity(estimatedDuration))
				throw new Network.Exception.BehaviorException("Estimated Transfer Time = Indeterminate.");


			// The seconds are cast to int, which bounds the duration the TimeSpan can hold. The
			// ticks of currentTime are added so that the result keeps the same calendar base.
			TimeSpan tempTS = new TimeSpan(0,0,(int)estimatedDuration);
			TimeSpan ts2 = new TimeSpan(currentTime.Ticks);
			TimeSpan ts3 = ts2 + tempTS;


			DateTime ct = new DateTime(ts3.Ticks);

			return ct;
		}

		#region Data Member Accessor

		public System.DateTime StartTime
		{
			get { return this.startTime; }
			set { this.startTime = value; }
		}
		public System.DateTime EndTime
		{
			get { return this.endTime; }
			set{ this.endTime = value; }
		}
	
		public System.TimeSpan BackupWindow
		{

			get
			{	
				// This returns zero until the session has finished after its start.
				if (EndTime > StartTime)
				{
					return EndTime - StartTime;
				}

				return new TimeSpan(0);
			}
		}

		public Common.Quantity.Data SizeTotal
		{
			get
			{
				// The source used size is scaled by a ratio taken from the default backup policy's
				// assumptions for this session's backup type. For example, 200 with an incremental
				// ratio of 0.1 gives 20.
				Common.Policy.Backup.Assumptions.Assumptions assumptions = Common.Policy.ManagerPolicy.Instance().Policy.BackupPolicy.Assumptions[Common.Policy.Policy.DEFAULT];

				Common.Quantity.Data src  = new Common.Quantity.Data((double) ( this.Path.FromVolume.UsedSize.Normalized));
				Common.Quantity.Data target = new Common.Quantity.Data();


				switch(BackupType)
				{
					case Common.Enum.EnumBackupType.Full:
					{
						target.Normalized = src.Normalized * assumptions.FullRatio;
						break;
					}

					case Common.Enum.EnumBackupType.Differential:
					{
						target.Normalized = src.Normalized * assumptions.DifferentialRatio;
						break;
					}
			
					case Common.Enum.EnumBackupType.Incremental:
					{
						target.Normalized = src.Normalized * assumptions.IncrementalRatio;
						break;
					}
					case Common.Enum.EnumBackupType.Partial:
					{
						target.Normalized = src.Normalized * assumptions.PartialRatio;
						break;
					}

					default:
					{
						throw new SessionException("Unexpected backup type");
					}
				}

				return target;
			}
		}
		
		public Lannoria.Common.Quantity.Data SizeRead
		{
			get { return this.sizeRead; }
		}
		private Lannoria.Common.Quantity.Data SizeRemaining
		{
			get { return new Common.Quantity.Data(this.SizeTotal.Normalized - this.SizeRead.Normalized); }
		}

		public System.Guid GUID
		{
			get{ return guid; }
			set{ guid = value; }
		}

		public Path Path
		{
			get { return this.path; }
			set { this.path = value; }
		}

		public Job Job
		{
			get { return this.Path.Job; }
		}
			
		public Common.Enum.EnumBackupType BackupType
		{
			get	{	return this.backupType; }
		}

		internal EnumStatus Status
		{
			get { return this.status; }
			set { this.status = value; }
		}

		public Lannoria.Common.Quantity.Data SizeWritten
		{
			get 
			{ 
				// The size written is recomputed from SizeRead on every get, using the workload's
				// tape compression multiplier. The same Data instance is mutated and returned.
				double compressionRatio = new Network.Node.Workload.HelperWorkload().TapeDriveCompressionMultiplier(this.Path.FromVolume.WorkLoad.Type);

				this.sizeWritten.Normalized  = this.SizeRead.Normalized * compressionRatio;

				return this.sizeWritten;

			}
		}

		#endregion // Data Members

		#region Drived Properites

		public Lannoria.Common.Quantity.Bandwidth LastBandwidth
		{
			get { return this.lastBandwidth; }
		}
		#endregion //Derived Properties

		#region Derived Properties
	
		private double PerformanceOverhead
		{
			get
			{ 
				return new Workload.HelperWorkload().ISVPerformanceMultiplier(this.Path.FromVolume.WorkLoad.Type); 
			}
		}

		#endregion // Derived Properties

	}

	/// <summary>
	/// For Session Exception
	/// </summary>
	[Serializable]
	public class SessionException : System.Exception
	{
		public SessionException(string message) : base(message) {}
	}




	/// <summary>
	/// A collection List for Session
	/// </summary>
	[Serializable]
	public class SessionList: Lannoria.Common.Collection.SortedCollectionEventBase
	{
		public SessionList(): base(new SessionComparer(), true,Lannoria.Common.Collection.EnumSortMode.Auto){}

		/// <summary>
		/// Accessor
		/// </summary>
		public Session this[int index]
		{
			get { return (Session) this.List[index]; }
			set { this.List[index] = value; }
		}

		/// <summary>
		/// Add a session 
		/// </summary>
		/// <param name="session"></param>
		public void Add(Session session)
		{
			// Duplicates are ignored, so an Add with the same session has no effect.
			if (!this.List.Exist(session))
				this.List.Add(session);
		}

		/// <summary>
		/// Add sessions 
		/// </summary>
		/// <param name="sessions"></param>
		public void Add(SessionList sessions)
		{
			foreach(Session session in sessions)
			{
				Add(session);
			}
		}

		/// <summary>
		/// Add sessions 
		/// </summary>
		/// <param name="invocation"></param>
		public void Add(Invocation invocation)
		{
			foreach(Session session in invocation)
			{
				Add(session);
			}
		}

		/// <summary>
		/// Remove sessions 
		/// </summary>
		/// <param name="session"></param>
		public void Remove(Session session)
		{
			this.List.Remove(session);
		}
	}

	[Serializable]
	public class SessionComparer: System.Collections.IComparer
	{
		public int Compare(Object x, Object y)
		{
			try
			{
				Session sessionX = (Session)x;
				Session sessionY = (Session)y;

				// The comparison is reversed relative to the start times, so a later start
				// compares lower. Objects that are not sessions compare as equal.
				if (sessionY.StartTime > sessionX.StartTime) return 1;
				if (sessionY.StartTime < sessionX.StartTime) return -1;
				else return 0;
			}
			catch (System.Exception ex)
			{
				Diagnostics.Trace.WriteLine(ex.Message + "\n" + ex.StackTrace, Diagnostics.TraceLevel.Verbose);
			}

			return 0;//returns the value back
		}
	}

	/// <summary>
	/// A Sorted List of Invocation
	/// </summary>
	public class SortedInvocationList : Lannoria.Common.Collection.SortedCollectionEventBase
	{

		public SortedInvocationList(): base(new InvocationComparer(), true,Lannoria.Common.Collection.EnumSortMode.Auto){}
	
		/// <summary>
		/// Add a invocation event to the time line
		/// </summary>
		/// <param name="invk"></param>
		public void Add(Invocation invk)
		{
			this.List.Add(invk);
		}

		/// <summary>
		/// Remove a invocation event to the time line
		/// </summary>
		/// <param name="invk"></param>
		public void Remove(Invocation invk)
		{
			this.List.Remove(invk);
		}

		public Invocation this[int index]
		{
			get { return this.List[index] as Invocation; }
			set { this.List[index] = value; }
		}
	}

	/// <summary>
	/// A Comparer for Invocation
	/// </summary>
	internal class InvocationComparer : System.Collections.IComparer
	{
		public int Compare(Object X, Object Y)  
		{
			
			//X is less than Y when value of x is less than value of y
			Invocation x = X as Invocation;
			Invocation y = Y as Invocation;

			// This orders invocations by DateTime ascending. A null or non-Invocation argument
			// throws here.
			if (x.DateTime > y.DateTime) return 1;
			if (x.DateTime < y.DateTime) return -1;
			else return 0;
		}
	}


	[Serializable()]
	[Obsolete("Should not be used")]
	public class SubJob
	{
		private string name;
		private Schedule.Schedule schedule;
		private Common.Enum.EnumBackupType backupType = Common.Enum.EnumBackupType.Full;
	
		public SubJob(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public Common.Enum.EnumBackupType Type
		{
			get { return this.backupType; }
			set { this.backupType = value; }
		}

		public Schedule.Schedule Schedule
		{
			get { return this.schedule; }
			set { this.schedule = value; }
		}

	}



}	// namespace Lannoria.Network.Node.Application.ISV
