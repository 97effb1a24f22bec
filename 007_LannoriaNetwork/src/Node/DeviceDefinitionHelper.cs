/*
 * Keeps a node's device definition across serialization. Only the product name and part number are
 * serialized. The getter looks the definition up again by name through ManagerDevice whenever the
 * cached instance is missing, and then restores the part number on it.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Product.Definition;
using Lannoria.Product.Manager;

namespace Lannoria.Network.Node
{
    using Exception = System.Exception;
    [Serializable]
	internal class DeviceDefinitionHelper
	{
		private string productName;
		private PartNumber partNumber;
		[NonSerialized] 
		private Product.Definition.Device deviceDefinition;

		public Product.Definition.Device DeviceDefinition
		{
			get
			{
				// The lookup is retried on every read while it keeps failing. A null result from
				// FindByName throws at ProductType and is caught here, which leaves the definition
				// null.
				if( (deviceDefinition == null) && (productName != null))
				{
					try
					{
						ManagerDevice mgr = ManagerDevice.Instance();
						deviceDefinition  = mgr.FindByName( productName);
						deviceDefinition.ProductType.PartNumber = partNumber;
					}
					catch( Exception e)
					{
						Trace.WriteLine( "Error occured" + e.Message + "\n" + e.StackTrace, TraceLevel.Error);
						deviceDefinition = null;
					}
				}

				return deviceDefinition;
			}
			set
			{
				// Assigning null throws at ProductType, so productName becomes null and no lookup
				// is attempted later.
				try
				{
					this.productName = value.ProductType.Name;
					this.partNumber = value.ProductType.PartNumber;
				}
				catch( Exception e)
				{
					this.productName = null;
					Trace.WriteLine( "Error occured" + e.Message + "\n" + e.StackTrace, TraceLevel.Error);
				}
				this.deviceDefinition    = value;
			}
		}

		public bool IsActualDevice
		{
			get
			{
				if( DeviceDefinition == null)	
					return false;
				return true;
			}
		}

		public bool IsPlaceholder
		{
			get
			{
				return ! IsActualDevice;
			}
		}
	}
}
