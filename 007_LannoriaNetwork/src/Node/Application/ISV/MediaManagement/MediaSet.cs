/*
 * Lists the media that one invocation's sessions were written to. ConsumeMedia takes the sessions
 * in turn. Each one first tops up the shared partly filled medium, then takes whole media from the
 * pool for the rest, plus one more for any fraction. That last medium becomes the new remaining
 * medium. RemainingMedia reads and writes through the owner backup set to the retention manager,
 * so the leftover space carries across invocations and sets.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Common.Enum;
using Lannoria.Common.Policy.Backup;
using Lannoria.Network.Node.Device.Media;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{
	using Exception = System.Exception;
	[Serializable]
	public class MediaSet : MediaList
	{
		public MediaSet (Invocation invk, BackupSet backupSet)
		{
			ownerBackupSet = backupSet;
			this.Invocation = invk;
		}

		// Media Consumption

		internal void ConsumeMedia ()
		{
			foreach (Session session in this.Invocation)
			{
				ConsumeMedia (session);
			}
		}

		private void ConsumeMedia (Session session)
		{
			// A session that wrote nothing skips the top-up and gets a count and fraction of zero,
			// so it takes no media.
			double backupSize = session.SizeWritten.Normalized;

			if (RemainingMedia != null && RemainingMedia.RemainingSize.Normalized > 0 && backupSize > 0)
			{
				backupSize = RemainingMedia.Write (backupSize);
				// The shared medium joins this set even if an earlier set already lists it;
				// MediaList only drops duplicates within one list.
				this.Add (RemainingMedia);

				if (backupSize <= 0)
				{
					return;
				}
			}

			// A failed capacity lookup throws, so no session goes without its media.
			double countDouble = DetermineMediaCount ((double) backupSize, (TapeDriveNode) session.Path.TapeDrive);
			// With capacity 100 and 220 left, countDouble is 2.2. Two media are requested and
			// written in turn, and fraction 0.2 asks for a third.
			int count = (int) Math.Floor (countDouble);
			double fractial = countDouble - count;

			// request discrete medias first

			MediaList medias = session.Job.MediaRetentionManager.MediaPool.Request ((TapeDriveNode) session.Path.TapeDrive, count);
			this.Add (medias);

			foreach (Media media in medias)
			{
				backupSize = media.Write (backupSize);
			}

			// request fractial media 

			if (fractial > 0)
			{
				Media newMedia = session.Job.MediaRetentionManager.MediaPool.Request ((TapeDriveNode) session.Path.TapeDrive);
				this.Add (newMedia);
				// The last medium's used size is raised directly by whatever backupSize is left,
				// not through Write.
				newMedia.UsedSize.Normalized += backupSize;

				this.RemainingMedia = newMedia;
			}

			Trace.WriteLine (GetType ().Name + " New Media Created [" + countDouble + "]", TraceLevel.Info);
		}
		private double DetermineMediaCount (double backupSize, TapeDriveNode tapedrive)
		{
			try 
			{
				double capacity = tapedrive.DeviceDefinition.DefaultMedia.Capacity.Normalized;
				return backupSize / capacity;
			}
			catch (Exception)
			{
				Trace.WriteLine ("Unable to determine media count", TraceLevel.Info);
				// Rethrown so the caller's handler in MediaSetCollection.OnInvocation logs it and
				// stops this invocation's consumption.
				throw;
			}
		}

		// Attributes

		public Invocation Invocation
		{
			get
			{
				return invocation;
			}
			set
			{
				invocation = value;
			}
		}
		internal EnumBackupType BackupType
		{
			get
			{
				// QueryMediaSet reads this property, so a set without an invocation makes that
				// query throw.
				if (this.Invocation == null)
				{
					throw new Exception ("Null invocation. Not able to handle");
				}

				return Invocation.BackupType;
			}
		}
		internal BackupSet OwnerBackupSet
		{
			get
			{
				return ownerBackupSet;
			}
		}
		public Media RemainingMedia
		{
			get
			{
				return OwnerBackupSet.OwnerManagerMediaRetention.RemainingMedia;
			}
			set
			{
				OwnerBackupSet.OwnerManagerMediaRetention.RemainingMedia = value;
			}
		}
		private Invocation invocation;
		private BackupSet ownerBackupSet;
	}
}
