/*
 * Fills an AutoLoader definition object from its XML element. The constructor passes the node and
 * the target to the BuilderStorage base and also keeps its own references to both. buildObject
 * then reads into the shared AutoLoader, in order: accessories, the cleaning-cartridge flag,
 * cartridge and drive limits, drive automation lists, HBA entries, installation height, interface,
 * performance and reliability. It then returns whatever the base buildObject produces. Data flows
 * only from XML into the object, since buildXml produces nothing.
 */
using System;
using System.Collections.Specialized;
using System.Xml; 
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Builder;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// This class is used to build Library Object form Defintion.
	/// /// </summary>
	internal class BuilderAutoLoader : BuilderStorage
	{
		/// <summary>
		/// Both are set once by the constructor and read by buildObject. A null node makes
		/// buildObject return null without touching the target object.
		/// </summary>
		private XmlNode nodeAutoLoader = null;
		private AutoLoader autoLoader = null;

		internal BuilderAutoLoader (XmlNode nodeAutoLoader, AutoLoader autoLoader):base(nodeAutoLoader,autoLoader)
		{
			this.nodeAutoLoader = nodeAutoLoader;
			this.autoLoader = autoLoader;
		}
        public override object buildObject()
        {
            //No AutoLoader node, nothing to build
            if (nodeAutoLoader == null)
                return null;

            //Accessory List
            GetAccessories(nodeAutoLoader[XmlDefinition.ACCESSORIES_TYPE_NODE], autoLoader.AccessoriesType);
            autoLoader.CleaningCatridge = Lannoria.Common.XmlUtils.Definitions.ToBoolean(Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeAutoLoader[XmlDefinition.AL_CLEANING_CARTRIDGE_NODE]));
            autoLoader.MaxCatridges = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeAutoLoader[XmlDefinition.AL_MAX_CARTRIDGE_NODE]));

            // The drive limit is read from a sibling of the drive element rather than inside
            // GetDriveInfo, so it is recorded even when the drive element is missing and
            // GetDriveInfo returns early.
            autoLoader.Drive.Max = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeAutoLoader[XmlDefinition.MAX_DRIVES_NODE]));
            GetDriveInfo(nodeAutoLoader[XmlDefinition.AL_DRIVE_NODE], autoLoader.Drive);
            // HBA entries are matched directly under the autoloader element, not under a container
            // child. Each match is appended to the existing collection without clearing it first.
            GetHBAList(nodeAutoLoader, autoLoader.hba);

            XmlNode nodeInstallation = nodeAutoLoader[XmlDefinition.AL_INSTALLATION_NODE];
            // Installation height is assigned only when the installation element exists; otherwise
            // the AutoLoader keeps the value it already held.
            if (nodeInstallation != null)
                autoLoader.InstallationHeight = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeInstallation[XmlDefinition.AL_INSTL_HEIGHT_NODE]));

            GetInterfaceType(nodeAutoLoader[XmlDefinition.AL_INTERFACE_TYPE], autoLoader.InterfaceType);
            GetPerformanceInfo(nodeAutoLoader[XmlDefinition.PERFORMANCE_NODE], autoLoader.Performance);
            getReliability(nodeAutoLoader[XmlDefinition.RELIABILITY_NODE], autoLoader.Reliability);
            return base.buildObject();
        }

        /// <summary>
        /// For each optical and each tape automation element under the drive node, appends its
        /// value to the matching list on Drive. Empty values are kept, unlike GetDriveList in the
        /// automation builder, which skips them.
        /// </summary>
        private void GetDriveInfo(XmlNode node, AutomationType Drive)
        {
            if (node == null)
                return;
            //copy drive automation information (optical)
            XmlNodeList nodeList = node.SelectNodes(XmlDefinition.OPTICAL_AUTOMATION_NODE);
            foreach (XmlNode nodeOptical in nodeList)
            {
                string opticalAutomation = Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeOptical);
                Drive.arrOpticalAutomation.Add(opticalAutomation);
            }

            //copy drive automation information (tape)
            nodeList = node.SelectNodes(XmlDefinition.TAPE_AUTOMATION_NODE);
            foreach (XmlNode nodeTape in nodeList)
                Drive.arrtapeAutomation.Add(Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeTape));
        }

        private void GetHBAList(XmlNode node, StringCollection hba)
        {
            XmlNodeList nodeList = node.SelectNodes(XmlDefinition.AL_HBA_NODE);
            foreach (XmlNode nodeHBA in nodeList)
                hba.Add(Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeHBA));
        }
        /// <summary>
        /// This builder only reads XML into the object, so no XML is produced here.
        /// </summary>
        public override System.Xml.XmlNode buildXml() { return null; }

	}
}
