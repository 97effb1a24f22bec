/*
 * Gives subclasses one hook per common device kind. Whenever NodeParser reaches a compound node,
 * its direct sub-nodes are checked by type and passed to the computer, storage, networking or
 * cable hook, and then the base dispatch runs. These hooks fire from the parent's visit, not from
 * the child's own visit. So with MaxDepth set to 1, the root's direct children still reach these
 * hooks even though NodeParser never visits them itself.
 */
using System;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Device.Accessories;
using Lannoria.Diagnostics;


namespace Lannoria.Network.Parser
{
	using Exception = System.Exception;
	/// <summary>
	/// Topology parser simplifies overriding the more popular visitable nodes. 
	/// </summary>
	/// <remarks>Meant to make parsing easier by reducing the amount of methods needing to be overridden.</remarks>
	public abstract class TopologyParser : NodeParser
	{
		#region Overrides

		protected override void OnCompoundConnectedNode(Lannoria.Network.Node.CompoundConnectedNode compoundConnectedNode)
		{
            try
            {
                Lannoria.Network.Node.Node[] nodes = compoundConnectedNode.SubNodes;
                foreach (Lannoria.Network.Node.Node node in nodes)
                {
                    // The checks are separate ifs, not else-if, so a node that is of more than one
                    // of these types gets each matching hook in turn.
                    if (node is ComputerNode)
                    {
                        ComputerNode computer = (ComputerNode)node;
                        OnComputerNode(computer);
                    }
                    if (node is StorageNode)
                    {
                        StorageNode storage = (StorageNode)node;
                        OnStorageNode(storage);
                    }
                    if (node is NetworkingNode)
                    {
                        NetworkingNode network = (NetworkingNode)node;
                        OnNetworkNode(network);
                    }
                    if (node is CableNode)
                    {
                        CableNode cable = (CableNode)node;
                        OnCableNode(cable);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from any hook is only traced. The sub-nodes after the failing one
                // are skipped, and the base dispatch below still runs.
                Trace.WriteLine(e.Message);
                Trace.WriteLine(e.StackTrace);
            }
			base.OnCompoundConnectedNode(compoundConnectedNode);
		}

		#endregion Overrides

		#region Virtuals
		/// <summary>Called upon visiting <see cref="ComputerNode"/>s</summary>
		protected virtual void OnComputerNode(ComputerNode computerNode)
		{
		}

		/// <summary>Called upon visiting <see cref="StorageNode"/>s</summary>
		protected virtual void OnStorageNode(StorageNode storageNode)
		{
		}

		/// <summary>Called upon visiting <see cref="NetworkingNode"/>s</summary>
		protected virtual void OnNetworkNode(NetworkingNode networkingNode)
		{
		}

    

		/// <summary>Called upon visiting <see cref="CableNode"/>s</summary>
		protected virtual void OnCableNode(CableNode cableNode)
		{
		}

		#endregion
	}
}
