/*
 * Builds, on first use, a catalogue of automation candidates and keeps it afterwards. Every
 * automation definition from the storage manager is cloned once per part number, and each clone is
 * wrapped in a standalone node so that its connectors can be inspected. Find walks these nodes and
 * keeps the definitions that match a tape technology, lie inside a capacity window, are rack
 * mounted or have no configuration, and offer a connector of the requested subfamily. The
 * automation optimizer reads the nodes to learn the largest capacity and calls Find repeatedly
 * while sliding its window.
 */
using System;

using Lannoria.Collection;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Definition;
using Lannoria.Common.Quantity;
using Lannoria.Product.Manager;
using Lannoria.Product.Query;
using Lannoria.Network.Node.Device;

namespace Lannoria.Engine.Optimizer.Storage.Automation
{
    public class Pool
    {
        /// <summary>
        /// Instance creates this on the first call only, so the catalogue reflects the storage
        /// manager's contents at that moment and is never rebuilt.
        /// </summary>
        private static Pool myInstance = null;
        private AutomationNodeMap automationNodes = new AutomationNodeMap();
        private Product.Collection.AutomationList automationDef = new AutomationList();
        private Pool()
        {
            foreach (Product.Definition.Storage.Automation automation in
                Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutomation)
            {
                Product.Collection.AutomationList automationDefList = GenerateAutomationDefPerPartNumber(automation);
                AutomationDefs.Add(automationDefList);
            }
            for (int i = 0; i < AutomationDefs.Count; i++)
            {
                // All definitions are cloned before any node is made. Each node is named by its
                // product type name plus its index in brackets, so two clones of one product, at
                // index 3 and 4, still get distinct names.
                AutomationNodes.Add(
                    new AutomationNode(AutomationDefs[i], AutomationDefs[i].ProductType.Name+"["+i+"]", null));
            }
        }

        public static Pool Instance()
        {
            if (myInstance == null)
                myInstance = new Pool();
            return myInstance;
        }

        /// <summary>
        /// For each part number generate clone of automation device.
        /// </summary>
        private Product.Collection.AutomationList GenerateAutomationDefPerPartNumber(Product.Definition.Storage.Automation automation)
        {
            Product.Collection.AutomationList automationDefArray = new AutomationList();
            foreach (Lannoria.Product.Definition.PartNumber partNumber in automation.ProductType.arrPartNumber)
            {
                Product.Definition.Storage.Automation automationDef =
                    new Product.CloneFactory().Create(automation) as Product.Definition.Storage.Automation;
                // Each clone is narrowed to exactly one part number and takes that part number's
                // description, so a product with three part numbers yields three definitions.
                // Clones whose part number has no embedded router are switched to a direct SCSI
                // connection.
                automationDef.ProductType.arrPartNumber.Clear();
                automationDef.ProductType.arrPartNumber.Add(partNumber);
                automationDef.ProductType.PartNumber = partNumber;
                automationDef.ProductType.Description = partNumber.Description;
                if (!automationDef.ProductType.PartNumber.EmbeddedRouter.Exists)
                    automationDef.MakeDirectSCSIConnect();
                automationDefArray.Add(automationDef);
            }
            return automationDefArray;
        }

        internal Product.Collection.StorageDefinitionList Find(EnumTapeTechnologyCollection technologies, EnumConnectorSubFamily ctrSubFamily, Data minCapacity, Data maxCapacity)
        {
            bool rackMountCheck = true;
            Product.Collection.StorageDefinitionList slots = new Product.Collection.StorageDefinitionList();
            foreach (AutomationNode node in this.AutomationNodes)
            {
                try
                {
                    bool isTechnology = false;
                    bool isCapacity = false;
                    bool isConfiguration = false;
                    bool isSupporting = false;
                    string family = node.DeviceDefinition.ProductType.Family;
                    // A family name that does not parse as a tape technology throws here. The
                    // catch below logs it and skips the node, as it does for any check that
                    // throws.
                    EnumTapeTechnology technology = (EnumTapeTechnology)Enum.Parse(typeof(EnumTapeTechnology), family, true);
                    isTechnology = technologies.Contains(technology);
                    // Both capacity bounds are inclusive.
                    isCapacity = node.DeviceDefinition.Capacity.Normalized >= minCapacity.Normalized && node.DeviceDefinition.Capacity.Normalized <= maxCapacity.Normalized;
                    // Because == binds tighter than ||, this reads as Rack or (empty ==
                    // rackMountCheck); with rackMountCheck true, only Rack and empty
                    // configurations pass.
                    isConfiguration = node.DeviceDefinition.ProductType.PartNumber.Installation.Configuration.Equals("Rack") ||
                        node.DeviceDefinition.ProductType.PartNumber.Installation.Configuration.Equals(String.Empty) == rackMountCheck;
                    ConnectorList connectorsOnAutomation = new ConnectorList(node.Connectors);
                    // The node qualifies only if it has at least one connector of the requested
                    // subfamily.
                    isSupporting = connectorsOnAutomation[ctrSubFamily].Length > 0;
                    if (isTechnology && isCapacity && isConfiguration && isSupporting)
                    {
                        slots.Add(node.DeviceDefinition);
                    }
                }
                catch (Exception e)
                {
                    Lannoria.Diagnostics.Trace.WriteLine(e.Message + "\n" + e.StackTrace, Lannoria.Diagnostics.TraceLevel.Error);
                    Lannoria.Diagnostics.Trace.WriteLine("Indeterminate State", Lannoria.Diagnostics.TraceLevel.Error);
                }
            }
            return slots;
        }
        public AutomationNodeMap AutomationNodes
        {
            get { return automationNodes; }
        }

        public Product.Collection.AutomationList AutomationDefs
        {
            get { return automationDef; }
        }

    }
}
