/*
 * Builds the rows of an external tape summary list from the automation, autoloader and tape drive
 * nodes that the project holds under network.Node. Each read clears the list and refills it,
 * automations first, then autoloaders, then tape drives. Each row takes the node's GUID, name and
 * a TapeDeviceType name, plus model, cartridge and storage values from the node's device
 * definition.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.UILogic.Transporter {
    /// <summary>
    /// Summary description for ExternalTapeSummaryScreenData.
    /// </summary>
    public class ExternalTapeSummaryScreenData : Transporter_ {
        public UIData externalTapeUiData = new UIData();

        /// <summary>
        /// Must be set before the list is read; its Node is the root passed to Project.GetNodes.
        /// </summary>
        public Network.Network network;

        public ExternalTapeSummaryScreenData() {
        }

        public UIData datactrListExternalTapeInfo {
            get {
                try {
                    // All three queries run before the list is cleared, so a failure here returns
                    // the previous rows unchanged, while a failure later keeps only the rows added
                    // so far.
                    Network.Collection.NodeMap nodemapAutoLoder = this.Project.GetNodes(Lannoria.Project.EnumNetworkNodeNames.AutoLoaderNode, this.network.Node);
                    Network.Collection.NodeMap nodemapAuto = this.Project.GetNodes(Lannoria.Project.EnumNetworkNodeNames.AutomationNode, this.network.Node);
                    Network.Collection.NodeMap nodemapTapeDrive = this.Project.GetNodes(Lannoria.Project.EnumNetworkNodeNames.TapeDriveNode, this.network.Node);

                    this.externalTapeUiData.format = EnumDataFormat.DF_EXTERNALTAPEINFO;
                    this.externalTapeUiData.extTapeInfoList.Clear();
                    foreach (AutomationNode automationnode in nodemapAuto) {
                        // The cast requires each automation node's DeviceDefinition to be an
                        // Automation; a mismatch throws and ends the fill.
                        Product.Definition.Storage.Automation automationDefinition = (Product.Definition.Storage.Automation)automationnode.DeviceDefinition;
                        ExternalTapeInfo tapeInfo = new ExternalTapeInfo();
                        tapeInfo.NodeId = automationnode.GUID.ToString();
                        tapeInfo.Name = automationnode.Name;
                        tapeInfo.Type = EnumCommData.TapeDeviceType.TapeAutomation.ToString();
                        tapeInfo.Model = automationDefinition.ProductType.DisplayName;
                        // MaxCartridge comes from Bins.Max, and MaxStorage is the normalized
                        // capacity cast to float.
                        tapeInfo.MaxCartridge = Convert.ToInt32(automationDefinition.Bins.Max);
                        tapeInfo.MaxStorage = (float)automationDefinition.Capacity.Normalized;
                        this.externalTapeUiData.extTapeInfoList.Add(tapeInfo);
                    }

                    foreach (AutoLoaderNode autoloadernode in nodemapAutoLoder) {
                        Product.Definition.Storage.AutoLoader autoloaderDefinition = (Product.Definition.Storage.AutoLoader)autoloadernode.DeviceDefinition;
                        ExternalTapeInfo tapeInfo = new ExternalTapeInfo();
                        tapeInfo.NodeId = autoloadernode.GUID.ToString();
                        tapeInfo.Name = autoloadernode.Name;
                        tapeInfo.Type = EnumCommData.TapeDeviceType.TapeAutoloader.ToString();
                        tapeInfo.Model = autoloaderDefinition.ProductType.DisplayName;
                        // Autoloaders take their cartridge count from MaxCatridges rather than
                        // Bins.
                        tapeInfo.MaxCartridge = Convert.ToInt32(autoloaderDefinition.MaxCatridges);
                        tapeInfo.MaxStorage = (float)autoloaderDefinition.Capacity.Normalized;
                        this.externalTapeUiData.extTapeInfoList.Add(tapeInfo);
                    }
                    foreach (TapeDriveNode tapedrivenode in nodemapTapeDrive) {
                        Product.Definition.Storage.TapeDrive tapedriveDefinition = (Product.Definition.Storage.TapeDrive)tapedrivenode.DeviceDefinition;
                        ExternalTapeInfo tapeInfo = new ExternalTapeInfo();
                        tapeInfo.NodeId = tapedrivenode.GUID.ToString();
                        tapeInfo.Name = tapedrivenode.Name;
                        tapeInfo.Type = EnumCommData.TapeDeviceType.TapeDrives.ToString();
                        tapeInfo.Model = tapedriveDefinition.ProductType.DisplayName;
                        // Tape drives get the fixed cartridge count of 2, and their normalized
                        // capacity is rounded to an integer before becoming MaxStorage.
                        tapeInfo.MaxCartridge = 2;
                        tapeInfo.MaxStorage = Convert.ToInt32(tapedriveDefinition.Capacity.Normalized);
                        this.externalTapeUiData.extTapeInfoList.Add(tapeInfo);
                    }
                }
                catch (System.Exception exception) {
                    Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(exception.Message);
                }
                return this.externalTapeUiData;
            }
            set {
                // Only copies into the owned UIData; nothing is written back to the network nodes.
                this.externalTapeUiData.Copy(value);
            }
        }
    }
}
