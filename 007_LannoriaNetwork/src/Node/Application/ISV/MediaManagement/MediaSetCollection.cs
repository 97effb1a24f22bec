/*
 * Holds a backup set's media sets, one per invocation. OnInvocation creates and registers a set,
 * then applies the placement policy for the invocation's backup type. That policy may clear the
 * manager's RemainingMedia to force a fresh medium. The set is then filled through ConsumeMedia.
 * One flag separates the first full run from later ones, and another does the same for all other
 * run types. Exceptions are logged and not rethrown, so a failed set stays in the list and later
 * invocations still run. The query properties build filtered collections by backup type.
 */
using System;
using Lannoria.Common.Enum;
using Lannoria.Common.Policy.Backup;
using Lannoria.Collection;
using Lannoria.Diagnostics;

namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{
	using Exception = System.Exception;
	[Serializable]
	public class MediaSetCollection : CollectionEventBase
	{	
		private MediaSet currentMediaSet;
		private BackupSet ownerBackupSet;

		internal MediaSetCollection (BackupSet ownerBackupSet)
		{
			this.OwnerBackupSet = ownerBackupSet;
		}
		
		// Create media sets based upon the execution of the job at the specified invocations

		internal void OnInvocation (Invocation invk)
		{
			// New already stores the set as current, so this assignment repeats it.
			this.CurrentMediaSet = New (invk);

			try
			{
				// process media set restrictions

				BackupPlacement placement;

				// Differential, partial and incremental runs share the partial placement rule
				// and one first-run flag.
				switch (invk.BackupType)
				{
					case EnumBackupType.Full:
					{
						placement = OwnerBackupSet.OwnerManagerMediaRetention.Policy.Placement.FullBackup;
						ProcessMediaSetPlacement (placement, IsFirstFullBackup);
						// Cleared only after placement succeeds, so an exception there leaves the
						// next full run counted as the first.
						IsFirstFullBackup = false;
						break;
					}
					case EnumBackupType.Differential:
					{
						placement = OwnerBackupSet.OwnerManagerMediaRetention.Policy.Placement.PartialBackup;
						ProcessMediaSetPlacement (placement, IsFirstPartialBackup);
						IsFirstPartialBackup = false;
						break;
					}
					case EnumBackupType.Partial:
					{
						placement = OwnerBackupSet.OwnerManagerMediaRetention.Policy.Placement.PartialBackup;
						ProcessMediaSetPlacement (placement, IsFirstPartialBackup);
						IsFirstPartialBackup = false;
						break;
					}
					case EnumBackupType.Incremental:
					{
						placement = OwnerBackupSet.OwnerManagerMediaRetention.Policy.Placement.PartialBackup;
						ProcessMediaSetPlacement (placement, IsFirstPartialBackup);
						IsFirstPartialBackup = false;
						break;
					}
				}

				// place backup data in media set medias

				CurrentMediaSet.ConsumeMedia ();
			}
			catch (Exception e)
			{
				Trace.WriteLine (e.GetType().Name, TraceLevel.Error);
				Trace.WriteLine (e.Message, TraceLevel.Error);
				Trace.WriteLine (e.StackTrace, TraceLevel.Error);
			}
		}
		private bool IsFirstFullBackup = true;
		private bool IsFirstPartialBackup = true;

		/// <summary>
		/// Example: Initial New and Next Append start a fresh medium for the first run and let
		/// later runs fill what remains. Modes other than Append and New leave RemainingMedia as it
		/// is.
		/// </summary>
		private void ProcessMediaSetPlacement (BackupPlacement placement, bool isInitial)
		{
			if (isInitial)
			{
				if (placement.Initial == EnumModePlacement.Append)
				{
					return;
				}
				else if (placement.Initial == EnumModePlacement.New)
				{
					// Force the creation of a new media

					OwnerBackupSet.OwnerManagerMediaRetention.RemainingMedia = null;

					return;
				}
			}
			else if (isInitial == false)
			{
				if (placement.Next == EnumModePlacement.Append)
				{
					return;
				}
				else if (placement.Next == EnumModePlacement.New)
				{
					// Force the creation of a new media

					OwnerBackupSet.OwnerManagerMediaRetention.RemainingMedia = null;
				}
			}
		}

		// Attributes

		internal MediaSetCollection QueryFull
		{
			get
			{
				return QueryMediaSet (EnumBackupType.Full);
			}
		}
		/// <summary>
		/// QueryPartial returns differential sets while QueryDifferential returns partial sets,
		/// so names and types do not match.
		/// </summary>
		internal MediaSetCollection QueryPartial
		{
			get
			{
				return QueryMediaSet (EnumBackupType.Differential);
			}
		}
		internal MediaSetCollection QueryIncremental
		{
			get
			{
				return QueryMediaSet (EnumBackupType.Incremental);
			}
		}
		internal MediaSetCollection QueryDifferential
		{
			get
			{
				return QueryMediaSet (EnumBackupType.Partial);
			}
		}
		private MediaSetCollection QueryMediaSet (EnumBackupType backupType)
		{
			// The result shares this owner backup set and holds the same MediaSet objects. Calling
			// Remove on it still returns those media to the pool, even though the sets stay in
			// this collection.
			MediaSetCollection mediaSetCollection = new MediaSetCollection (OwnerBackupSet);

			foreach (MediaSet mediaSet in List)
			{
				if (mediaSet.BackupType == backupType)
				{
					mediaSetCollection.Add (mediaSet);
				}
			}

			return mediaSetCollection;
		}

		// Collection 

		internal MediaSet New (Invocation invk)
		{
			Trace.WriteLine (GetType ().Name + " New Media Set Created", TraceLevel.Info);
			MediaSet mediaSet = new MediaSet (invk, OwnerBackupSet);
			Add (mediaSet);
			this.currentMediaSet = mediaSet;
			return mediaSet;
		}

		internal void Add (MediaSet mediaSet)
		{
			// Unlike MediaList, this adds no duplicate check.
			List.Add (mediaSet);
		}
		internal void Add (MediaSetCollection col)
		{
			foreach (MediaSet mediaSet in col)
			{
				Add (mediaSet);
			}
		}
		internal void Insert (int index, MediaSet mediaSet)
		{
			List.Insert (index, mediaSet);
		}
		internal int IndexOf (MediaSet mediaSet)
		{
			return List.IndexOf (mediaSet);
		}
		internal bool Contains (MediaSet mediaSet)
		{
			return List.Contains (mediaSet);
		}
		internal void Remove (MediaSet mediaSet)
		{
			List.Remove (mediaSet);
			// Removing a set also puts each of its media back in the pool with used size cleared.
			OwnerBackupSet.OwnerManagerMediaRetention.MediaPool.Return (mediaSet);
		}
		internal virtual MediaSet this [int index]
		{
			get 
			{ 
				// The as cast yields null for an entry that is not a MediaSet.
				return (List[index] as MediaSet);
			}
		}
		internal MediaSet CurrentMediaSet
		{
			get 
			{ 
				return this.currentMediaSet; 
			}
			set 
			{ 
				this.currentMediaSet = value; 
			}
		}
		internal BackupSet OwnerBackupSet
		{
			get 
			{ 
				return this.ownerBackupSet; 
			}
			set 
			{ 
				this.ownerBackupSet = value; 
			}
		}
	}
}
