/*
 * Fills a Partition from its XML element. Capacity and backup data size are read by BuilderUnits
 * into the Partition's own Units objects when those child elements exist. Annual growth and
 * workload come from child element text, and every assignment child adds one string to
 * Assignments.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType
{
    public class BuilderPartition
    {
        XmlNode node;
        Partition partition;

        public BuilderPartition(XmlNode node, Partition partition)
        {
            this.node = node;
            this.partition = partition;
        }

        public Partition buildObject()
        {
            if (node == null)
                return null;
            if (partition == null)
                return null;

            // Without a capacity child, the Partition's Capacity keeps whatever values it already
            // had; the same holds for the backup data size below.
            XmlNode capacityNode = node.SelectSingleNode(XmlDefinition.CAPACITY_NODE);
            if (capacityNode != null)
            {
                BuilderUnits builderUnits = new BuilderUnits(capacityNode, partition.Capacity);
                if (builderUnits != null)
                    builderUnits.buildObject();
            }

            XmlNode backupDataSizeNode = node.SelectSingleNode(XmlDefinition.BACKUPDATA_SIZE_NODE);
            if (backupDataSizeNode != null)
            {
                BuilderUnits builderUnits = new BuilderUnits(backupDataSizeNode, partition.BackupDataSize);
                if (builderUnits != null)
                    builderUnits.buildObject();
            }

            // The growth value is parsed as a double and narrowed to float.
            partition.AnnualGrowth = (float)Definitions.ToDouble(Definitions.GetSubNodeValue(node, XmlDefinition.ANNUALGROWTH_NODE));
            partition.WorkLoadString = Definitions.GetSubNodeValue(node, XmlDefinition.WORKLOAD_NODE);

            // Assignments are appended, not replaced, so entries already in the list stay and
            // repeated values are kept separately; for example, two assignment children with the
            // same text add two equal strings.
            XmlNodeList assignments = node.SelectNodes(XmlDefinition.ASSIGNMENT_NODE);
            for (int i = 0; i < assignments.Count; i++)
            {
                string asignment = Definitions.getNodeValue(assignments[i]);
                partition.Assignments.Add(asignment);
            }

            return partition;
        }
    }
}
