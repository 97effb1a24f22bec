/*
 * Abstract base for operating system builders that adds no steps of its own. buildObject and
 * buildXml only pass through to BuilderDevice, while the constructor keeps the node and
 * OperatingSystem. BuilderOS derives from it and fills the actual OS properties before calling
 * this layer.
 */
using System;
using System.Xml;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.OperatingSystem
{
	internal abstract class BuilderOperatingSystem:BuilderDevice
	{
		private XmlNode nodeOperatingSystem;
		private Product.Definition.OperatingSystem.OperatingSystem operatingSystemDevice;

		internal BuilderOperatingSystem(XmlNode nodeOperatingSystem,Product.Definition.OperatingSystem.OperatingSystem operatingSystemDevice):base(nodeOperatingSystem,operatingSystemDevice)
		{
			this.nodeOperatingSystem					=	nodeOperatingSystem;
			this.operatingSystemDevice					=	operatingSystemDevice;
		}
        #region IBuilderGeneric Members

        public override object buildObject()
        {
            return base.buildObject();
        }

		public override XmlNode buildXml()
		{
			return base.buildXml();
		}

		#endregion
	}
}
