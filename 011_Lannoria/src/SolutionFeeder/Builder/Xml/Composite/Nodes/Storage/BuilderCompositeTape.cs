/*
 * Fills a TapeDeviceMap from a tape XML node in four passes, one per device kind: automation,
 * autoloader, enclosure and drive elements. Each matching element gets a fresh object of its kind,
 * is filled by the matching builder and is added to the one shared map keyed by its NodeID.
 * Because all four kinds share the map, their NodeIDs share one key space. The map is filled in
 * place and returned, or null comes back when the node or map is missing.
 */
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage
{
	/// <summary>
	/// Summary description for BuilderCompositeTape.
	/// </summary>
	public class BuilderCompositeTape
	{
		public BuilderCompositeTape(XmlNode tapeNode,TapeDeviceMap tapeDevices)
		{
			this.tapeNode = tapeNode;
			this.tapeDevices = tapeDevices;
		}
	

		// fields

		private XmlNode tapeNode;
		private TapeDeviceMap tapeDevices;

		public Lannoria.SolutionFeeder.Collection.TapeDeviceMap buildObject()
		{
			if(this.tapeNode == null)
				return null;
			if(this.tapeDevices == null)
				return null;

			XmlNode childType;

			// Automation
			XmlNodeList nodeList = this.tapeNode.SelectNodes(XmlDefinition.AUTOMATION_NODE);
			if (nodeList.Count > 0)
			{
				for(int i=0;i<nodeList.Count;i++)
				{
					childType = nodeList.Item(i);
					Automaton automaton = new Automaton();
					BuilderAutomation builderCompositeAutomaton = new BuilderAutomation(childType,automaton);
					if (builderCompositeAutomaton != null)
					{
						builderCompositeAutomaton.buildObject();
						if (automaton != null)
							tapeDevices.Add(automaton.NodeID,automaton);
					}
				}
			}		

			// Autoloader
			nodeList = tapeNode.SelectNodes(XmlDefinition.AUTOLOADER_NODE);
			if (nodeList.Count > 0)
			{
				for (int i=0;i<nodeList.Count;i++)
				{
					childType =  nodeList.Item(i);
					Autoloader autoloader = new Autoloader();
					BuilderAutoloader builderAutoloader = new BuilderAutoloader(childType,autoloader);
					if (builderAutoloader != null)
					{
						builderAutoloader.buildObject();
						if (autoloader != null)
							tapeDevices.Add(autoloader.NodeID,autoloader);
					}
				}
			}	

			// Enclosure
			nodeList = tapeNode.SelectNodes(XmlDefinition.ENCLOSURE_NODE);
			if (nodeList.Count > 0)
			{
				for (int i=0;i<nodeList.Count;i++)
				{
					childType = nodeList.Item(i);
					Enclosure enclosure = new Enclosure();
					BuilderEnclosure builderEnclosure = new BuilderEnclosure(childType,enclosure);
					if (builderEnclosure != null)
					{
						builderEnclosure.buildObject();
						if (enclosure != null)
							tapeDevices.Add(enclosure.NodeID,enclosure);
					}
				}
			}	

			// TapeDrive
			nodeList = tapeNode.SelectNodes(XmlDefinition.DRIVE_NODE);
			// Tape drives come from the DRIVE_NODE query relative to the tape node, so only drive
			// elements below it are read here.
			if (nodeList.Count > 0)
			{
				for(int i=0;i<nodeList.Count;i++)
				{
					childType = nodeList.Item(i);
					TapeDrive tapeDrive = new TapeDrive();
					BuilderTapeDrive builderTapeDrive = new BuilderTapeDrive(childType,tapeDrive);
					if (builderTapeDrive != null)
					{
						builderTapeDrive.buildObject();
						if (tapeDrive != null)
							tapeDevices.Add(tapeDrive.NodeID,tapeDrive);
					}
				}
			}		

			return tapeDevices;
		}
	}
}
