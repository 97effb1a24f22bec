/*
 * Writes a readable dump of a topology to Trace. It lists each device with its product type name,
 * then the child nodes of each server along with the job counts of ISV nodes, then each edge with
 * the names of the nodes at both connectors.
 */
using System;
using Lannoria.Diagnostics;

using Lannoria.Common.Collection;
using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;

using Lannoria.Product.Manager;
using Lannoria.Network.Collection.Composite;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;

using Lannoria.Product.Definition;
using Lannoria.Network.Edge;
using Lannoria.Project;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.UILogic.UTest
{
	public class TestNetworkNode
	{
		public TestNetworkNode()
		{
			
		}
		public static void PrintNode(Lannoria.Network.Node.Node node)
		{
			// Throws InvalidCastException unless node is a TopologyNode. Every device and server
			// child must likewise implement IDeviceNode.
			TopologyNode tpNode = (TopologyNode) node;
			IDeviceNode iNode;
			ServerNode servernode;
			IDeviceNode idevicenode;

			int count = tpNode.Devices.Count;
			Trace.WriteLine(count + " Nodes");
			foreach (Lannoria.Network.Node.Node n in tpNode.Devices)
			{
				iNode = (IDeviceNode) n;
				if (iNode.DeviceDefinition == null)
				{
					Trace.WriteLine("Device definition not available for " + n.Name);
				}
				else
				{
					Trace.WriteLine("Name : " + n.Name + ", ID : " + iNode.DeviceDefinition.ProductType.Name);
				}
				// Matches the exact runtime type name, so only nodes whose class is named
				// ServerNode are expanded, not other types.
				if (n.GetType().Name.Equals(EnumNetworkNodeNames.ServerNode.ToString())) 
				{
					servernode = (ServerNode) n;
					// count is reused for the child total, after the device total has already been
					// written.
					count = servernode.SubNodes.Length;
					Trace.WriteLine(count + " Child Nodes for this Server");
		
					foreach (Lannoria.Network.Node.Node childnode in servernode.SubNodes)
					{
						idevicenode = (IDeviceNode) childnode;
						if (idevicenode.DeviceDefinition == null)
						{
							Trace.WriteLine("Device definition not available for " + childnode.Name);
						}
						else
						{
							Trace.WriteLine("Name : " + childnode.Name + ", ID : " + idevicenode.DeviceDefinition.ProductType.Name);
						}
						if (childnode.GetType().Name.Equals(EnumNetworkNodeNames.ISVNode.ToString()))
						{
							Trace.WriteLine("Encountered ISV Node");
							// printISV writes its own "Encountered ISV Node" line too, so each ISV
							// shows that text twice.
							printISV((ISVNode) childnode);
						}
					}
				}
			}

			count = tpNode.Edges.Count;
			Trace.WriteLine(count + " Edges");
			foreach (Lannoria.Network.Edge.Edge edge in tpNode.Edges)
			{
				Trace.WriteLine("Edge : " + edge.Name);
				// ConnectorOne is written as the source and ConnectorTwo as the destination.
				Trace.WriteLine("Source : " + edge.ConnectorOne.Node.Name);
				Trace.WriteLine("Dest   : " + edge.ConnectorTwo.Node.Name);					
			}

		}
	
		public static void printISV(ISVNode node)
		{
			Trace.WriteLine("Encountered ISV Node");				
			Trace.WriteLine("ISV Name : " + node.Name);
			Trace.WriteLine("Job count : " + node.Jobs.Count);
		}
	}
}
