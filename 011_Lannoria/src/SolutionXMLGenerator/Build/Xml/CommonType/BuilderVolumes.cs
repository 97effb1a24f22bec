/*
 * Writes one Volume element per VolumeNode in the map under a given parent. Each Volume holds a
 * Capacity, an empty VolumeType and a Partition with capacity, backup data size, annual growth and
 * workload. MaxSize is switched to the Giga multiplier for reading and then switched back, so the
 * VolumeNode's multiplier is left as it was found.
 */
using System;
using System.Xml;
using Lannoria.Network.Collection;
using Lannoria.Network.Node;
using Lannoria.Product.Definition;
using Lannoria.Network.Node.Volume;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.CommonType
{
	/// <summary>
	/// Summary description for BuilderVolumes.
	/// </summary>
	public class BuilderVolumes : BuilderBase
	{
		private XmlNode xmlnode;
		private VolumeMap volumeMap;
 
		public BuilderVolumes(XmlNode xmlnode, VolumeMap volumeMap)
		{
			this.xmlnode = xmlnode;
			this.volumeMap = volumeMap;
		}	
	
		internal XmlNode buildXml()
		{
			// If either input is missing, the method returns null without writing anything.
			if(xmlnode==null)
				return null;
			if(volumeMap==null)
				return null;
			
			// Create a node for each Volume.
			XmlNode childNode;
			foreach(VolumeNode node in volumeMap)
			{
				childNode = AddElementNode(xmlnode, NodeNames.Volume);
				AddAttribute(childNode,NodeNames.Name,node.Name);
				AddAttribute(childNode,NodeNames.Model,string.Empty);
				CreateVolumeSubnodes(childNode,node);
			}
			return xmlnode;
		}

		private bool CreateVolumeSubnodes(XmlNode xmlnode, VolumeNode volumeNode)
		{
			XmlNode node = AddElementNode(xmlnode, NodeNames.Capacity);
			
			Lannoria.Common.Quantity.Multiplier multiTemp = volumeNode.MaxSize.Multiplier;
			// The value and the unit text are both read while the multiplier is Giga, so the
			// number matches its unit. The original multiplier is restored afterwards, because
			// otherwise the change would persist on the caller's VolumeNode.
			volumeNode.MaxSize.Multiplier = Lannoria.Common.Quantity.Multiplier.Giga;
			
			float maxsize = (float)volumeNode.MaxSize.Value;

			// float.ToString uses the current culture, so the decimal separator in the output
			// depends on the machine's settings.
			AddAttribute(node,NodeNames.Value,maxsize.ToString());

			string printTemp = volumeNode.MaxSize.Multiplier.Symbol+volumeNode.MaxSize.UnitSymbol;
			AddAttribute(node,NodeNames.Unit,printTemp);
				volumeNode.MaxSize.Multiplier = multiTemp;
			
			node = AddTextNode(xmlnode,NodeNames.VolumeType,string.Empty);
			
			CreatePartitionNodes(xmlnode, volumeNode);
			return true;

		}
		private void CreatePartitionNodes(XmlNode parentNode,VolumeNode volumeNode)
		{
			XmlNode Nodes = AddElementNode(parentNode,NodeNames.Partition);
			float maxSize =0;
			
			Lannoria.Common.Quantity.Multiplier multitemp = volumeNode.MaxSize.Multiplier;
			volumeNode.MaxSize.Multiplier = Lannoria.Common.Quantity.Multiplier.Giga;
			maxSize = (float)volumeNode.MaxSize.Value;

			XmlNode node = AddElementNode(Nodes,NodeNames.Capacity);

			AddAttribute(node,NodeNames.Value,maxSize.ToString());

			string printTemp = volumeNode.MaxSize.Multiplier.Symbol+volumeNode.MaxSize.UnitSymbol;
			AddAttribute(node,NodeNames.Unit,printTemp);
				volumeNode.MaxSize.Multiplier = multitemp;

			node=AddElementNode(Nodes,NodeNames.BackupdataSize);
			// Unlike MaxSize, UsedSize is written in whatever multiplier it already has. Saving
			// and restoring its multiplier leaves it unchanged.
			multitemp =volumeNode.UsedSize.Multiplier;
			maxSize = (float)volumeNode.UsedSize.Value;
			printTemp = volumeNode.UsedSize.Multiplier.Symbol+volumeNode.UsedSize.UnitSymbol;
			AddAttribute(node,NodeNames.Value,maxSize.ToString());
			AddAttribute(node,NodeNames.Unit,printTemp);
				volumeNode.UsedSize.Multiplier = multitemp;
			

			AddTextNode(Nodes,NodeNames.AnnualGrowth,((float)volumeNode.GrowthRateAnnual.Normalized).ToString());
			AddTextNode(Nodes,NodeNames.Workload,volumeNode.WorkLoad.Type.ToString());
		}
	}
}
