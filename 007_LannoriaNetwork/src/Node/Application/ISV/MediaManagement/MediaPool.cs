/*
 * Tracks a job's tape media in two lists, available and allocated. Request gives out the oldest
 * returned medium first. When none is free it creates a new TapeMedia for the given drive, so the
 * pool grows on demand. Return moves media back to available and clears their used size, whether
 * for one medium, a media set or a whole backup set. Size counts both lists.
 */
using System;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Media;

namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{
	[Serializable]
	public class MediaPool
	{
		public MediaPool ()
		{
		}
		/// <summary>
		/// A count of zero gives an empty list, and each medium comes from the single-medium
		/// Request in turn.
		/// </summary>
		internal MediaList Request (TapeDriveNode tapedrive, int count)
		{
			MediaList list = new MediaList ();

			for (int i=0; i < count; ++i)
			{
				Media newMedia = Request (tapedrive);
				list.Add (newMedia);
			}

			return list;
		}
		internal Media Request (TapeDriveNode tapedrive)
		{
			if (Available.Count > 0)
			{
				// Returned media are appended, so index 0 is the one returned longest ago.
				Media rtnMedia = Available[0];
				
				Available.Remove (rtnMedia);
				Allocated.Add (rtnMedia);

				return rtnMedia;
			}
				
			// Every medium created here gets the same name.
			Media newMedia = new TapeMedia ("media", tapedrive);
			Allocated.Add (newMedia);
			return newMedia;
		}
		internal void Return (BackupSet backupSet)
		{
			foreach (MediaSet mediaSet in backupSet.MediaSetCollection)
			{
				Return (mediaSet);
			}
		}
		internal void Return (MediaSet mediaSet)
		{
			foreach (Media media in mediaSet)
			{
				Return (media);
			}
		}
		/// <summary>
		/// Media not tracked as allocated are still added to the available list unless already there, and used size is
		/// reset to zero so a reused tape starts empty.
		/// </summary>
		internal void Return (Media media)
		{
			if (Allocated.Contains (media))
			{
				Allocated.Remove (media);
			}

			media.UsedSize.Normalized = 0;
			if (!Available.Contains (media))
			{
				Available.Add (media);
			}
		}
		public int Size
		{
			get 
			{ 
				// For example, 2 available and 3 allocated give 5.
				return Available.Count + Allocated.Count;
			}
		}

		private MediaList Available
		{
			get { return availableMedia; }
		}
		private MediaList Allocated
		{
			get { return allocatedMedia; }
		}
		private MediaList availableMedia = new MediaList ();
		private MediaList allocatedMedia = new MediaList ();
	}
}
