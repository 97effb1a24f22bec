/*
 * Turns a storage device definition into the matching node under the given parent, named with the
 * product's display name. The if-chain tests the definition's runtime type in a fixed order, and
 * the first match wins. An unrecognized type throws. The created node is put into a one-item
 * ArrayIDevice and read back at index 0.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Connector;
using Lannoria.Network.Node.Volume;

namespace Lannoria.Network.Node
{
	using Exception = System.Exception;
	public class Factory
	{
		public IDeviceNode CreateStorage( Product.Definition.Storage.StorageDevice dev, CompoundConnectedNode parent)
		{
			ArrayIDevice idevices = new ArrayIDevice();

			if( dev is Product.Definition.Storage.TapeDrive)
			{
				TapeDriveNode tdn = new TapeDriveNode( (Product.Definition.Storage.TapeDrive)dev, dev.ProductType.DisplayName, parent);
				idevices.Add( tdn);
			}
			else if( dev is Product.Definition.Storage.SubSystem)
			{
				SubSystemNode ssn = new SubSystemNode( (Product.Definition.Storage.SubSystem)dev, 
					dev.ProductType.DisplayName, parent);
				idevices.Add( ssn);
			}
			else if( dev is Product.Definition.Storage.AutoLoader)
			{
				AutoLoaderNode ssn = new AutoLoaderNode( (Product.Definition.Storage.AutoLoader)dev, 
					dev.ProductType.DisplayName, parent);
				idevices.Add( ssn);
			}
			else if( dev is Product.Definition.Storage.Automation)
			{
				AutomationNode adn = new AutomationNode( (Product.Definition.Storage.Automation)dev, 
					dev.ProductType.DisplayName, parent);
				idevices.Add( adn);
			}
			else if( dev is Product.Definition.Storage.HardDisk)
			{
				HardDiskNode hdn = new HardDiskNode( (Product.Definition.Storage.HardDisk)dev, 
					dev.ProductType.DisplayName, parent);
				idevices.Add( hdn);
			}
			else if( dev is Product.Definition.Storage.Optical)
			{
				OpticalNode odn = new OpticalNode( (Product.Definition.Storage.Optical)dev, 
					dev.ProductType.DisplayName, parent);
				idevices.Add( odn);
			}
			else if( dev is Product.Definition.Storage.RAID)
			{
				// A RAID node is created with one volume named "Volume@" plus the node's Name; for
				// a RAID node named R1 the volume is Volume@R1. The volume's maximum and used size
				// are both set to the normalized value of 600 giga, so it starts fully used.
				RAIDNode rdn = new RAIDNode( (Product.Definition.Storage.RAID)dev, dev.ProductType.DisplayName, parent);
				idevices.Add( rdn);
				VolumeNode vn = new VolumeNode( "Volume@" + rdn.Name, rdn);
				vn.MaxSize.Normalized = new Data( 600.0d, Multiplier.Giga).Normalized;
				vn.UsedSize.Normalized = new Data( 600.0d, Multiplier.Giga).Normalized;
				rdn.Volumes.Add( vn);
			}
			else
			{
				throw new Exception( "Unknown type of device definition. Please inform vendor.");
			}
            return idevices[ 0];
		}
    }
}
