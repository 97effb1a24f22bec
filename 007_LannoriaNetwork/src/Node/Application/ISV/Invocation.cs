/*
 * Groups the sessions of a job that start at the same moment into one Invocation, and indexes a
 * job's invocations by that start DateTime in InvocationMap. InvocationMap.Add with a session
 * creates the invocation the first time a timestamp is seen, taking its backup type from that
 * first session, and then appends the session. Later sessions of a different type do not change
 * it. An invocation reports its size as the sum of what its sessions wrote, and its window as the
 * longest single session window. ToSortedList hands the invocations to the media retention code.
 */
using System;
using Lannoria.Collection;
using Lannoria.Common.Enum;

namespace Lannoria.Network.Node.Application.ISV
{
	//********************************************
	//********************************************
	// Invocation Class
	//********************************************
	//********************************************

	[Serializable]
	public class Invocation : CollectionEventBase
	{
		#region Attribute
		private EnumBackupType backupType;
		private DateTime dateTime;
		private Job job;
		#endregion
		#region Constructor
		public Invocation (Job job, DateTime dateTime, EnumBackupType backupType) 
		{
			DateTime = dateTime;
			BackupType = backupType;
			this.Job = job;
		}
		#endregion
		#region Collection

		/// <summary>
		/// The setter replaces the entry directly and skips the duplicate check that Add performs.
		/// </summary>
		public Session this[int index]
		{
			get 
			{ 
				return (Session) List[index]; 
			}
			set 
			{ 
				List[index] = value; 
			}
		}
		/// <summary>
		/// Duplicates are found through List.Contains, so the same session object is stored once
		/// however often it is added.
		/// </summary>
		public void Add (Session session)
		{
			if (!List.Contains (session))
			{
				List.Add (session);
			}
		}
		public void Add (SessionList sessions)
		{
			foreach (Session session in sessions)
			{
				Add (session);
			}
		}
		public void Remove (Session session)
		{
			List.Remove (session);
		}

		#endregion
		#region Attributes

		/// <summary>
		/// Sums the normalized written size of every session. For example, sessions that wrote 2
		/// and 3 units give 5.
		/// </summary>
		public Common.Quantity.Data BackupSize
		{
			get
			{
				Common.Quantity.Data totalBackupSize = new Lannoria.Common.Quantity.Data ();

				foreach (Session session in this)
				{
					totalBackupSize.Normalized += session.SizeWritten.Normalized;
				}

				return totalBackupSize;
			}
		}
		/// <summary>
		/// Takes the maximum rather than the sum. Windows of 1h and 3h give 3h, and an invocation
		/// with no sessions gives zero.
		/// </summary>
		public TimeSpan BackupWindow
		{
			get
			{
				TimeSpan backupWindowTotal = new TimeSpan (0);

				foreach (Session session in this)
				{
					if (session.BackupWindow > backupWindowTotal)
					{
						backupWindowTotal = session.BackupWindow;
					}
				}

				return backupWindowTotal;
			}
		}
		public EnumBackupType BackupType
		{
			get
			{
				return backupType;
			}
			set
			{
				backupType = value;
			}
		}
		public DateTime DateTime
		{
			get
			{
				return dateTime;
			}
			set
			{
				dateTime = value;
			}
		}
		public Job Job
		{
			get
			{
				return job;
			}
			set
			{
				job = value;
			}
		}
		#endregion

	}

	//********************************************
	//********************************************
	// InvocationMap Class
	//********************************************
	//********************************************
	
	[Serializable]
	public class InvocationMap : DictionaryEventBase
	{
		#region Constructor
		public InvocationMap (Job job)
		{
			this.Job = job;
		}
		#endregion
		#region Collection

		public Invocation this[DateTime invocationDateTime]
		{ 
			get 
			{ 
				return (Invocation) Dictionary[invocationDateTime]; 
			}
		}

		/// <summary>
		/// First one wins: a second invocation with an already present DateTime is ignored without
		/// notice, and its sessions are not merged.
		/// </summary>
		public void Add (Invocation invk)
		{
			if (!Dictionary.Contains (invk.DateTime))
			{
				Dictionary.Add (invk.DateTime, invk);
			}
		}
		public void Add (DateTime invocationDateTime, Session session)
		{
			if (!Dictionary.Contains (invocationDateTime))
			{				
				// create an new invocation on the fly because one does not exist
				// The created invocation mirrors the type of the first session that created the invocation
				// Because the invocation's backup type need to be resolve by each individual session

				Dictionary.Add (invocationDateTime, new Invocation (this.Job, invocationDateTime, session.BackupType));			
			}

			// Runs whether the invocation is new or existing, and Invocation.Add drops a session
			// that is already there.
			this[invocationDateTime].Add (session);
		}
		// use this in media manager.. 
		public SortedInvocationList ToSortedList ()
		{
			// Ordering is left to SortedInvocationList, and each stored invocation is added to it
			// once.
			SortedInvocationList sortedInvocation = new SortedInvocationList ();

			foreach (Invocation invk in this)
			{
				sortedInvocation.Add (invk);
			}

			return sortedInvocation;
		}
		public void Remove (DateTime invocationDateTime)
		{
			Dictionary.Remove (invocationDateTime);
		}

		#endregion

		#region Attributes

		public Job Job
		{
			get
			{
				return job;
			}
			set
			{
				job = value;
			}
		}
		public override Type KeyType
		{
			get
			{ 
				return typeof (DateTime);
			}
		}
		public override Type ValueType
		{
			get
			{ 
				return typeof (InvocationMap);
			}
		}

		#endregion

		private Job job;
	}
}
