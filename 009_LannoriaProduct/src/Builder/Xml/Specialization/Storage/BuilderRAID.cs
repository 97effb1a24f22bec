/*
 * Fills a RAID definition: storage-type details come from the RAID info child, each drives element
 * and each level element adds its text to Drives and Levels, and the base build completes the
 * object.
 */
using System.Collections.Specialized;
using System.Xml;
using Lannoria.Product.Definition.Storage;
using Lannoria.Common;
using Lannoria.Common.XmlUtils;
using XmlUtils = Lannoria.Common.XmlUtils;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage
{
	/// <summary>
	/// Summary description for BuilderRAID.
	/// </summary>
	internal class BuilderRAID : BuilderStorage
	{
		private XmlNode nodeRAID;
		private RAID Raid;
		internal BuilderRAID(XmlNode nodeRAID, RAID Raid) 
			: base(nodeRAID, Raid)
		{
			this.nodeRAID = nodeRAID;
			this.Raid = Raid;
		}

		public  override object buildObject()
		{
			if( nodeRAID == null)
				return null;

			buildStorageType(nodeRAID[XmlDefinition.RAID_INFO_NODE], Raid);
			// Both collections are appended to rather than replaced, so running buildObject twice
			// on the same RAID adds every entry again.
			getDrives(nodeRAID, Raid.Drives);
			getLevels(nodeRAID, Raid.Levels);
			return base.buildObject ();
		}

		/// <summary>
		/// Gets the Drives
		/// </summary>
		private void getDrives(XmlNode nodeRAID, StringCollection arrDrives)
		{
			// Every matching element counts, empty values included, in document order; getLevels
			// below works the same way.
			XmlNodeList nodeList = nodeRAID.SelectNodes( XmlDefinition.DRIVES_NODE );
			foreach( XmlNode node in nodeList)
			{
				arrDrives.Add( XmlUtils.Definitions.getNodeValue( node ));
			}			
		}
		
		/// <summary>
		/// Gets the levels
		/// </summary>
		private void getLevels(XmlNode nodeRAID, StringCollection  arrLevels)
		{
			XmlNodeList nodeList = nodeRAID.SelectNodes( XmlDefinition.LEVEL_NODE);
			foreach(XmlNode node in nodeList)
			{
				arrLevels.Add( XmlUtils.Definitions.getNodeValue( node)); 
			}
		}

		public override  XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
