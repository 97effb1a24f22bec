/*
 * Writes storage devices into XML: a DiskArray element holding one EVA or XP child per RAID node,
 * followed by a Tape element holding automation, autoloader and tape drive entries. Each device
 * category is looked up with GetNodes against the inherited topology. Each entry is built from the
 * device definition: Name, Model, NodeID, PreExisting and PartNo attributes, then text children
 * for capacities and flags, nested drives, price and connector IDs. Flags are written with
 * bool.ToString, so the XML text reads True or False.
 */
using System;
using System.Xml;

using Lannoria.Collection;
using Lannoria.Network.Collection;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.SolutionXMLGenerator.Definition;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.Nodes
{
	/// <summary>
	/// Summary description for BuilderStorages.
	/// </summary>
	public class BuilderStorages : BuilderNode
	{
		#region Instance Variables

		private XmlNode xmlnode;
		private Lannoria.Network.Node.Node nodes;
		#endregion

		#region Constructor
		public BuilderStorages(XmlNode xmlnode, Lannoria.Network.Node.Node nodes)
		{
			this.xmlnode = xmlnode;
			this.nodes  = nodes;
		}


		#endregion

		#region Methods
		#region Internal Methods

		/// <summary>
		/// Appends DiskArray and then Tape under the given element and returns that same element.
		/// Both containers are created even when no device of their kind exists, so an empty model
		/// yields two empty elements. Inside Tape, children are grouped by category: automation
		/// entries first, then autoloaders, then tape drives.
		/// </summary>
		internal XmlNode buildXml()
		{
			
			XmlNode node;
			NodeMap rNodes;
			XmlNode tapeNode;

			//Disk Storages.
			//first get a storage node.
			node = AddElementNode(xmlnode, NodeNames.DiskArray);
			
			rNodes = GetNodes(CommonType.BuilderBase.EnumNetworkNodeNames.RAIDNode, topology);
			BuildDiskArrayNodes(node, rNodes);

			//Tape Automation and Drives.
			//first get a storage node.
			tapeNode = AddElementNode(xmlnode, NodeNames.Tape);
			
			//Tape Automation, Enclosure, Autoloader, and tape drive, XML node generation.
			NodeMap automationNodes;
			automationNodes = GetNodes(CommonType.BuilderBase.EnumNetworkNodeNames.AutomationNode, topology);
			BuildTapeAutomationNodes(tapeNode, automationNodes);
			
			NodeMap tapeEnclosureMap;
			tapeEnclosureMap = GetNodes(CommonType.BuilderBase.EnumNetworkNodeNames.SubSystemNode, topology);
			BuildTapeEnclosureNodes(tapeNode, tapeEnclosureMap);

			NodeMap autoLoaderNodeMap;
			autoLoaderNodeMap = GetNodes(CommonType.BuilderBase.EnumNetworkNodeNames.AutoLoaderNode, topology);
			BuildAutoloaderNodes(tapeNode, autoLoaderNodeMap);

			NodeMap tapeDriveMap;
			tapeDriveMap = GetNodes(CommonType.BuilderBase.EnumNetworkNodeNames.TapeDriveNode, topology);
			BuildTapeDriveNodes(tapeNode, tapeDriveMap);

	
		
			return xmlnode;
		}
		#endregion

		#region Helpers

		private void BuildNASNodes(XmlNode tapeNode, NodeMap nasMap)
		{
		}

		/// <summary>
		/// Wraps the drives of an automation or autoloader node in one Drives element, with a Drive
		/// child per drive; an empty map still yields an empty Drives element. Here PreExisting is
		/// fixed to False and Type to an empty string, whereas the top-level builders ask
		/// PreExistDevice.
		/// </summary>
		private void CreateTapeDrivesNode(XmlNode parentNode, TapeDriveNodeMap tapeDriveNodeMap)
		{
			XmlNode node = AddElementNode(parentNode, NodeNames.Drives);
			XmlNode driveNodes;
			foreach (Lannoria.Network.Node.Device.Storage.TapeDriveNode tapeDriveNode in tapeDriveNodeMap)
			{
				driveNodes = AddElementNode(node, NodeNames.Drive);
				AddAttribute(driveNodes, NodeNames.Name, tapeDriveNode.Name);
				AddAttribute(driveNodes, NodeNames.Model, tapeDriveNode.DeviceDefinition.ProductType.DisplayName);
				AddAttribute(driveNodes, NodeNames.NodeID, tapeDriveNode.GUID.ToString());
				AddAttribute(driveNodes, NodeNames.PreExisting, false.ToString());
				AddAttribute(driveNodes, NodeNames.Type, string.Empty);

				// PartNo comes from the first part-number entry only. A product with no entries
				// gets an empty PartNo, so the attribute is always present.
				if(tapeDriveNode.DeviceDefinition.ProductType.arrPartNumber.Count > 0)
				{
					AddAttribute(driveNodes, NodeNames.PartNo, tapeDriveNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value);
				}
				else
				{
					AddAttribute(driveNodes, NodeNames.PartNo,string.Empty);
				}

				this.CreateConnectorIDNodes(driveNodes, tapeDriveNode.Connectors);
			}
		}


		
		
		/// <summary>
		/// BuildBackup Node tht goes under node tag
		/// </summary>
		/// <param name="tapeNode"></param>
		/// <param name="AutoLoaderNodeMap"></param>
		private void BuildAutoloaderNodes(XmlNode tapeNode, NodeMap AutoLoaderNodeMap)
		{
			XmlNode node;
			string boolparam;

			// Writes one Autoloader element per autoloader node, in map order.
			foreach (Lannoria.Network.Node.Device.Storage.AutoLoaderNode AutoLoaderNodeIn in AutoLoaderNodeMap)
			{
				
				node = AddElementNode(tapeNode, NodeNames.Autoloader);
				AddAttribute(node, NodeNames.Name, AutoLoaderNodeIn.Name);
				// A missing definition ends only this item: the element keeps only its Name and
				// later autoloaders are still written.
				if(AutoLoaderNodeIn.DeviceDefinition == null)
				{
					continue;
				}
				AddAttribute(node, NodeNames.Model,  AutoLoaderNodeIn.DeviceDefinition.ProductType.DisplayName);
				AddAttribute(node, NodeNames.NodeID, AutoLoaderNodeIn.GUID.ToString());
				boolparam = PreExistDevice(AutoLoaderNodeIn).ToString();
				AddAttribute(node, NodeNames.PreExisting, boolparam);
				if(AutoLoaderNodeIn.DeviceDefinition.ProductType.arrPartNumber.Count > 0)
				{
					AddAttribute(node, NodeNames.PartNo, AutoLoaderNodeIn.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value);
				}
				else
				{
					AddAttribute(node, NodeNames.PartNo,string.Empty);
				}
				Lannoria.Product.Definition.Storage.AutoLoader AutoLoaderDevice = AutoLoaderNodeIn.DeviceDefinition;

				
				// MaxBins comes from the definition's cartridge capacity, while MaxDrives,
				// TapesAssigned, MailSlots and CleaningTape are fixed values rather than read from
				// the device.
				AddTextNode(node, NodeNames.MaxBins, AutoLoaderDevice.MaxCatridges.ToString());
				AddTextNode(node, NodeNames.MaxDrives, "1");
				AddTextNode(node, NodeNames.RackMount, true.ToString());
				AddTextNode(node, NodeNames.TapesAssigned, "0");
				// Children follow a fixed order: Drives, then price, then the support and slot
				// values. No connector IDs are written for the autoloader element itself.
				this.CreateTapeDrivesNode(node, AutoLoaderNodeIn.TapeDrives);
				this.CreatePriceNode(node, AutoLoaderNodeIn.DeviceDefinition.ProductType);
				AddTextNode(node, NodeNames.OBDRSupport, true.ToString());
				AddTextNode(node, NodeNames.MailSlots, "0");
				AddTextNode(node, NodeNames.CleaningTape, "0");
			}				
		}

		/// <summary>
		/// BuildBackup Node tht goes under node tag
		/// </summary>
		/// <param name="tapeNode"></param>
		/// <param name="tapeEnclosureMap"></param>
		private void BuildTapeEnclosureNodes(XmlNode tapeNode, NodeMap tapeEnclosureMap)
		{
		}

		/// <summary>
		/// BuildBackup Node tht goes under node tag
		/// </summary>
		/// <param name="tapeNode"></param>
		/// <param name="tapeAutomationMap"></param>
		private void BuildTapeAutomationNodes(XmlNode tapeNode, NodeMap tapeAutomationMap)
		{
			
			XmlNode node;
			string boolparam;

			// Each automation node gets an Automation element. Unlike autoloaders and drives,
			// NodeID and PreExisting are written even when the definition is missing, because the
			// Model check is done inline and the early exit comes after them.
			foreach (Lannoria.Network.Node.Device.Storage.AutomationNode tapeAutomationNodeIn in tapeAutomationMap)
			{
				node = AddElementNode(tapeNode, NodeNames.Automation);
				AddAttribute(node, NodeNames.Name, tapeAutomationNodeIn.Name);
				if(tapeAutomationNodeIn.DeviceDefinition != null)
				{
					AddAttribute(node, NodeNames.Model,tapeAutomationNodeIn.DeviceDefinition.ProductType.DisplayName);
				}
				AddAttribute(node, NodeNames.NodeID,tapeAutomationNodeIn.GUID.ToString());
				boolparam = PreExistDevice(tapeAutomationNodeIn).ToString();
				AddAttribute(node, NodeNames.PreExisting, boolparam);
				// Without a definition the element is left with Name, NodeID and PreExisting only,
				// and the loop moves on to the remaining libraries.
				if(tapeAutomationNodeIn.DeviceDefinition == null)
				{
					continue;
				}
				Lannoria.Product.Definition.Storage.Automation automationDefinition = tapeAutomationNodeIn.DeviceDefinition;
				if(tapeAutomationNodeIn.DeviceDefinition.ProductType.arrPartNumber.Count > 0)
				{
					AddAttribute(node, NodeNames.PartNo, tapeAutomationNodeIn.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value);
				}
				else
				{
					AddAttribute(node, NodeNames.PartNo,string.Empty);
				}
				
				AddTextNode(node, NodeNames.MaxBins, automationDefinition.Bins.Max.ToString());
				AddTextNode(node , NodeNames.MaxDrives, automationDefinition.DriveInfo.MaximumDriveCount.ToString());
				boolparam = false.ToString();
				// MailBox is True only when the robotics report a mail-slot count above zero, and
				// the same count is written later as MailSlots. A count of 0 gives False and 0,
				// and a count of 2 gives True and 2.
				if (automationDefinition.RoboticsType.MailShotSupport > 0)
				{
					boolparam = true.ToString();
				}
				AddTextNode(node,NodeNames.MailBox, boolparam);
				AddTextNode(node,NodeNames.RackMount, true.ToString());
				AddTextNode(node,NodeNames.TapesAssigned, "0");
				AddTextNode(node,NodeNames.DrivesInstalled, "0");
				AddTextNode(node,NodeNames.MixedStacking, true.ToString());
				boolparam = false.ToString();
				// MixedMedia is True only with two or more entries in the mixed-drives list; a
				// single entry, or none, gives False.
				if(automationDefinition.DriveInfo.mixedDrives.Drives.Count >1)
				{
					boolparam = true.ToString();
				}
				AddTextNode(node, NodeNames.MixedMedia, boolparam);
				AddTextNode(node,NodeNames.Passthrough, true.ToString());
				AddTextNode(node,NodeNames.PassthroughPartNo, string.Empty);
				AddTextNode(node, NodeNames.EmbeddedFCRouter, true.ToString());
				AddTextNode(node,NodeNames.EmbeddedFCRouterPartNo, string.Empty);
				// Drives, price and connector IDs are appended here, so they sit between
				// EmbeddedFCRouterPartNo and Extender in the element's child order.
				CreateTapeDrivesNode(node, tapeAutomationNodeIn.TapeDrives);
				CreatePriceNode(node, tapeAutomationNodeIn.DeviceDefinition.ProductType);
				CreateConnectorIDNodes(node, tapeAutomationNodeIn.Connectors);
				AddTextNode(node, NodeNames.Extender, true.ToString());
				AddTextNode(node, NodeNames.ExtenderPartNo, string.Empty);
				AddTextNode(node, NodeNames.OBDRSupport, true.ToString());
				AddTextNode(node, NodeNames.MailSlots, automationDefinition.RoboticsType.MailShotSupport.ToString());
				// CleaningTape is the number of bins the definition assigns to cleaning
				// cartridges.
				AddTextNode(node, NodeNames.CleaningTape, automationDefinition.CleaningCartridge.BinsAssigned.ToString());
			}			
		}
		/// <summary>
		/// builds tape 
		/// </summary>
		/// <param name="tapeNode"></param>
		/// <param name="tapeDriveMap"></param>
		public void BuildTapeDriveNodes(XmlNode tapeNode, NodeMap tapeDriveMap)
		{

			XmlNode node;
			string boolparam;
					
			// Writes one Drive element per tape drive found in the topology, appended straight
			// under Tape rather than under a Drives wrapper.
			foreach (Lannoria.Network.Node.Device.Storage.TapeDriveNode tapeDriveNodeIn in tapeDriveMap)
			{	
				
				node = AddElementNode(tapeNode, NodeNames.Drive);
				AddAttribute(node, NodeNames.Name, tapeDriveNodeIn.Name);
				// A drive with no definition keeps only its Name; later drives are still
				// written.
				if(tapeDriveNodeIn.DeviceDefinition == null)
				{
					continue;
				}
				AddAttribute(node, NodeNames.Model, tapeDriveNodeIn.DeviceDefinition.ProductType.DisplayName);
				AddAttribute(node, NodeNames.NodeID, tapeDriveNodeIn.GUID.ToString());
				boolparam = PreExistDevice(tapeDriveNodeIn).ToString();
				AddAttribute(node, NodeNames.PreExisting, boolparam);
				
				if(tapeDriveNodeIn.DeviceDefinition.ProductType.arrPartNumber.Count  > 0)
				{
					AddAttribute(node, NodeNames.PartNo, tapeDriveNodeIn.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value);
				}
				else
				{
					AddAttribute(node, NodeNames.PartNo,string.Empty);
				}

				Lannoria.Product.Definition.Storage.TapeDrive tapeDriveDefinition = tapeDriveNodeIn.DeviceDefinition;
				AddTextNode(node,NodeNames.RackMount, false.ToString());
				AddTextNode(node,NodeNames.TapesAssigned, "0");
				CreatePriceNode(node, tapeDriveNodeIn.DeviceDefinition.ProductType);
				// MaxBins is fixed at 2 for a drive, whatever its definition holds.
				AddTextNode(node,NodeNames.MaxBins, "2");
				AddTextNode(node, NodeNames.OBDRSupport, true.ToString());
				AddTextNode(node, NodeNames.MailSlots, "0");
				// CleaningTape is written only when the definition lists cleaning cartridges. With
				// none, the element is absent, whereas autoloaders always write 0.
				if(tapeDriveDefinition.CleaningCartridges.Count >0)
				{
					AddTextNode(node, NodeNames.CleaningTape, tapeDriveDefinition.CleaningCartridges.Count.ToString());
				}
			}				
		}
		/// <summary>
		/// Builds the Node DiskArray that goes under node tag.
		/// </summary>
		/// <param name="diskArrayNode"></param>
		/// <param name="diskArrayMap"></param>
		private void BuildDiskArrayNodes(XmlNode diskArrayNode, NodeMap diskArrayMap)
		{
			// A null container ends the method before any RAID node is read.
			if (diskArrayNode == null)
			{
				return;
			}

			XmlNode arrayNode;
			Lannoria.Product.Definition.Storage.RAID diskArrayDefinition;
			BuilderDiskArray builder;
			
			foreach (Lannoria.Network.Node.Device.Storage.RAIDNode nasNodeIn in diskArrayMap)
			{
						
				diskArrayDefinition = nasNodeIn.DeviceDefinition;
				// The model name is compared exactly, so only that one name yields an EVA element.
				// Every other RAID model, including case variants of that name, yields XP.
				if (diskArrayDefinition.Model.ModelName.Equals("EVA500"))
				{
					arrayNode = AddElementNode(diskArrayNode, NodeNames.EVA);
				}
				else
				{
					arrayNode = AddElementNode(diskArrayNode, NodeNames.XP);
				}

				// The chosen element is handed to BuilderDiskArray, which fills it from the RAID
				// node.
				builder = new  BuilderDiskArray(arrayNode,nasNodeIn);
				builder.buildXml();

			}			

		}

		#endregion
		#endregion
	}
}
