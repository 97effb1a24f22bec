/*
 * Keeps the ordered list of backup sets for one media retention manager and applies that manager's
 * rotation policy each time a backup runs. A full backup starts a new set and may drop the oldest
 * one. Partial and incremental backups may drop the oldest matching media set of the current set.
 * Every invocation is then forwarded to the current set's media sets. Removing a backup set hands
 * it back to the manager's media pool, and CurrentBackupSet creates a set on first read if none
 * exists.
 */
using System;
using Lannoria.Common.Policy.Backup;

namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{
  using Lannoria.Diagnostics;
  using Lannoria.Collection;
  using Lannoria.Common.Enum;

  
  [Serializable]
  public class BackupSetCollection : CollectionEventBase
  {
    internal BackupSetCollection(MediaRetentionManager ownerMediaRetentionManager)
    {
      this.ownerMediaRetentionManager = ownerMediaRetentionManager;
    }

#region MediaRetentionPolicy:Rotation

    /// <summary>
    /// Exceptions are traced and swallowed, so the caller carries on. Any throw also skips the
    /// forward to the media sets. Backup types other than the three cases skip rotation but are
    /// still forwarded.
    /// </summary>
    internal void OnInvocation(Invocation invk)
    {
      try
      {
        switch (invk.BackupType)
        {
          case EnumBackupType.Full:
          {
            // The new set is added before rotation, so the count check includes it.
            this.New();
            
            int count = this.OwnerMediaRetentionManager.Policy.Rotation.Full.Count;
            Lannoria.Common.Policy.Backup.EnumBackupSetRotation rotation = this.OwnerMediaRetentionManager.Policy.Rotation.Full.RotationMode;
            this.ProcessBackupSetRotation(this, rotation, count);
            break;
          }
          case EnumBackupType.Partial:
          {
            // Partial and Incremental both read the Differential rotation settings, but they trim
            // different queries of the current set.
            int count = this.OwnerMediaRetentionManager.Policy.Rotation.Differential.Count;
            Lannoria.Common.Policy.Backup.EnumMediaSetRotation rotation = this.OwnerMediaRetentionManager.Policy.Rotation.Differential.RotationMode;
            this.ProcessMediaSetRotation(this.CurrentBackupSet.MediaSetCollection.QueryPartial, rotation, count);
            break;
          }
          case EnumBackupType.Incremental:
          {
            int count = this.OwnerMediaRetentionManager.Policy.Rotation.Differential.Count;
            Lannoria.Common.Policy.Backup.EnumMediaSetRotation rotation = this.OwnerMediaRetentionManager.Policy.Rotation.Differential.RotationMode;
            this.ProcessMediaSetRotation(this.CurrentBackupSet.MediaSetCollection.QueryDifferential, rotation, count);
            break;
          }
        }

        this.CurrentBackupSet.MediaSetCollection.OnInvocation(invk);
      }
      catch (System.Exception ex)
      {
        Trace.WriteLine(ex.GetType().Name, TraceLevel.Error);
        Trace.WriteLine(ex.Message, TraceLevel.Error);
        Trace.WriteLine(ex.StackTrace, TraceLevel.Error);
      }
    }

    private void ProcessBackupSetRotation(BackupSetCollection backupSets, EnumBackupSetRotation rotation, int count)
    {
      switch (rotation)
      {
        // See if we need to remove the oldest due to size constraints 
        case EnumBackupSetRotation.Count:
        {
          // For example, with count 3 a set is removed only once there are 5 sets (4 > 3). Index 0
          // is the oldest because New appends. At most one set goes per call, and other rotation
          // modes change nothing.
          if (backupSets.Count - 1 > count)
          {
            BackupSet removeBackupSet = backupSets[0];
            Remove(removeBackupSet);
          }
          break;
        }
      }   
    }

    private void ProcessMediaSetRotation(MediaSetCollection mediaSets, EnumMediaSetRotation rotation, int count)
    {
      switch (rotation)
      {
        // See if we need to remove the oldest due to size constraints 
        case EnumMediaSetRotation.Count:
        {
          // For example, with count 2 and 3 matching media sets, the first one is removed. The
          // query only chooses the media set, and the removal goes through the current set's
          // collection. At most one goes per call.
          if (mediaSets.Count > count)
          {
            MediaSet removeMediaSet = mediaSets[0];
            CurrentBackupSet.MediaSetCollection.Remove(removeMediaSet);
          }
          break;
        }
      }
    }

#endregion

 
    internal BackupSet New()
    {
      Trace.WriteLine(this.GetType().Name + " New Backup Set Created", TraceLevel.Info);
      BackupSet set = new BackupSet(this.OwnerMediaRetentionManager);
      this.Add(set);
      this.CurrentBackupSet = set;
      return set;
    }

    internal void Add(BackupSet backupSet)
    {
      List.Add(backupSet);
    }

    internal void Insert(int index, BackupSet backupSet)
    {
      List.Insert(index, backupSet);
    }

    internal int IndexOf(BackupSet backupSet)
    {
      return List.IndexOf(backupSet);
    }

    internal bool Contains(BackupSet backupSet)
    {
      return this.List.Contains(backupSet);
    }

    internal void Remove(BackupSet backupSet)
    {
      List.Remove(backupSet);
      // The set leaves the list before its media go back to the pool.
      OwnerMediaRetentionManager.MediaPool.Return(backupSet);
    }

    internal virtual BackupSet this[int index]
    {
      get
      {
        return ((BackupSet)(List[index]));
      }
    }


    #region Backup Set Policy

    internal MediaRetentionManager OwnerMediaRetentionManager
    {
      get
      {
        return ownerMediaRetentionManager;
      }
    }

    internal BackupSet CurrentBackupSet
    {
      get
      {
        // Lazy creation means reading this on an empty collection adds a set, for example on a
        // partial backup that arrives before any full one.
        if (currentBackupSet == null)
        {
          currentBackupSet = this.New();
        }
        return currentBackupSet;
      }
      set
      {
        currentBackupSet = value;
      }
    }

    
    
    private MediaRetentionManager ownerMediaRetentionManager;

#endregion

    private BackupSet currentBackupSet;
  }

  
}
