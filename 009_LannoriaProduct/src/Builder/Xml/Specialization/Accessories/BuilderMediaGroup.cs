using System;
using System.Xml;

using Lannoria.Common.Configuration;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Product.Builder.Xml.Specialization.Accessories
{
	/// <summary>
	///  This is the main class responsible for parsing the Resource XML and converting it
	///  to MediaGroup structure objects
	/// </summary>
	internal class BuilderMediaGroup : BuilderAccessories
	{
		/// <summary>
		/// Kept apart from the base copy so the media readers can reach the node and target without
		/// a cast; both are handed to the base constructor too.
		/// </summary>
		private System.Xml.XmlNode nodeMediaGroup;
		private MediaGroup mediaGroup;

		internal BuilderMediaGroup( System.Xml.XmlNode nodeMediaGroup, MediaGroup mediaGroup ) : base( nodeMediaGroup, mediaGroup )
		{
			this.nodeMediaGroup = nodeMediaGroup;
			this.mediaGroup = mediaGroup;
		}

		#region Public Member Functions
		/// <summary>
		/// Returns null without touching the base when either the node or the target is missing, so
		/// a missing catalogue node yields no object rather than an exception.
		/// </summary>
		public override Object buildObject()
		{
			if( ( nodeMediaGroup == null ) || ( mediaGroup == null ) ) 
			{
				return null;
			}

			// Tape media are read before optical media; each list is appended to, so calling
			// buildObject twice on the same MediaGroup adds every entry again.
			GetTapeMediaInfo();
			GetOpticalMediaInfo();

			return base.buildObject ();
		}
		#endregion // Public Member Functions	

		#region Private Member Functions
        /// <summary>
        /// Description : 
        ///         Method main use is to set TapeMedia and assign all nodes inside a MediaGroup</summary>
        /// 
        /// <returns>
        ///         Status</returns>
        private bool GetTapeMediaInfo()
        {
            //Create Bool variable to check node run properly 
            Boolean status = true;

            //Get All the Node[defined with XPath] from  MediaGroup NoddeMediaGroup(Tree)
            XmlNodeList nodeListTapeMedia = nodeMediaGroup.SelectNodes(XmlDefinition.TAPE_MEDIA_NODE);

            //Checking null & Count 
            if (nodeListTapeMedia != null && nodeListTapeMedia.Count > 0)
            {
                // Create integer type variable declare type is integer with count 
                int iLen = nodeListTapeMedia.Count;

                //Run the for loop for ever node[with GetSubNodeValue]
                for (int i = 0; i < iLen; i++)
                {
                    //Filling the Info in XMLNode using XPath  
                    XmlNode n = nodeListTapeMedia.Item(i);
                    //by Implementing MediaDefinition class
                    MediaDefinition tapeMedia = new MediaDefinition();

                    //Set TapMedia Information to Media Definition 
                    status = GetMediaTypeInfo(n, tapeMedia);

                    //Adding the TapeMedia to mediagroup  
                    if (status)
                        mediaGroup.arrTapeMedia.Add(tapeMedia);
                }
            }

            // Only the last entry's result is returned, and the caller ignores it; an entry that
            // fails is skipped and the rest are still read.
            return status;
        }
        /// <summary>
        /// Description : 
        ///         Method main use is to set OpticalMedia and assign all nodes inside a MediaGroup</summary>
        /// 
        /// <returns>
        ///         Status</returns>
        private bool GetOpticalMediaInfo()
        {
            //Create Bool variable to check node run properly 
            Boolean status = true;

            //Get All the Node[defined with XPath] from  MediaGroup nodeMediaGroup(Tree)
            XmlNodeList nodeListOpticalMedia = nodeMediaGroup.SelectNodes(XmlDefinition.OPTICAL_MEDIA_NODE);

             //Checking null & Count 
            if (nodeListOpticalMedia != null && nodeListOpticalMedia.Count > 0)
            {
                // Create integer type variable declare type is integer with count 
                int iLen = nodeListOpticalMedia.Count;

                //Run the for loop for ever node[with GetSubNodeValue]
                for (int i = 0; i < iLen; i++)
                {
                     //Filling the Info in XMLNode using XPath 
                    XmlNode n = nodeListOpticalMedia.Item(i);
                    //by Implementing MediaDefinition class
                    MediaDefinition opticalMedia = new MediaDefinition();

                  //Set OpticalMedia Information to Media Definition 
                    status = GetMediaTypeInfo(n, opticalMedia);

                  //Adding the OpticalMedia to mediagroup
                    if (status)
                        mediaGroup.arrOpticalMedia.Add(opticalMedia);
                }
            }

            // As for tape media, the status reflects only the last optical entry, and an empty
            // list gives true.
            return status;
        }
        /// <summary>
        /// Description : 
        ///         Method main use is to assign all nodes inside a MediaDefinition </summary>
        /// 
        /// <returns>
        ///         Status</returns>
        /// 
        /// <param name="xmlNode">
        ///         xmlNode</param>
        /// <param name="mediaDefinition">
        ///         MediaDefinition mediaDefinition</param>
        private bool GetMediaTypeInfo(XmlNode xmlNode, MediaDefinition mediaDefinition)
        {
            //Filling value into developed object from xml <ProductName>
            mediaDefinition.ProductName = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.PRODUCTNAME_NODE);

            //Assigning ProductName in 
            mediaDefinition.ProductType.Name = mediaDefinition.ProductName;

            //Filling value into developed object from xml <Description>
            mediaDefinition.Description = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.PRODUCTDESC_NODE);

            //Filling value into developed object from xml <DisplayName>
            mediaDefinition.DisplayName = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.DISPLAYNAME_NODE);

            // Filling value into developed object from xml <Family>
            mediaDefinition.Family = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.FAMILY_NODE);

            // Filling value into developed object from xml <Manufacturer> Name
            mediaDefinition.Manufacturer = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.MANUFACTURER_NODE);

            //Filling value into developed object from xml <MajorRelease> 
            mediaDefinition.MajorRelease = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.MAJOR_RELEASE);

            //Filling value into developed object from xml <MinorRelease>
            mediaDefinition.MinorRelease = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.MINOR_RELEASE);

            //Filling value into developed object from xml <PartNumber> List & calling internal xml
            XmlNode nodePartNumberList = xmlNode[XmlDefinition.PART_NUMBER_LIST];
                // The part number list is looked up as a direct child element, unlike BOM and
                // topology, which go through an XPath query.
                if (nodePartNumberList != null)
                {//calling function for  xml <PartNumber> List
                    GetPartNumberList(nodePartNumberList, mediaDefinition.arrPartNumber);
            }

            //Filling value into developed object from xml <LifeCycle> 
            mediaDefinition.ProductLifeCycle = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.LIFECYCLE_NODE);

            //Filling value into developed object from xml <Make> 
            mediaDefinition.HpMake = Lannoria.Common.XmlUtils.Definitions.ToBoolean(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.MAKE_NODE));

            //Filling value into developed object from xml <BOM>
            XmlNode nodeBom = xmlNode.SelectSingleNode(XmlDefinition.BOM_NODE);
            // A missing BOM or topology node leaves the matching list empty instead of failing the
            // entry.
            if (nodeBom != null)
            {//calling function for  xml <BOM> type
                GetBomType(nodeBom, mediaDefinition.arrBOM);
            }

            //Filling value into developed object from xml <Topologytype>
            System.Xml.XmlNode nodeTopology = xmlNode.SelectSingleNode(XmlDefinition.TOPOLOGY_TYPE_NODE);
            if (nodeTopology != null)
            {//calling function <Topology> type
                GetTopology(nodeTopology, mediaDefinition.arrTopology);
            }

            //Filling value into developed object from xml <Capacity> Value 
            XmlNode nodeDriveInfoCapacity = xmlNode[XmlDefinition.DRIVEINFO_CAPACITY];
            // Capacity is read even when the capacity element is absent, so GetUnitInfo receives a
            // null node and units keeps whatever defaults Units starts with.
            Lannoria.Product.Definition.Units units = new Lannoria.Product.Definition.Units();
            //calling method <GetUnitInfo> for Units
            GetUnitInfo(nodeDriveInfoCapacity, units);
            // The value is passed on as text together with its unit, and setQuantity turns the
            // pair into the Capacity quantity.
            this.setQuantity(((Base)mediaDefinition.Capacity), units.Value.ToString(), units.Unit);

            //Filling value into developed object from xml <OpticalDriveBackupThreshold>  node
            mediaDefinition.OpticalDriveBackupThreshold = (float)Lannoria.Common.XmlUtils.Definitions.ToDouble(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.OPTICAL_DRIVE_BACKUP_THRSHOLD_NODE));

            //Filling value into developed object from xml <CleaningCartridge> node
            mediaDefinition.CleaningCartridge = Lannoria.Common.XmlUtils.Definitions.ToBoolean(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(xmlNode, XmlDefinition.AL_CLEANING_CARTRIDGE_NODE));
 
            // Always true, so every entry that gets this far is added to its media list.
            return true;
        }

        #endregion //Private Member Functions 

        #region Overridden Member Functions
        public override System.Xml.XmlNode buildXml()
        {
            return base.buildXml ();
        }
        #endregion // Overridden Member Functions
	}
}
