/*
 * Matches every StorageControllerCard node, adds each one to Result and returns true. Other nodes
 * return false and are not recorded.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device.HostBusAdapter;

namespace Lannoria.Network.Query.ExpansionCardQuery
{
	/// <summary>
	/// Returns all StorageControllerCards within a Network (not localized to a particular computer?)
	/// </summary>
    [Serializable]
	public class FilterStorageControllerCard : BaseFilter
	{
		/// <summary>
		/// DoMatch fills this map and nothing clears it, so a reused filter keeps its earlier
		/// matches.
		/// </summary>
		private StorageControllerCardMap storageControllerCards = new StorageControllerCardMap();

		#region from BaseFilter

		public override bool DoMatch(Lannoria.Network.Node.Node node)
		{
			if (node is StorageControllerCard)
			{
				this.Result.Add(node as StorageControllerCard);
				return true;
			}
			return false;
		}
		#endregion

		internal StorageControllerCardMap Result
		{
			get
			{
				return storageControllerCards;
			}
		}
	}
}
