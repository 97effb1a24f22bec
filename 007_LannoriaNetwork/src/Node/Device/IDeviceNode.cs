/*
 * Device node contract: a settable product definition, a read-only GUID and
 * actual-versus-placeholder flags.
 */
using System;

using Lannoria.Product.Definition;
using Lannoria.Network.Connection;

namespace Lannoria.Network.Node.Device
{	
	public interface IDeviceNode
	{
		Lannoria.Product.Definition.Device DeviceDefinition
		{
			get;
			set;
		}
        
		Guid GUID
		{
			get;
		}

		bool IsActualDevice{get;}
		bool IsPlaceholder{get;}
	}	
}
