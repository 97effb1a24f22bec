/*
 * Fills a SubSystem definition in a fixed sequence: accessories, cartridge and drive limits, drive
 * details, interface type, performance and reliability. Each is read from its own child element
 * and written into the matching member of the SubSystem, then the base storage build runs. Only
 * the drive details are parsed in this class; the other sections go through helpers of the base
 * builder.
 */
using System.Xml;
using Lannoria.Product.Definition.Storage;
using Lannoria.Common;
using Lannoria.Common.XmlUtils;
using XmlUtils = Lannoria.Common.XmlUtils;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// Summary description for BuilderSubSystem.
	/// </summary>
	internal class BuilderSubSystem : BuilderStorage
	{
		private XmlNode nodeSubSystem;
		private SubSystem subSystem;
		internal BuilderSubSystem(XmlNode nodeSubSystem, SubSystem subSystem) 
			: base(nodeSubSystem, subSystem)
		{
			this.nodeSubSystem = nodeSubSystem;
			this.subSystem = subSystem;
		}

		public  override object buildObject()
		{
			if( nodeSubSystem == null)
				return null;
			GetAccessories(nodeSubSystem[XmlDefinition.ACCESSORIES_TYPE_NODE], subSystem.AccessoriesType);
			// Each limit is the integer value of the first child element with that name, read
			// without a presence check.
			subSystem.MaxCartridges = XmlUtils.Definitions.ToInt(XmlUtils.Definitions.getNodeValue(nodeSubSystem[XmlDefinition.AL_MAX_CARTRIDGE_NODE]));
			subSystem.MinCartridges = XmlUtils.Definitions.ToInt(XmlUtils.Definitions.getNodeValue(nodeSubSystem[XmlDefinition.MIN_CARTRIDGE_NODE]));
			subSystem.MaxDrives = XmlUtils.Definitions.ToInt(XmlUtils.Definitions.getNodeValue(nodeSubSystem[XmlDefinition.MAX_DRIVES_NODE]));
			subSystem.MinDrives = XmlUtils.Definitions.ToInt(XmlUtils.Definitions.getNodeValue(nodeSubSystem[XmlDefinition.MIN_DRIVES_NODE]));
			GetDriveInfo(nodeSubSystem[XmlDefinition.AL_DRIVE_NODE], subSystem.Drives);
			GetInterfaceType(nodeSubSystem[XmlDefinition.AL_INTERFACE_TYPE], subSystem.InterfaceType);
			GetPerformanceInfo(nodeSubSystem[XmlDefinition.PERFORMANCE_NODE], subSystem.Performance);
			getReliability(nodeSubSystem[XmlDefinition.RELIABILITY_NODE], subSystem.Reliability);

			return base.buildObject ();
		}

		/// <summary>
		/// Gets the sub systems drive information
		/// </summary>
		private void GetDriveInfo(XmlNode  node, Drives_SubSystem drive)
		{
			// Without a drive element, no drive list receives anything.
			if( node == null)
				return;
			// Mounting values go to driveMounting on the Drives_SubSystem itself, while optical
			// and tape automation values go to its nested Drive object. Every match is added,
			// empty values included.
			XmlNodeList driveList = node.SelectNodes(XmlDefinition.DRIVE_MOUNTING_NODE);
			foreach( XmlNode driveNode in driveList)
			{
				drive.driveMounting.Add(XmlUtils.Definitions.getNodeValue(driveNode));
			}
			driveList = node.SelectNodes(XmlDefinition.OPTICAL_AUTOMATION_NODE);
			foreach( XmlNode driveNode in driveList)
			{
				drive.Drive.arrOpticalAutomation.Add(XmlUtils.Definitions.getNodeValue(driveNode));
			}
			driveList = node.SelectNodes(XmlDefinition.TAPE_AUTOMATION_NODE);
			foreach( XmlNode driveNode in driveList)
			{
				drive.Drive.arrtapeAutomation.Add(XmlUtils.Definitions.getNodeValue(driveNode));
			}
		}

		public override  XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
