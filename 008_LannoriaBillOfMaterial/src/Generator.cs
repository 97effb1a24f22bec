/*
 * Walks the network's root topology node and writes a part number to trace for each tape drive,
 * then each hard disk, then each server. The root node must be a TopologyNode, or an exception is
 * thrown before anything is written. The method returns null, so callers get no BOM object back.
 */
using System;

using Lannoria.Collection;
using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Connection;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Product.Definition;

namespace Lannoria.BillOfMaterial
{
    public class Generator
    {
        public BOM Generate(Network.Network network)
        {
            // The type test comes before the cast, so a wrong node type fails with this message
            // rather than an InvalidCastException.
            if (!(network.Node is TopologyNode))
                throw new Exception("BOM - Network should have a node that is of type TopologyNode");
            TopologyNode rootTopologyNode = (TopologyNode)network.Node;

            foreach(TapeDriveNode tapeDriveNode in rootTopologyNode.TapeDrives)
            {
                // Only element 0 of arrPartNumber is read, so an empty array throws
                // IndexOutOfRangeException and stops the walk.
                Trace.WriteLine(tapeDriveNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.HPPartNumber.ToString());
            }

            foreach (HardDiskNode hardDiskNode in rootTopologyNode.HardDisks)
            {
                Trace.WriteLine(hardDiskNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.HPPartNumber.ToString());
            }

            foreach (ServerNode serverNode in rootTopologyNode.Servers)
            {
                Trace.WriteLine(serverNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.HPPartNumber.ToString());
            }

            return null;
        }

    }

}
