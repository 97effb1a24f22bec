/*
 * A backup set bound to the media retention manager that created it, holding a media set
 * collection that is created with this set as its owner.
 */
using System;
namespace Lannoria.Network.Node.Application.ISV.MediaManagement
{

  [Serializable]
	public class BackupSet
	{
		internal BackupSet(MediaRetentionManager ownerMediaRetentionManager)
		{
			ownerManagerMediaRetention = ownerMediaRetentionManager;
      mediaSetCollection = new MediaSetCollection(this);
		}

    public MediaSetCollection MediaSetCollection
    {
      get 
      {
        return mediaSetCollection;
      }
    }

    private MediaSetCollection mediaSetCollection;

    internal MediaRetentionManager OwnerManagerMediaRetention
    {
      get
      {
        return ownerManagerMediaRetention;
      }
    }

		private MediaRetentionManager ownerManagerMediaRetention;
	}
}
