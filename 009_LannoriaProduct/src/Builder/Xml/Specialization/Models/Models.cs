/*
 * Builds model-name objects from XML elements. BuilderModelName accepts a node only when its
 * element name matches the supported-name node, and then copies the node's text into the given
 * ModelDevice.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Models;

namespace Lannoria.Product.Builder.Xml.Specialization.Models
{
	internal abstract class BuilderModels : BuilderDevice
	{
		private System.Xml.XmlNode nodeModel;
		private Lannoria.Product.Definition.Models.ModelDevice modelDevice;

		internal BuilderModels(System.Xml.XmlNode nodeModel , Lannoria.Product.Definition.Models.ModelDevice modelDevice): base(nodeModel,modelDevice)
		{
			this.nodeModel = nodeModel;
			this.modelDevice = modelDevice;
		}

		public override object buildObject()
		{
			return base.buildObject();
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml();
			
		}

	}

	internal class BuilderModelName : BuilderModels
	{
		private System.Xml.XmlNode nodeModelName;
		private ModelDevice modelName;
		internal BuilderModelName(System.Xml.XmlNode nodeModelName , ModelDevice modelName): base(nodeModelName , modelName)
		{
			this.nodeModelName = nodeModelName;
			this.modelName = modelName;
		}
		/// <summary>
		/// Unlike the other builders, this does not call the base build. It returns the filled
		/// ModelDevice itself, or null when the node is missing or has the wrong name.
		/// </summary>
		public override object buildObject()
		{
			if(nodeModelName == null)
				return null;

			if(nodeModelName.Name != XmlDefinition.SUPPORT_NAME_NODE)
				return null;
			
			modelName.Model = Lannoria.Common.XmlUtils.Definitions.getNodeValue(nodeModelName);
			return modelName;
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
