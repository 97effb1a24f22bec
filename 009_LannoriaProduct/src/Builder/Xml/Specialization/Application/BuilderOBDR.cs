/*
 * Fills an OBDR object from its XML node with its name, release, description, part number, life
 * cycle, BOM, model and list of OS restore limits. It then passes the node to the application and
 * device builders. GetAllOSNodeInfo reads the OS list, creating one _OS for each OS child of the
 * restore node. Each _OS gets a quantity built from a limit value and a unit.
 */
using System;
using System.Xml;

using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;
using Lannoria.Common.Quantity;
using Lannoria.Product.Definition.Application;

namespace Lannoria.Product.Builder.Xml.Specialization.Application
{
	internal class BuilderOBDR : BuilderApplication
	{
		private System.Xml.XmlNode nodeOBDR;
		private OBDR               obdr;

		internal BuilderOBDR( System.Xml.XmlNode nodeOBDR, OBDR obdr ) : base( nodeOBDR, obdr )
		{
			this.nodeOBDR = nodeOBDR;
			this.obdr     = obdr;
		}

		public override Object buildObject()
		{
			if( ( nodeOBDR != null ) && ( obdr != null ) )
			{
				obdr.ProductName = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeOBDR, XmlDefinition.PRODUCTNAME_NODE);
				// The release is parsed as double and narrowed to float.
				obdr.Release     = (float) Lannoria.Common.XmlUtils.Definitions.ToDouble( Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeOBDR, XmlDefinition.RELEASE_NODE) );
				obdr.Description = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (nodeOBDR, XmlDefinition.PRODUCTDESC_NODE);
				obdr.PartNumber  = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (nodeOBDR, XmlDefinition.PARTNUMBER_NODE);
				obdr.ProductLifeCycle = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (nodeOBDR, XmlDefinition.LIFECYCLE_NODE);
				
				XmlNode nodeBOM = nodeOBDR.SelectSingleNode (XmlDefinition.BOM_NODE);
				if (nodeBOM != null)
				{
					GetBomType ( nodeBOM, obdr.BOMs );
				}

				XmlNode nodeModel = nodeOBDR.SelectSingleNode (XmlDefinition.MODEL_NODE);
				if ( nodeModel != null )
				{
					// BuilderApplication.buildObject, called at the end, later passes the first
					// MODEL_NODE child to GetModelNodeInfo again with the same object's Model.
					GetModelNodeInfo ( nodeModel, obdr.Model );
				}

				XmlNode nodeIsvOsRestore = nodeOBDR.SelectSingleNode (XmlDefinition.ISV_OS_RESTORE);
				if ( nodeIsvOsRestore != null )
				{
					GetAllOSNodeInfo ( nodeIsvOsRestore, obdr );
				}
			}

			
			// Reached even when the node is null; in that case the application base returns null.
			return base.buildObject ();
		}

		private Boolean GetAllOSNodeInfo ( XmlNode isvosRestoreNode, OBDR obdr )
		{
			Boolean status = true;

			// HasChildNodes skips the search on an empty restore element, and status then stays
			// true. Otherwise status ends as the last OS entry's result.
			if ( isvosRestoreNode != null && isvosRestoreNode.HasChildNodes )
			{
				XmlNodeList nodeList = isvosRestoreNode.SelectNodes ( XmlDefinition.OS_NODE );

				for( int i=0; i<nodeList.Count; i++ )
				{
					XmlNode n = nodeList.Item (i);
					OBDR._OS os = new OBDR._OS();
					status = GetOSNodeInfo ( n, os );
					if ( status ) obdr.IsvOsRestore.Add ( os );
				}
			}

			return status;
		}

        private Boolean GetOSNodeInfo(XmlNode osNode, OBDR._OS os)
        {
            Boolean status = true;

            //Filling the Info in XMLNode using XPath
            os.Name = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(osNode, XmlDefinition.SUPPORT_NAME_NODE);
            // The limit is read as a number and cast to long, which drops any fraction toward
            // zero. A value of 2.9 is kept as 2, and -2.9 as -2.
            long limitValue = (long)Lannoria.Common.XmlUtils.Definitions.ToDouble(Definitions.GetSubNodeValue(osNode, XmlDefinition.LIMIT_VALUE));
            string limitUnit = Definitions.GetSubNodeValue(osNode, XmlDefinition.LIMIT_UNITS);
            // The truncated number is turned back into text for setQuantity, together with the
            // unit text exactly as read.
            this.setQuantity(((Base)os.Unit), limitValue.ToString(), limitUnit);
            return status;
        }
		public override XmlNode buildXml()
		{
			return base.buildXml ();
		}
	}
}
