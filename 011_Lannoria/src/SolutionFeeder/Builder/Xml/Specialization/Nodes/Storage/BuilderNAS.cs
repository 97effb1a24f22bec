/*
 * Fills a NAS object from its XML node: after the BuilderNode base runs, scalar fields come from
 * attributes and child elements, two size values are read with their units, and price and
 * connector IDs go to their own builders. Those builders and the size reader write into objects
 * the NAS already holds rather than attaching new ones.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
	public class BuilderNAS : BuilderNode 
	{
		#region Constructor
		
		private XmlNode nasNode;
		private NAS nas;

		public BuilderNAS(XmlNode nasNode,NAS nas):base(nasNode,nas)
		{
			this.nasNode=nasNode;
			this.nas=nas;
		}

		#endregion

		public NAS buildObject()
		{
			if(nasNode==null)
			{
				return null;
			}
			if(nas==null)
			{
				return null;
			}

			base.buildObject();

			nas.PartNo			= Definitions.getAttributeValue(nasNode,XmlDefinition.PART_NO_ATTRIBUTE);
			nas.OS				= Definitions.GetSubNodeValue(nasNode,XmlDefinition.OS_NODE);
			// ToBoolean gives false only for a missing, empty or exactly "False" value; "false" or
			// "0" gives true.
			nas.Cluster			= Definitions.ToBoolean( Definitions.GetSubNodeValue(nasNode,XmlDefinition.CLUSTER_NODE));

			//read file system size
			XmlNode tempNode	= nasNode.SelectSingleNode(XmlDefinition.FILESYSTEM_SIZE_NODE);
			ReadFileSystemSize(tempNode,nas.Filesystemsize);

			//read hard disk installed
			tempNode	= nasNode.SelectSingleNode(XmlDefinition.HARD_DISK_INSTALLED_NODE);
			ReadFileSystemSize(tempNode,nas.HardDiskInstalled);
			
			nas.RAIDLevel		= Definitions.ToInt(Definitions.GetSubNodeValue(nasNode,XmlDefinition.RAID_LEVEL_NODE));
			nas.TapeLibrarySupport=Definitions.ToBoolean(Definitions.GetSubNodeValue(nasNode,XmlDefinition.TAPE_LIBRARY_SUPPORT_NODE));

			//read price
			XmlNode priceNode			= nasNode.SelectSingleNode(XmlDefinition.PRICE_NODE);
			if(priceNode !=null)
			{
				BuilderPrice builderPrice	= new BuilderPrice(priceNode,nas.price);
				builderPrice.buildObject();
			}

			//read connector iD
			Xml.Composite.Nodes.BuilderCompositeConnectorID builderConnectorIDs	= 
				new Xml.Composite.Nodes.BuilderCompositeConnectorID(nasNode, nas.ConnectorIds);

			if(builderConnectorIDs !=null)
			{
				// Takes the NAS node itself, not a child element.
				builderConnectorIDs.buildObject();
				
			}
			return nas;
		}

		private void ReadFileSystemSize(XmlNode tempNode,NAS.FileSystemSize fileSystemSize)
		{
			// With no matching element, tempNode is null and the size becomes 0 with a null unit;
			// "1.5" with unit "GB" gives 1.5f and "GB".
			fileSystemSize.SystemSize	= (float)(Definitions.ToDouble(Definitions.getNodeValue(tempNode)));
			fileSystemSize.Unit.SizeToString	=Definitions.getAttributeValue(tempNode,XmlDefinition.UNIT_ATTRIBUTE);
		}
	}
}
