/*
 * Collects every computer node of the network: FindAll runs a fresh ComputerFilterAll through
 * Execute and returns the map that filter filled.
 */
using System;
using Lannoria.Network.Query.DeviceQuery;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.Network.Query.ComputerQuery
{
    [Serializable]
	public class ComputerQuery : DeviceQuery.DeviceQuery
	{
		public ComputerQuery(Lannoria.Network.Network network) : 
			base (network)
		{

		}

		public Lannoria.Network.Collection.ComputerNodeMap FindAll()
		{
			ComputerFilterAll cfa = new ComputerFilterAll();
			this.Execute(cfa);
			return cfa.Result;
		}
	}
}
