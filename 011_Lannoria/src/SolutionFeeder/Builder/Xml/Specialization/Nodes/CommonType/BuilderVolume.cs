/*
 * Fills a VolumeType from a volume element. It reads the name and model attributes, a capacity
 * child through BuilderUnits into the volume's own Capacity, and the volume type from child text.
 * It creates one Partition per partition child, fills it with BuilderPartition and appends it to
 * Partitions.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Composite;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType
{
    public class BuilderVolume
    {
        XmlNode node;
        VolumeType volume;

        public BuilderVolume(XmlNode node, VolumeType volume)
        {
            this.node = node;
            this.volume = volume;
        }

        public VolumeType buildObject()
        {
            if (node == null)
                return null;
            if (volume == null)
                return null;

            volume.Name = Definitions.getAttributeValue(node, XmlDefinition.NAME_ATTRIBUTE);
            volume.Model = Definitions.getAttributeValue(node, XmlDefinition.MODEL_ATTRIBUTE);

            XmlNode capacityNode = node.SelectSingleNode(XmlDefinition.CAPACITY_NODE);
            if (capacityNode != null)
            {
                BuilderUnits builderUnits = new BuilderUnits(capacityNode, volume.Capacity);
                if (builderUnits != null)
                    builderUnits.buildObject();
            }

            volume.Type = Definitions.GetSubNodeValue(node, XmlDefinition.VOLUMETYPE_NODE);

            // Partitions are appended in document order; when there are no partition children, the
            // list is left untouched.
            XmlNodeList partitionNodes = node.SelectNodes(XmlDefinition.PARTITION_NODE);
            if (partitionNodes.Count > 0)
            {
                for (int i = 0; i < partitionNodes.Count; i++)
                {
                    XmlNode partitionNode = partitionNodes.Item(i);
                    Partition partition = new Partition();
                    if (partition != null)
                    {
                        BuilderPartition builderPartition = new BuilderPartition(partitionNode, partition);
                        if (builderPartition != null)
                        {
                            // The return value is not used, because BuilderPartition fills the
                            // Partition passed to it, and that object is then added to the
                            // volume's list.
                            builderPartition.buildObject();

                            if (partition != null)
                                volume.Partitions.Add(partition);
                        }
                    }
                }
            }

            return volume;
        }
    }
}
