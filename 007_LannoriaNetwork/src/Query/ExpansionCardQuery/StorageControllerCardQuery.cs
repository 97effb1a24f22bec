using System;
using Lannoria.Network.Query.DeviceQuery;

namespace Lannoria.Network.Query.ExpansionCardQuery
{
	/// <summary>
	/// StorageControllerCard (NodeQuery) Search Parameter - Passes in a search paramter (Matching Criteria) and returns all that match in the Result.
	/// </summary>
    [Serializable]
	public class StorageControllerCardQuery : DeviceQuery.DeviceQuery
	{
		#region constructor

		public StorageControllerCardQuery(Lannoria.Network.Network network) : 
			base (network)
		{
		}
		#endregion


		/// <summary>Returns all StorageControllerCard's stored in the passed in Network</summary> 	
		public Lannoria.Network.Collection.StorageControllerCardMap FindAll()
		{
			FilterStorageControllerCard fscc = new FilterStorageControllerCard();
			this.Execute(fscc);
			return fscc.Result;
		}

		/// <summary>Returns all StorageController's that are Or not Actual Devices and Or not Placeholders.</summary> 	
		public Lannoria.Network.Collection.StorageControllerCardMap Find(bool actual, bool placeHolder)
		{
			// Both flags must match exactly, e.g. actual true and placeHolder false returns only
			// actual cards that are not placeholders.
			Filter2StorageController fasc = new Filter2StorageController();
			fasc.ActualDevices = actual;
			fasc.Placeholders = placeHolder;
			this.Execute(fasc);
			return fasc.Result;
		}

		/// <summary>
		/// Adds each card's peripheral connectors to the organizer; a network with no cards gives
		/// an empty organizer.
		/// </summary>
		public Lannoria.Network.Connector.Organizer.Organizer FindAllOrganizedByConnectorFamily()
		{
			Lannoria.Network.Collection.StorageControllerCardMap scm = this.FindAll();
			
			Lannoria.Network.Connector.Organizer.Organizer scOrganizer = new Lannoria.Network.Connector.Organizer.Organizer();
			foreach(Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard node in scm)
			{
				scOrganizer.Add(node.PeripheralConnectors.ToArray());
			}
			return scOrganizer;	
		}

	}
}
