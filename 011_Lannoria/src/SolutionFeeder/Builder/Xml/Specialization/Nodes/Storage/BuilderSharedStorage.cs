/*
 * Fills a SharedStorage object from its XML node: after the BuilderNode base runs, it reads the
 * part number attribute, passes the volume, HBA list and price to nested builders that write into
 * objects the storage already holds, and reads three port counts.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
	public class BuilderSharedStorage:BuilderNode 
	{
		#region Constructor
		private XmlNode node;
		private SharedStorage sharedStorage;

		public BuilderSharedStorage(XmlNode node,SharedStorage sharedStorage)
			:base(node,sharedStorage)
		{
			this.node=node;
			this.sharedStorage=sharedStorage;
		}

		#endregion

		public SharedStorage buildObject()
		{
			if(node==null)
			{
				return null;
			}
			if(sharedStorage==null)
			{
				return null;
			}

			base.buildObject();

			sharedStorage.PartNo	= Definitions.getAttributeValue(node,XmlDefinition.PART_NO_ATTRIBUTE);

			//read volume
			XmlNode volumeNode			= node.SelectSingleNode(XmlDefinition.VOLUME_NODE);
			// With no volume element the existing Volume object is left untouched; the same holds
			// for the price below.
			if(volumeNode !=null)
			{
				Xml.Specialization.Nodes.CommonType.
					BuilderVolume builderVolume	= 
					new Xml.Specialization.Nodes.CommonType.BuilderVolume(volumeNode,
					sharedStorage.Volume);

				builderVolume.buildObject();
			}
			//read hbas
			XmlNodeList hbaNodes								= node.SelectNodes(XmlDefinition.HBA_NODE);
			// All matching HBA elements go to one composite builder, which runs only when at least
			// one exists.
			if(hbaNodes.Count >0)
			{
				Xml.Composite.Nodes.Storage.
					BuilderCompositeHBA builderHBAs					= 
					new Xml.Composite.Nodes.Storage.BuilderCompositeHBA(hbaNodes,sharedStorage.Hbas);

				builderHBAs.buildObject();

			}

			//read price
			XmlNode priceNode									= node.SelectSingleNode(XmlDefinition.PRICE_NODE);
			if(priceNode !=null)
			{
				Xml.Specialization.Nodes.CommonType.
					BuilderPrice builderPrice					= 
					new Xml.Specialization.Nodes.CommonType.BuilderPrice(priceNode,sharedStorage.price);
				builderPrice.buildObject();
			
			}
			
			// Each port count is 0 when its element is missing or empty; non-integer text makes
			// XmlConvert throw a FormatException.
			sharedStorage.MaxPorts								= 
								Definitions.ToInt(Definitions.GetSubNodeValue(node,XmlDefinition.MAX_PORTS_NODE));
			sharedStorage.MinPorts								 = 
								Definitions.ToInt(Definitions.GetSubNodeValue(node,XmlDefinition.MIN_PORTS_NODE));
			sharedStorage.ConfiguredPorts						 =
								Definitions.ToInt(Definitions.GetSubNodeValue(node,XmlDefinition.CONFIGURED_PORTS_NODE));
			return sharedStorage;
		}
	}
}
