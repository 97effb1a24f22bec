/*
 * Replays a job's invocations in the order ToSortedList gives, logging each one and passing it to
 * the backup set collection, which draws media from this manager's pool. RemainingMedia holds the
 * partly filled medium that the next write fills first, and it is shared by every media set
 * through their owner backup set. Execute returns the pool size multiplied by the policy's
 * TimeFrame.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Common.Policy.Backup;
using Lannoria.Common.Enum;
using Lannoria.Network.Node.Device.Media;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{
	[Serializable]
	public class MediaRetentionManager
	{
		public MediaRetentionManager (Job job)
		{
			this.Job = job;
			// The collection gets this manager so its sets can reach the pool, the policy and
			// RemainingMedia.
			backupSetCollection = new BackupSetCollection (this);
		}
		public int Execute ()
		{
			// sort all invocations in chronological order

			SortedInvocationList sortedInvocation = job.Invocations.ToSortedList ();

			// create backup sets by invocation

			foreach (Invocation invk in sortedInvocation)
			{
				// Logged before the invocation is processed, so the trace shows each invocation
				// ahead of its media set messages.
				this.StateSnapshot (invk);
				this.BackupSetCollection.OnInvocation (invk);
			}

			// For example, a pool of 4 media with a TimeFrame of 3 gives 12.
			return MediaPool.Size * this.Policy.TimeFrame;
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
		public BackupSetCollection BackupSetCollection
		{
			get
			{
				return backupSetCollection;
			}
		}
		public MediaPool MediaPool
		{
			get 
			{
				return mediaPool;
			}
		}
		public MediaRetention Policy
		{
			get
			{
				return policy;
			}
			set
			{
				policy = value;
			}
		}
		public Media RemainingMedia
		{
			get
			{
				return remainingMedia;
			}
			set
			{
				remainingMedia = value;
			}
		}
		private void StateSnapshot (Invocation invk)
		{
			Trace.WriteLine ("Job Name " + invk.Job.Name, TraceLevel.Info);
			Trace.WriteLine ("\tSession " + invk.DateTime.ToString());
			Trace.WriteLine ("\tBackup Type " + invk.BackupType, TraceLevel.Info);
			Trace.WriteLine ("\t" + invk.BackupSize.ToString ());

			// The policy is printed only once per manager, on the first invocation, because the
			// flag is then cleared.
			if (this.PrintPolicy)
			{
				Policy.StateSnapshot ();
				this.PrintPolicy = false;
			}
		}
		private Job job;
		private BackupSetCollection backupSetCollection;
		private MediaPool mediaPool = new MediaPool ();
		private Media remainingMedia;
		private MediaRetention policy = new MediaRetention ();
		private bool PrintPolicy = true;
	}
}
