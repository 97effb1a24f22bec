/*
 * Holds a network and runs filters over it. Execute hands a filter to a new QueryMachine over the
 * stored network, and the public finders read the filter's collected results afterwards.
 */
using System;

namespace Lannoria.Network.Query.NodeQuery
{
	[Serializable]
	public class NodeQuery
	{
		private Lannoria.Network.Network network;

		public NodeQuery(Lannoria.Network.Network network)
		{
			this.network = network;
		}

		protected void Execute(Lannoria.Network.Query.BaseFilter filter)
		{
			QueryMachine qm = new QueryMachine(filter);
			qm.Execute(this.Network);
		}
		
		/// <summary>
		/// Locates anything (Any Device Type) by Guid... Don't need to know the type, just need the Guid!
		/// </summary>
		public Lannoria.Network.Node.Node FindDeviceByGuid(Guid guid)
		{
			FilterDeviceGuid dg = new FilterDeviceGuid(guid);
			this.Execute(dg);

			// Exactly one result returns that node, no result returns null, and two or more
			// results throw.
			if (dg.Result.Count == 1)
			{
				return dg.Result[0];
			}
			else if (dg.Result.Count == 0)
			{
				return null;
			}
			else 
			{
				throw new Exception("Not possible to have more than one nodes with same guid");
			}
			
		}

		public bool ExistDevice(Lannoria.Network.Node.Device.IDeviceNode dev)
		{
			// Looks the device up by its GUID only, so a different object with the same guid
			// counts as existing.
			if (this.FindDeviceByGuid(dev.GUID) != null)
			{
				return true;
			}
			return false;
		}


		internal Lannoria.Network.Network Network
		{
			get
			{
				return this.network;
			}
		}
	}
}
