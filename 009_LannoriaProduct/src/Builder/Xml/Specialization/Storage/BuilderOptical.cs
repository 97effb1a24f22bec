/*
 * Fills an Optical definition: storage-type details come from the optical info child, each
 * supported media element adds its value to SupportedMediaList, and the base storage build
 * finishes the object.
 */
using System.Xml;
using Lannoria.Product.Definition.Storage;
using Lannoria.Common;
using Lannoria.Common.XmlUtils;
using XmlUtils = Lannoria.Common.XmlUtils;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// Summary description for BuilderOptical.
	/// </summary>
	internal class BuilderOptical : BuilderStorage
	{
		private XmlNode nodeOptical;
		private Optical Optical;
		internal BuilderOptical(XmlNode nodeOptical, Optical Optical) 
			: base(nodeOptical, Optical)
		{
			this.nodeOptical = nodeOptical;
			this.Optical = Optical;
		}

		public  override object buildObject()
		{
			if( nodeOptical == null)
				return null;
			
			buildStorageType(nodeOptical[XmlDefinition.OPTICAL_INFO_NODE], Optical);
			// Every matching element is added in document order, empty values included, and
			// appended to whatever the list already holds.
			XmlNodeList nodeSupportedMediaList = nodeOptical.SelectNodes(XmlDefinition.SUPPORTED_MEDIA_NODE);
			foreach( XmlNode node in nodeSupportedMediaList)
			{
				Optical.SupportedMediaList.Add(XmlUtils.Definitions.getNodeValue(node));
			}
			return base.buildObject ();
		}

		public override  XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
