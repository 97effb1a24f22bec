/*
 * Builds a NetworkDevice from every child of a network XML node using BuilderNetworkDevice, then
 * files it by its Type. Switches go into the network's Interconnects, while bridges, routers and
 * serverless-backup devices go into Bridges, both keyed by NodeID. Any other type throws
 * ExceptionSolutionFeeder and ends the build, and devices from earlier children stay in the maps.
 * The filled Network is returned.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.Network;
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Network;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using Lannoria.SolutionFeeder.Exception;
using System;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Network
{
	/// <summary>
	/// Summary description for BuilderCompsiteNetwork.
	/// </summary>
	public class BuilderCompsiteNetwork
	{
		public BuilderCompsiteNetwork(XmlNode networkNode,Lannoria.SolutionFeeder.Definition.Nodes.Network.Network network)
		{
			this.networkNode = networkNode;
			this.network = network;
		}

		// member fields

		private XmlNode networkNode;
		private Lannoria.SolutionFeeder.Definition.Nodes.Network.Network network;

		public Lannoria.SolutionFeeder.Definition.Nodes.Network.Network buildObject()
		{
			if (this.networkNode == null)
				return null;
			if (network == null)
				return null;
			NetworkDevice networkDevice;
			XmlNode childNode;

			int count = networkNode.ChildNodes.Count;
			for(int i=0;i<count;i++)
			{
				childNode = networkNode.ChildNodes.Item(i);
				networkDevice = new NetworkDevice();
				BuilderNetworkDevice builderNetworkDevice = new BuilderNetworkDevice(childNode,networkDevice);
				builderNetworkDevice.buildObject();
				// add tis networkDevice to the correct collection
				if (networkDevice != null)
				{
					// Type and NodeID are read after buildObject, so both reflect what
					// BuilderNetworkDevice wrote. The type checks are tried in order and the first
					// match decides the map.
					if (networkDevice.Type.Equals(XmlDefinition.SWITCH))
						network.Interconnects.Add(networkDevice.NodeID,networkDevice);
					else if (networkDevice.Type.Equals(XmlDefinition.BRIDGE) || networkDevice.Type.Equals(XmlDefinition.ROUTER) || networkDevice.Type.Equals(XmlDefinition.SERVERLESSBACKUP))
						network.Bridges.Add(networkDevice.NodeID,networkDevice);
					else
						throw new ExceptionSolutionFeeder(XmlDefinition.EXCEPTION_MSG2);
				}
			}
			return network;
		}
	}
}
