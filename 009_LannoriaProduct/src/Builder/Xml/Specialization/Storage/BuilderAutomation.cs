/*
 * Populates storage automation definitions from XML, with buildObject choosing its work by the
 * element name of the node given to the constructor. An automation element is read section by
 * section into the shared Automation object through the drive, robotics, bins, cleaning cartridge,
 * FC router, power supply and options helpers. Passthrough and passthrough-expansion elements are
 * parsed into newly created objects instead. Every non-null element ends with the base
 * BuilderStorage buildObject call. Most helpers take a node and a target, skip work on a null node
 * and return a bool that, for composed helpers, is the flag of the last helper they called.
 */
using System;
using System.Xml; 
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Builder;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// This Class is used to Build object of type Automation from Defintion
	/// /// </summary>
	internal class BuilderAutomation: BuilderStorage
	{
		/// <summary>
		/// Both are set by the constructor. nodeAutomation decides which branch buildObject takes,
		/// and automation is the target filled by the automation branch and by
		/// GetEmbeddedFCRouterInfo.
		/// </summary>
		private XmlNode nodeAutomation = null;
		private Automation automation = null;
		internal BuilderAutomation (XmlNode nodeAutomation, Automation automation):base(nodeAutomation,automation)
		{
			//Initialize members
			this.nodeAutomation = nodeAutomation;
			this.automation = automation;
		}
        /// <summary>
        /// Returns null before any reading when no element was supplied, so callers must handle a
        /// null result.
        /// </summary>
        public override object buildObject()
        {
            //If the Automation node does not exist return null;
            if (nodeAutomation == null)
                return null;
            XmlNode node = null;
            // Only the automation element fills the automation field; any other name leaves it
            // untouched.
            if (nodeAutomation.Name == XmlDefinition.AUTOMATION_NODE)
            {
                // The drive info, robotics and bins children are found with the child-element
                // indexer, which yields null when the child is absent. GetDriveInfo,
                // GetRoboticsInfo and GetBinsInfo each check for null and then leave their target
                // unchanged.
                node = nodeAutomation[XmlDefinition.DRIVEINFO_NODE];
                GetDriveInfo(node, automation.DriveInfo);

                node = nodeAutomation[XmlDefinition.ROBOTICS_NODE];
                GetRoboticsInfo(node, automation.RoboticsType);

                node = nodeAutomation[XmlDefinition.BINS_NODE];
                GetBinsInfo(node, automation.Bins);

                // The remaining sections are located with SelectSingleNode and guarded here, so
                // their helpers run only when the section exists.
                node = nodeAutomation.SelectSingleNode(XmlDefinition.PERFORMANCE_NODE);
                if (node != null)
                    GetPerformanceInfo(node, automation.Performance);

                node = nodeAutomation.SelectSingleNode(XmlDefinition.RELIABILITY_NODE);
                if (node != null)
                    getReliability(node, automation.Reliability);

                node = nodeAutomation.SelectSingleNode(XmlDefinition.SCALABILITY_NODE);
                if (node != null)
                    getScalability(node, automation.Scalability);

                node = nodeAutomation.SelectSingleNode(XmlDefinition.CLEANING_CARTRIDGE);
                if (node != null)
                {
                    // The cleaning cartridge flag comes from the element's text, and the number of
                    // assigned bins comes from an attribute on that same element.
                    automation.CleaningCartridge.Cleaningcartridge = Lannoria.Common.XmlUtils.Definitions.ToBoolean(Lannoria.Common.XmlUtils.Definitions.getNodeValue(node));
                    automation.CleaningCartridge.BinsAssigned = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(node, XmlDefinition.BINS_ASSIGNED_ATTRIBUTE));
                }

                //Getting list of EmbeddedFCRouters
                GetEmbeddedFCRouterInfo(nodeAutomation, automation.arrEmbeddedFCRouter);

                node = nodeAutomation.SelectSingleNode(XmlDefinition.POWERSUPPLY_NODE);
                if (node != null)   //Getting list of PowerSupplyType
                    GetPowerSupply(node, automation.PowerSupply);

                node = nodeAutomation.SelectSingleNode(XmlDefinition.OPTIONS_NODE);
                if (node != null)   //Getting list of OptionsType
                    GetOptionsType(node, automation.Options);
            }
            else if (nodeAutomation.Name == XmlDefinition.PASSTHRU_NODE)
            {
                if (nodeAutomation != null)
                {
                    // A new Passthrough object is filled from this element by GetPassthrough.
                    Lannoria.Product.Definition.Storage.Passthrough passThru = new Lannoria.Product.Definition.Storage.Passthrough();
                    GetPassthrough(nodeAutomation, passThru);	//Getting Passthrough Information
                }
            }
            else if (nodeAutomation.Name == XmlDefinition.PASSTHRU_EXP_NODE)
                if (nodeAutomation != null)
                {
                    // A new ExpansionType is populated through GetExpansion, which hands the
                    // element to the static GetExpansionType.
                    Lannoria.Product.Definition.Storage.ExpansionType passThruExp = new Lannoria.Product.Definition.Storage.ExpansionType();
                    GetExpansion(nodeAutomation, passThruExp);	//Getting Passthrough Information
                }
            // Reached by every non-null element, including names that match none of the three
            // branches, in which case nothing else was read.
            return base.buildObject();
        }

        /// <summary>
        /// Returns true when the node is null. Otherwise the result is the flag from
        /// GetPartitioning, because each helper call overwrites flag and partitioning runs last.
        /// Steps run in this order: automation lists, maximum drive count, spare parts, mixed
        /// drives, upgrade drives, then the partitioning data from the same element.
        /// </summary>
        public bool GetDriveInfo(XmlNode nodeDriveInfo, DriveInfo driveInfo)
        {
            bool flag = true;
            if (nodeDriveInfo != null)
            {
                //Optical and Tape Automation Details
                flag = GetDriveList(nodeDriveInfo, driveInfo.AutomationType);

                driveInfo.MaximumDriveCount = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeDriveInfo, XmlDefinition.MAX_DRIVE_CNT_NODE));

                XmlNode tmpNode = nodeDriveInfo.SelectSingleNode(XmlDefinition.SPARE_DRIVE_PART_NO_NODE);
                if (tmpNode != null)//Spare Drive Part Information
                    flag = GetSpareDrivePartNumber(tmpNode, driveInfo);

                tmpNode = nodeDriveInfo.SelectSingleNode(XmlDefinition.MIXED_DRIVES_NODE);
                if (tmpNode != null)//Mixes Drives List
                    flag = GetMixedDrives(tmpNode, driveInfo);

                tmpNode = nodeDriveInfo.SelectSingleNode(XmlDefinition.UPGRADE_DRIVES_NODE);
                if (tmpNode != null)//Upgrade Drives List
                    flag = GetUpgradeDrives(tmpNode, driveInfo);

                flag = GetPartitioning(nodeDriveInfo, driveInfo);
            }
            return flag;
        }

        /// <summary>
        /// Collects the text of each optical and tape automation element under the node into the
        /// two lists on automationType. Entries are appended, so a second call adds duplicates. The
        /// node must not be null because SelectNodes is called on it directly; GetDriveInfo
        /// guarantees this. Always returns true.
        /// </summary>
        public bool GetDriveList(XmlNode nodeDriveList, AutomationType automationType)
        {
            bool flag = true;
            //Optical Drives
            XmlNodeList nodeList = nodeDriveList.SelectNodes(XmlDefinition.OPTICAL_AUTOMATION_NODE);
            string strOpticalAutomation = String.Empty;

            foreach (XmlNode nodeOptical in nodeList)
            {
                strOpticalAutomation = Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeOptical);
                // Empty values are skipped, so an automation element with no text adds nothing to
                // the list.
                if (strOpticalAutomation != String.Empty)
                    automationType.arrOpticalAutomation.Add(strOpticalAutomation);
            }
            //Tape Drives
            XmlNodeList tapeList = nodeDriveList.SelectNodes(XmlDefinition.TAPE_AUTOMATION_NODE);
            string strTapeAutomation = String.Empty;

            foreach (XmlNode nodeTape in tapeList)
            {
                strTapeAutomation = Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeTape);
                if (strTapeAutomation != String.Empty)
                    automationType.arrtapeAutomation.Add(strTapeAutomation);
            }
            return flag;
        }


        /// <summary>
        /// Walks every direct child of the spare-drive element, which can include non-element
        /// nodes. A value is kept only when the child has the spare-drive name and its value is
        /// non-empty. For example, children spare X, spare with no value and another element Y add
        /// only X. Always returns true.
        /// </summary>
        public bool GetSpareDrivePartNumber(XmlNode nodeSpareDrive, DriveInfo driveInfo)
        {
            bool flag = true;
            if (nodeSpareDrive != null)
            {

                if (nodeSpareDrive.HasChildNodes)
                {
                    // The child count is read once before the loop, and children are visited by
                    // index in document order.
                    int spareDriveCount = nodeSpareDrive.ChildNodes.Count;
                    for (int i = 0; i < spareDriveCount; i++)
                    {
                        XmlNode nodeSpareDriveItem = nodeSpareDrive.ChildNodes[i];

                        string spareDrives = String.Empty;
                        spareDrives = Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeSpareDriveItem);

                        if (spareDrives != String.Empty)
                        {
                            if (nodeSpareDriveItem.Name == XmlDefinition.SPARE_DRIVE_NODE)
                                driveInfo.spareDrivePartNumber.Add(spareDrives);
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Each direct child is expected to hold a drive sub-element, whose value is appended to
        /// the mixed drive list. Children with an empty drive value are skipped, and the child's
        /// own name is not checked. Always returns true.
        /// </summary>
        public bool GetMixedDrives(XmlNode nodeMixedDrives, DriveInfo driveInfo)
        {
            bool flag = true;
            if (nodeMixedDrives != null)
            {

                if (nodeMixedDrives.HasChildNodes)
                {
                    int mixedDriveCount = nodeMixedDrives.ChildNodes.Count;
                    for (int i = 0; i < mixedDriveCount; i++)
                    {
                        XmlNode nodeMixedDriveItem = nodeMixedDrives.ChildNodes[i];

                        string Drive = String.Empty;
                        Drive = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeMixedDriveItem, XmlDefinition.DRIVE_NODE);

                        if (Drive != String.Empty)
                            driveInfo.mixedDrives.Drives.Add(Drive);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Follows the GetMixedDrives pattern, but appends each non-empty drive value to the
        /// upgrade drive list instead.
        /// </summary>
        public bool GetUpgradeDrives(XmlNode nodeUpgradeDrives, DriveInfo driveInfo)
        {
            bool flag = true;
            if (nodeUpgradeDrives != null)
            {
                if (nodeUpgradeDrives.HasChildNodes)
                {
                    int uUpgradeDriveCount = nodeUpgradeDrives.ChildNodes.Count;
                    for (int i = 0; i < uUpgradeDriveCount; i++)
                    {
                        XmlNode nodeUpgradeDriveItem = nodeUpgradeDrives.ChildNodes[i];

                        string upgradeDrive = String.Empty;
                        upgradeDrive = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeUpgradeDriveItem, XmlDefinition.DRIVE_NODE);

                        if (upgradeDrive != String.Empty)
                            driveInfo.upgradeDrives.Drives.Add(upgradeDrive);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads partitioning from the drive info element itself. The isAllowed attribute sets
        /// Partitioning only when it is non-empty, and the max-partitions child sets
        /// MaximumPartitions only when present, so absent data leaves earlier values in place.
        /// </summary>
        public bool GetPartitioning(XmlNode nodeDriveInfo, DriveInfo driveInfo)
        {
            bool flag = true;
            if (nodeDriveInfo != null)
            {
                string isAllowed = Lannoria.Common.XmlUtils.Definitions.getAttributeValue(nodeDriveInfo, "isAllowed");
                if (isAllowed != String.Empty)
                    driveInfo.Partitioning = Lannoria.Common.XmlUtils.Definitions.ToBoolean(isAllowed);

                XmlNode maxPartitionNodeS = nodeDriveInfo.SelectSingleNode(XmlDefinition.MAX_PARTITIONS_NODE);
                if (maxPartitionNodeS != null)
                    driveInfo.MaximumPartitions = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(maxPartitionNodeS));
            }
            return flag;
        }

        /// <summary>
        /// Each robotics property is assigned only when its child exists. Interfaces are first
        /// collected into a temporary InterfaceType and then copied connection by connection into
        /// arrInterface. The returned flag is true unless an interface element is present, in which
        /// case it comes from GetInterfaceList.
        /// </summary>
        public bool GetRoboticsInfo(XmlNode nodeRoboticsInfo, RoboticsType roboticsInfo)
        {
            bool flag = true;
            if (nodeRoboticsInfo != null)
            {
                XmlNode tmpNodeS = nodeRoboticsInfo.SelectSingleNode(XmlDefinition.GRIPPERS);
                if (tmpNodeS != null)
                    roboticsInfo.Grippers = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tmpNodeS));

                tmpNodeS = nodeRoboticsInfo.SelectSingleNode(XmlDefinition.REDUNDANCY_NODE);
                if (tmpNodeS != null)
                    roboticsInfo.Redundancy = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tmpNodeS));

                // The expansion group is taken from the first attribute of its element and
                // converted with XmlConvert.ToUInt32, which throws on text that is not an unsigned
                // integer instead of defaulting.
                tmpNodeS = nodeRoboticsInfo.SelectSingleNode(XmlDefinition.EXP_GROUP);
                if (tmpNodeS != null)
                    roboticsInfo.ExpansionGroup = XmlConvert.ToUInt32(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(tmpNodeS, 0));

                tmpNodeS = nodeRoboticsInfo.SelectSingleNode(XmlDefinition.MAILSHOT_NODE);
                if (tmpNodeS != null)
                    roboticsInfo.MailShotSupport = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tmpNodeS));

                tmpNodeS = nodeRoboticsInfo.SelectSingleNode(XmlDefinition.INTERFACE_NODE);
                if (tmpNodeS != null)
                {
                    InterfaceType interfaceType = new InterfaceType();
                    flag = GetInterfaceList(tmpNodeS, interfaceType);
                    foreach (ConnectionType connection in interfaceType.arrConnections)
                        roboticsInfo.arrInterface.Add(connection);
                }
            }
            return flag;
        }

        /// <summary>
        /// Every direct child becomes one ConnectionType, filled by GetConnectionType and appended
        /// in document order. A node with three children therefore adds three connections, and
        /// children are not filtered by name.
        /// </summary>
        public bool GetInterfaceList(XmlNode nodeInterface, InterfaceType interfaceType)
        {
            bool flag = true;
            if (nodeInterface != null)
            {

                if (nodeInterface.HasChildNodes)
                {
                    int interfaceCount = nodeInterface.ChildNodes.Count;
                    for (int i = 0; i < interfaceCount; i++)
                    {
                        XmlNode nodeInterfaceItem = nodeInterface.ChildNodes[i];
                        ConnectionType connectionType = new ConnectionType();
                        GetConnectionType(nodeInterfaceItem, connectionType);
                        interfaceType.arrConnections.Add(connectionType);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Count and Max are parsed with XmlConvert.ToUInt32, which throws on non-numeric text. The
        /// increment check reuses the variable just set from the max lookup, so increments are read
        /// only when a max element exists; without one the increment list stays as it was.
        /// </summary>
        public bool GetBinsInfo(XmlNode binsNode, Bins bins)
        {
            bool flag = true;
            if (binsNode != null)
            {
                //<bins>
                XmlNode tmpNodeBins = binsNode.SelectSingleNode(XmlDefinition.BINS_COUNT_NODE);
                if (tmpNodeBins != null)
                    bins.Count = XmlConvert.ToUInt32(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tmpNodeBins));

                tmpNodeBins = binsNode.SelectSingleNode(XmlDefinition.BINS_MAX_NODE);
                if (tmpNodeBins != null)
                    bins.Max = XmlConvert.ToUInt32(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tmpNodeBins));

                //<INCREMENTS>
                if (tmpNodeBins != null)
                    flag = GetIncrementList(binsNode, bins);

                tmpNodeBins = binsNode.SelectSingleNode(XmlDefinition.BINS_PARTITION_NODE);
                if (tmpNodeBins != null)
                    bins.MaxPartitions = Lannoria.Common.XmlUtils.Definitions.ToUInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tmpNodeBins));
            }
            return flag;
        }

        /// <summary>
        /// Returns false only for a null node. Each increment element is parsed with
        /// XmlConvert.ToInt32 and appended, so values 10, 20 and 30 add three entries in that
        /// order. Text that does not parse throws and leaves the list partly filled.
        /// </summary>
        public bool GetIncrementList(XmlNode binsNode, Bins bins)
        {
            bool flag = true;
            if (binsNode == null)
                return false;

            XmlNodeList nodeList = binsNode.SelectNodes(XmlDefinition.BINS_INCREMENT_NODE);
            int incr = 0;

            foreach (XmlNode tempNode in nodeList)
            {
                incr = XmlConvert.ToInt32(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode));
                bins.arrIncrement.Add(incr);
            }

            return flag;
        }

        /// <summary>
        /// Creates one EmbeddedFCRouter per matching child of the given element, with maximum cards
        /// and bridge read from attributes. Each router is appended to the automation field's
        /// router list. Returns false only when the node is null.
        /// </summary>
        public bool GetEmbeddedFCRouterInfo(XmlNode nodeAutomation, EmbeddedFCRouterCollection Routers)
        {
            bool flag = true;
            if (nodeAutomation == null)
                return false;

            XmlNodeList nodeList = nodeAutomation.SelectNodes(XmlDefinition.EMBEDDED_FC_ROUTER_NODE);

            foreach (XmlNode tempNode in nodeList)
            {
                //Embedded FC Router
                Lannoria.Product.Definition.Storage.EmbeddedFCRouter embeddedFCRouter = new Lannoria.Product.Definition.Storage.EmbeddedFCRouter();
                embeddedFCRouter.MaximumCards = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(tempNode, XmlDefinition.ECF_ROUTER_MAXIMUM_CARDS_ATTRIBUTE));
                embeddedFCRouter.Bridge = Lannoria.Common.XmlUtils.Definitions.getAttributeValue(tempNode, XmlDefinition.ECF_ROUTER_BRIDGE_ATTRIBUTE);
                automation.arrEmbeddedFCRouter.Add(embeddedFCRouter);
            }

            return flag;
        }

        public bool GetPowerSupply(XmlNode powerSupplyNode, PowerSupplyType powerSupplyType)
        {
            bool flag = true;
            if (powerSupplyNode != null)
            {
                // All three module counts go through XmlConvert.ToUInt32, so each sub-value must
                // parse as an unsigned integer or the call throws partway through, after setting
                // the earlier counts.
                powerSupplyType.MaximumModules = XmlConvert.ToUInt32(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(powerSupplyNode, XmlDefinition.MAX_MODULE_NODE));
                powerSupplyType.MinimumModules = XmlConvert.ToUInt32(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(powerSupplyNode, XmlDefinition.MIN_MODULE_NODE));
                powerSupplyType.StandardModules = XmlConvert.ToUInt32(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(powerSupplyNode, XmlDefinition.STANDARD_MODULE_NODE));
            }
            return flag;
        }

        /// <summary>
        /// Existing options wrap only the element text. New options also get a full ProductType
        /// built from the same element by buildProductType, plus a type name taken from the Type
        /// attribute, which must be present on every new-option element. Returns false only for a
        /// null node.
        /// </summary>
        public bool GetOptionsType(XmlNode optionsNode, Options options)
        {
            bool flag = true;
            if (optionsNode == null)
                return false;

            XmlNodeList nodeList = optionsNode.SelectNodes(XmlDefinition.OPTIONS_NODE_EXISTING);
            string strExisting;
            foreach (XmlNode tempNode in nodeList)
            {
                strExisting = Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode);
                options.Existing.Add(new Options.ExistingOption(strExisting));
            }

            nodeList = optionsNode.SelectNodes(XmlDefinition.OPTIONS_NODE_NEW);
            Lannoria.Product.Definition.ProductType productType;
            string strNew;
            foreach (XmlNode tempNode in nodeList)
            {
                productType = new Lannoria.Product.Definition.ProductType();
                buildProductType(tempNode, productType);
                strNew = tempNode.Attributes["Type"].Value;
                options.New.Add(new Options.NewOption(strNew, productType));
            }
            return flag;
        }

        /// <summary>
        /// Sets the company name from a sub-element and, when a product info child exists, builds
        /// it into the passthrough's own ProductType. Always returns true.
        /// </summary>
        public bool GetPassthrough(XmlNode passThruNode, Lannoria.Product.Definition.Storage.Passthrough passThru)
        {
            bool flag = true;

            ProductType productType = new Lannoria.Product.Definition.ProductType();
            if (passThruNode != null)
            {
                passThru.CompanyName = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(passThruNode, XmlDefinition.COMPANY_NAME_NODE);

                XmlNode productNode = passThruNode.SelectSingleNode(XmlDefinition.PRODUCTINFO_NODE);
                if (productNode != null)
                    buildProductType(productNode, passThru.ProductType);
            }
            return flag;
        }

        public bool GetExpansion(XmlNode expNode, ExpansionType expType)
        {
            bool flag = true;

            ProductType productType = new Lannoria.Product.Definition.ProductType();
            if (expNode != null)
            {
                GetExpansionType(expNode, expType);	//Getting List Popluated
            }
            return flag;
        }

        /// <summary>
        /// Static, so it uses no builder instance state. Each of the three reference sections is
        /// walked child by child when present, and a child is kept only if its parser returns true.
        /// Automation and passthrough references are stored as their ToString text, and
        /// associations as objects. Since GetAutomation, GetPassThru and GetAssociation always
        /// return true, every child is kept and the result is true.
        /// </summary>
        public static bool GetExpansionType(XmlNode expTypeNode, ExpansionType expType)
        {
            bool flag = true;
            if (expTypeNode != null)
            {
                XmlNode tmpNode = expTypeNode.SelectSingleNode(XmlDefinition.AUTOMATIONREF_NODE);
                if (tmpNode != null)
                {
                    foreach (XmlNode autoChildNode in expTypeNode[XmlDefinition.AUTOMATIONREF_NODE].ChildNodes)
                    {
                        AutomationRef nodeAutomationRef = new AutomationRef();
                        flag = GetAutomation(autoChildNode, nodeAutomationRef);
                        if (flag)
                        {
                            expType.arrAutomationRef.Add(nodeAutomationRef.ToString());
                        }
                    }
                }
                tmpNode = expTypeNode.SelectSingleNode(XmlDefinition.PASSTHRUREF_NODE);
                if (tmpNode != null)
                {
                    foreach (XmlNode passthruChildNode in expTypeNode[XmlDefinition.PASSTHRUREF_NODE].ChildNodes)
                    {

                        PassThroughRef passthruNode = new PassThroughRef();
                        flag = GetPassThru(passthruChildNode, passthruNode);
                        if (flag)
                        {
                            expType.arrAutomationRef.Add(passthruNode.ToString());
                        }
                    }
                }
                tmpNode = expTypeNode.SelectSingleNode(XmlDefinition.ASSOCIATION_NODE);
                if (tmpNode != null)
                {
                    foreach (XmlNode assocChildNode in expTypeNode[XmlDefinition.ASSOCIATION_NODE].ChildNodes)
                    {

                        Association assocNode = new Association();
                        flag = GetAssociation(assocChildNode, assocNode);
                        if (flag)
                        {
                            expType.arrAssociation.Add(assocNode);
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the notes and the optional initial flag, location and units-connected values. Each
        /// optional value is assigned only when its child is found. Always returns true.
        /// </summary>
        public static bool GetPassThru(XmlNode passthruNode, PassThroughRef passthruRef)
        {
            bool flag = true;
            if (passthruNode != null)
            {
                passthruRef.Notes = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(passthruNode, XmlDefinition.EXP_NOTES_NODE);

                XmlNode tempNode = passthruNode.SelectSingleNode(XmlDefinition.INITIAL_NODE);
                if (tempNode != null)
                    passthruRef.Initial = Lannoria.Common.XmlUtils.Definitions.ToBoolean(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode));

                tempNode = passthruNode.SelectSingleNode(XmlDefinition.MAX_EXP_NODE);
                if (tempNode != null)
                    passthruRef.Location = Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode);

                tempNode = passthruNode.SelectSingleNode(XmlDefinition.COMBINATION_NODE);
                if (tempNode != null)
                    passthruRef.UnitsConnected = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode));
            }
            return flag;
        }

        /// <summary>
        /// Mirrors GetPassThru for automation references, reading notes, the initial flag, maximum
        /// expansion as an integer and the combination text. Always returns true.
        /// </summary>
        public static bool GetAutomation(XmlNode autoRefNode, AutomationRef autoRef)
        {
            bool flag = true;
            if (autoRefNode != null)
            {
                autoRef.Notes = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(autoRefNode, XmlDefinition.EXP_NOTES_NODE);

                XmlNode tempNode = autoRefNode.SelectSingleNode(XmlDefinition.INITIAL_NODE);
                if (tempNode != null)
                    autoRef.Initial = Lannoria.Common.XmlUtils.Definitions.ToBoolean(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode));

                tempNode = autoRefNode.SelectSingleNode(XmlDefinition.MAX_EXP_NODE);
                if (tempNode != null)
                    autoRef.MaxExpansion = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode));

                tempNode = autoRefNode.SelectSingleNode(XmlDefinition.COMBINATION_NODE);
                if (tempNode != null)
                    autoRef.Combination = Lannoria.Common.XmlUtils.Definitions.getNodeValue(tempNode);
            }
            return flag;
        }

        /// <summary>
        /// Collects non-empty values from every child under the library element and from every
        /// child under the passthrough element, into two separate lists. Either element may be
        /// absent, and the notes are read regardless.
        /// </summary>
        public static bool GetAssociation(XmlNode assNode, Association association)
        {
            bool flag = true;
            if (assNode != null)
            {
                association.Notes = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(assNode, XmlDefinition.EXP_NOTES_NODE);

                XmlNode tempNode = assNode.SelectSingleNode(XmlDefinition.LIBRARY_NODE);
                if (tempNode != null)
                {
                    // get list from library
                    foreach (XmlNode baseNode in tempNode.ChildNodes)
                    {
                        string strLibrary = String.Empty;
                        strLibrary = Lannoria.Common.XmlUtils.Definitions.getNodeValue(baseNode);
                        if (strLibrary != String.Empty)
                            association.arrLibrary.Add(strLibrary);
                    }
                }

                XmlNode tempNode1 = assNode.SelectSingleNode(XmlDefinition.PASSTHRU_NODE);
                if (tempNode1 != null)
                {
                    // get list from passthru
                    foreach (XmlNode baseNode in tempNode1.ChildNodes)
                    {
                        string strPassThru = String.Empty;
                        strPassThru = Lannoria.Common.XmlUtils.Definitions.getNodeValue(baseNode);

                        if (strPassThru != String.Empty)
                            association.arrPassThrough.Add(strPassThru);
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// Defers entirely to BuilderStorage, unlike the autoloader builder, which returns null
        /// here.
        /// </summary>
        public override XmlNode buildXml()
        {
            return base.buildXml();
        }

	}
}
