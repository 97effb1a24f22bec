/*
 * Feeds the server list screen. Each read of the list property rebuilds one row per server node
 * under the network root. A row holds the server's catalog type, summed volume capacity, storage
 * controller card count and first defined OS. GetStorageCapacity totals the capacity on a common
 * giga scale. GetAllComputers merges four computer catalogs into one map keyed by product name.
 */
using System;
using System.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Manager;
using Lannoria.Project;
using Lannoria.Qualification;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Comparators;
using Lannoria.Product.Collection;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Network.Collection;
using Lannoria.Network;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.OS;
using Lannoria.Product.Definition;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Storage;
using Trace = Lannoria.Diagnostics.Trace;

namespace Lannoria.UILogic.Transporter
{
    [Serializable]
    public class ServerSummaryScreenData : Transporter_
    {
        /// <summary>
        /// Must be set before the list is read, because its root node bounds the server search.
        /// </summary>
        public Lannoria.Network.Network network;
        public UIData serverUiData = new UIData();
        public ServerInfoList serverInfoList = new ServerInfoList();

        public ServerSummaryScreenData()
        {
        }

        public UIData datactrListServerInfo
        {
            get
            {
                serverUiData.format = EnumDataFormat.DF_SERVERINFO;
                ServerInfo temp;
                // The shared list is cleared on each read, so rows are never duplicated.
                serverUiData.servrInfoList.Clear();
               
                NodeMap nodes = Project.GetNodes(Lannoria.Project.EnumNetworkNodeNames.ServerNode,
                    (Lannoria.Network.Node.Node)network.Node);
                foreach (Lannoria.Network.Node.Device.Computer.ServerNode node in nodes)
                {
                    temp = new ServerInfo();
                    Lannoria.Product.Definition.Computer.Server computerDevice = node.DeviceDefinition;
                    temp.NodeId = node.GUID.ToString();
                    temp.Name = node.Name;
                    // A server with no definition gets no type text.
                    if (computerDevice != null)
                        temp.Type = computerDevice.ProductType.DisplayName;
                    temp.DiskStorage = GetStorageCapacity(node).ToString();
					temp.HBACount = node.StorageControllerCards.Count;
                    // Takes the first OS that has a definition; a server without one leaves OS
                    // unset.
                    foreach (OSNode os in node.OS)
                    {
                        if (os.DeviceDefinition != null)
                        {
                            temp.OS = os.DeviceDefinition.ProductType.DisplayName;
                            break;
                        }
                    }
                    serverUiData.servrInfoList.Add(temp);
                    
                }
                return serverUiData;
            }
            set
            {
                try
                {
                    // The setter only copies the client's data into the shared UIData; it writes
                    // nothing back to any node.
                    serverUiData.Copy(value);
                }
                catch (Exception e)
                {
                  System.Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
                  System.Diagnostics.Trace.WriteLine(e.Message);
                }

            }    
				  
        }

        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                ScreenTitle.stringData = Project.Name + ": System: Servers";
                return ScreenTitle;
            }
        }

        /// <summary>
        /// Sums the volume sizes of each internal disk, with each disk cast to SimpleStorageNode.
        /// For example, volumes of 500 and 250 on the giga scale give "750" followed by the giga
        /// symbol and the unit symbol. With no volumes, the result is "0" with no unit.
        /// </summary>
        private string GetStorageCapacity(Lannoria.Network.Node.Device.Computer.ServerNode compnode)
        {
            double d_Value = 0;
            string strUnit = string.Empty;
            foreach (Lannoria.Network.Node.Device.Storage.HardDiskNode disk_node in compnode.HardDiskInternal)
            {
                foreach (Lannoria.Network.Node.Volume.VolumeNode vol in ((SimpleStorageNode)disk_node).Volumes)
                {
                    // The multiplier is switched to giga so Value is read on a common scale, then
                    // restored afterwards so the volume is left as found.
                    Multiplier multi = vol.MaxSize.Multiplier;
                    vol.MaxSize.Multiplier = Multiplier.Giga;
                    double disk_size = vol.MaxSize.Value;
                    d_Value += disk_size;
                    // The unit text comes from the last volume read, whose multiplier is giga at
                    // this point.
                    strUnit = vol.MaxSize.Multiplier.Symbol + vol.MaxSize.UnitSymbol;
                    vol.MaxSize.Multiplier = multi;
				}
            }
            string strValue = d_Value.ToString() + strUnit;
            return strValue;
        }
        /// <summary>
        /// Adds blades, NAS servers, servers and workstations, in that order. If an Add throws, the
        /// exception is logged and the map built so far is returned.
        /// </summary>
        internal DeviceMap GetAllComputers()
        {
            DeviceMap computerMap = new DeviceMap();

            try
            {
                DeviceMap tempCompMap = ManagerDevice.Instance().ManagerComputer.ManagerBlade;

                foreach (Device device in tempCompMap)
                {
                    computerMap.Add(device.ProductType.Name, device);
                }

                tempCompMap = ManagerDevice.Instance().ManagerComputer.ManagerNasServer;
                foreach (Device device in tempCompMap)
                {
                    computerMap.Add(device.ProductType.Name, device);
                }

                tempCompMap = ManagerDevice.Instance().ManagerComputer.ManagerServer;
                foreach (Device device in tempCompMap)
                {
                    computerMap.Add(device.ProductType.Name, device);
                }

                tempCompMap = ManagerDevice.Instance().ManagerComputer.ManagerWorkstation;
                foreach (Device device in tempCompMap)
                {
                    computerMap.Add(device.ProductType.Name, device);
                }
                
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception in class " + this.GetType().Name);
                Trace.WriteLine(e.Message);
            }

            return computerMap;
        }		
    }
}
