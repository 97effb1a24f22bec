/*
 * Fills a TapeDrive definition. The drive info child, if present, goes to the shared storage-type
 * parser, and the children of the supporting media and cleaning cartridge sections fill two lists.
 * Accessories are read next, and the base storage build finishes the object.
 */
using System.Xml;
using Lannoria.Product.Definition.Storage;
using Lannoria.Common;
using Lannoria.Common.XmlUtils;
using XmlUtils = Lannoria.Common.XmlUtils;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// Summary description for BuilderTapeDrive.
	/// </summary>
	internal class BuilderTapeDrive : BuilderStorage
	{
		private XmlNode nodeTapeDrive;
		private TapeDrive tapeDrive;
		internal BuilderTapeDrive(XmlNode nodeTapeDrive, TapeDrive tapeDrive) 
			: base(nodeTapeDrive, tapeDrive)
		{
			this.nodeTapeDrive = nodeTapeDrive;
			this.tapeDrive = tapeDrive;
		}

		public  override object buildObject()
		{
			if( nodeTapeDrive == null)
				return null;
			XmlNode navNode = nodeTapeDrive[XmlDefinition.DRIVEINFO_NODE];
			// Without a drive info element, the storage-type fields are not parsed at all.
			if(navNode != null)
			{
				buildStorageType(navNode, tapeDrive);
			}

			navNode = nodeTapeDrive.SelectSingleNode( XmlDefinition.SUPPORTING_MEDIA );
			if(navNode != null)
			{
				// Each child of the section is one medium, and children with an empty value are
				// skipped, so an empty placeholder child adds nothing.
				foreach(XmlNode node in navNode.ChildNodes)
				{
					string strVal = XmlUtils.Definitions.getNodeValue(node);
					if(strVal != string.Empty)	
						tapeDrive.SupportedMedias.Add(strVal);
				}
			}

			navNode = nodeTapeDrive.SelectSingleNode(XmlDefinition.CLEANING_CARTRIDGE);
			if(navNode != null)
			{
				// Cleaning cartridges follow the same empty-value rule as supported media.
				foreach(XmlNode node in navNode.ChildNodes)
				{
					string strVal = XmlUtils.Definitions.getNodeValue(node);
					if(strVal != string.Empty)	
						tapeDrive.CleaningCartridges.Add(strVal);
				}
			}
			GetAccessories(nodeTapeDrive[XmlDefinition.ACCESSORIES_TYPE_NODE], tapeDrive.Accessories);
			return base.buildObject ();
		}

		public override  XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
