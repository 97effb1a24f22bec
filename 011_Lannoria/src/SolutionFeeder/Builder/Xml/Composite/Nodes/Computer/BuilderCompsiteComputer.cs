/*
 * Turns each child of a computer XML node into a ComputerType via BuilderComputerType. It then
 * files that ComputerType into one of the Computer's three lists, backup servers, LAN clients or
 * SAN clients, according to its software type. The Computer is filled in place and returned. A
 * software type that matches none of the three stops the whole build with ExceptionSolutionFeeder,
 * and children handled before it stay in their lists.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Computer;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using Lannoria.SolutionFeeder.Exception;
using System;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Computer
{
	/// <summary>
	/// Summary description for BuilderCompsiteComputer.
	/// </summary>
	public class BuilderCompsiteComputer
	{
		public BuilderCompsiteComputer(XmlNode computerNode,Lannoria.SolutionFeeder.Definition.Nodes.Computer.Computer computer)
		{
			this.computerNode = computerNode;
			this.computer = computer;
		}

		private XmlNode computerNode;
		private Lannoria.SolutionFeeder.Definition.Nodes.Computer.Computer computer;

		public Lannoria.SolutionFeeder.Definition.Nodes.Computer.Computer buildObject()
		{
			if (this.computerNode == null)
				return null;
			if (computer == null)
				return null;
			ComputerType clientServer;
			XmlNode childNode;
			int count = computerNode.ChildNodes.Count;
			for(int i=0;i<count;i++)
			{
				childNode = computerNode.ChildNodes.Item(i);
				clientServer = new ComputerType();
				BuilderComputerType builderCompositeclientServer = new BuilderComputerType(childNode,clientServer);
			    if (builderCompositeclientServer != null )
				    builderCompositeclientServer.buildObject();
				// now has to add this clientServer to the computer Collection type
			    if (clientServer != null)
				{
				    // The three checks run in order, so a child lands in exactly one list. They
				    // depend on BuilderComputerType having filled software.SoftwareType for that
				    // child.
				    if (clientServer.software.SoftwareType.Equals(XmlDefinition.BACKUP_SERVER))
					    computer.BackupServers.Add(clientServer);
				    else if (clientServer.software.SoftwareType.Equals(XmlDefinition.LAN_CLIENT))
					    computer.LanClients.Add(clientServer);
				    else if (clientServer.software.SoftwareType.Equals(XmlDefinition.SAN_CLIENT))
					    computer.SanClients.Add(clientServer);
				    else
					    throw new ExceptionSolutionFeeder(XmlDefinition.EXCEPTION_MSG1);
				}
			}
			return computer;
		}
	}
}
