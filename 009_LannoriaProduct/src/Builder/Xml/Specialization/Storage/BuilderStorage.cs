/*
 * Abstract base for storage device builders. buildObject fills the device's generic flag, company
 * name, mounting locations, support types, model and node model from direct children of the node,
 * then calls BuilderDevice. The public helpers take a sub-node and a target object and write into
 * that target, appending to collections rather than replacing them. Most of them return early when
 * the sub-node is null.
 */
using System;
using System.Collections.Specialized;
using System.Xml;
using Lannoria.Common.Quantity;
using Lannoria.Common.Quantity.Complex;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	internal abstract class BuilderStorage:BuilderDevice
	{
		private XmlNode nodeStorage;
		private Product.Definition.Storage.StorageDevice storageDevice;

		internal BuilderStorage(XmlNode nodeStorage,Product.Definition.Storage.StorageDevice storageDevice):base(nodeStorage,storageDevice)
		{
			this.nodeStorage								=	nodeStorage;
			this.storageDevice								=	storageDevice;
		}

        #region IBuilderGeneric Members

        public override object buildObject()
        {
            storageDevice.GenericProduct = Definitions.ToBoolean(Definitions.getAttributeValue(nodeStorage, XmlDefinition.GENERIC_ATTRIBUTE));
            // The XmlNode indexer gives the first child element with that name, or null if there
            // is none.
            storageDevice.CompanyName = Definitions.getNodeValue(nodeStorage[XmlDefinition.COMPANY_NAME_NODE]);
            GetMountingLocation(nodeStorage, storageDevice.MountingLocations);
            GetSupportList(nodeStorage, storageDevice.SupportTypes);
            // build Model
            GetModelNodeInfo(nodeStorage[XmlDefinition.MODEL_NODE], storageDevice.Model);
            // build NodeModel. There are two NodeModel nodes (one is a child of device, one is a child of model
            storageDevice.nodeModel = Definitions.getNodeValue(nodeStorage[XmlDefinition.NODEMODEL_NODE]);
            return base.buildObject();
        }
        /// <summary>
        /// Sets the Normalized value of MSBF, MTBF and MTTR from the matching child elements parsed
        /// as double. A null node leaves the reliability unchanged.
        /// </summary>
        public void getReliability(XmlNode node, Reliability reliability)
        {
            if (node == null)
                return;
            reliability.MSBF.Normalized = Definitions.ToDouble(Definitions.getNodeValue(node[XmlDefinition.RELIABILITY_MSBF_NODE]));
            reliability.MTBF.Normalized = Definitions.ToDouble(Definitions.getNodeValue(node[XmlDefinition.RELIABILITY_MTBF_NODE]));
            reliability.MTTR.Normalized = Definitions.ToDouble(Definitions.getNodeValue(node[XmlDefinition.RELIABILITY_MTTR_NODE]));

        }

        public void getScalability(XmlNode node, Scalability scalability)
        {
        }

        /// <summary>
        /// Fills performance, total and spare capacity, external interface, reliability and maximum
        /// ports of a storage device from a storage type node. A null node changes nothing.
        /// </summary>
        public void buildStorageType(XmlNode node, Lannoria.Product.Definition.Storage.StorageDevice storageDevice)
        {
            if (node == null)
                return;
            // build performance
            GetPerformanceInfo(node[XmlDefinition.PERFORMANCE_NODE], storageDevice.Performance);
            // build capacity
            XmlNode nodeCapacity = node[XmlDefinition.DRIVEINFO_CAPACITY];
            if (nodeCapacity != null)
            {
                XmlNode nodeTotal = nodeCapacity[XmlDefinition.TOTAL_STORAGE_NODE];
                if (nodeTotal != null)
                {
                    // The total is read from an attribute whose name is the same
                    // TOTAL_STORAGE_NODE constant used for the element, and the unit from
                    // UNITS_ATTRIBUTE. setQuantity combines the two into Capacity.
                    String temp1 = Definitions.getAttributeValue(nodeTotal, XmlDefinition.TOTAL_STORAGE_NODE);
                    String temp2 = Definitions.getAttributeValue(nodeTotal, XmlDefinition.UNITS_ATTRIBUTE);
                    this.setQuantity(storageDevice.Capacity, temp1, temp2);
                }
                // nodeTotal is reused for the spare capacity child. Each capacity child is
                // optional and handled on its own.
                nodeTotal = nodeCapacity[XmlDefinition.SPARE_CAPACITY_NODE];
                if (nodeTotal != null)
                {
                    String temp1 = Definitions.getAttributeValue(nodeTotal, XmlDefinition.SPARE_CAPACITY_ATTRIBUTE);
                    String temp2 = Definitions.getAttributeValue(nodeTotal, XmlDefinition.UNITS_ATTRIBUTE);
                    this.setQuantity(storageDevice.SpareCapacity, temp1, temp2);
                }
            }
            // build communication interface ( = connection interface)
            GetConnectionType(node[XmlDefinition.COMM_INTERFACE_NODE], storageDevice.ExternalInterface);
            // build reliability
            getReliability(node[XmlDefinition.RELIABILITY_NODE], storageDevice.Reliability);
            // build scalability
            getScalability(node[XmlDefinition.SCALABILITY_NODE], storageDevice.Scalability);
            storageDevice.MaximumPorts = Definitions.ToUInt(Definitions.getNodeValue((node[XmlDefinition.MAX_PORTS_NODE])));
        }
        /// <summary>
        /// Adds one new ConnectionType to arrConnections for every node matched by
        /// CONNECTIONS_NODE, then appends the support list. Existing entries are kept, so calling
        /// it twice duplicates them.
        /// </summary>
        public void GetInterfaceType(XmlNode node, InterfaceType interfaceType)
        {
            if (node == null)
                return;
            // build connectionType
            XmlNodeList ConnectionTypeNodeList = node.SelectNodes(XmlDefinition.CONNECTIONS_NODE);
            foreach (XmlNode connNode in ConnectionTypeNodeList)
            {
                ConnectionType conn = new ConnectionType();
                GetConnectionType(connNode, conn);
                interfaceType.arrConnections.Add(conn);
            }
            // build support
            GetSupportList(node, interfaceType.arrsupport);
        }


        #endregion
        public override XmlNode buildXml()
        {
            return base.buildXml();
        }

        /// <summary>
        /// Appends the value of each node matched by MOUNTING_LOCATION_NODE, in document order and
        /// without filtering. Nothing is removed from the collection first.
        /// </summary>
        public void GetMountingLocation(XmlNode node, StringCollection arrMountingLocation)
        {
            if (node == null)
                return;
            XmlNodeList mountingLocationNodeList = node.SelectNodes(XmlDefinition.MOUNTING_LOCATION_NODE);
            foreach (XmlNode mountingLocationNode in mountingLocationNodeList)
            {
                arrMountingLocation.Add(Definitions.getNodeValue(mountingLocationNode));
            }

        }
	}
}
