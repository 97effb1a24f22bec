/*
 * Holds a volume's Partition objects in the list inherited from CollectionEvenBase, which
 * VolumeType.Partitions exposes, and reads them back by position.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for PartitionCollection.
    /// </summary>
    public class PartitionCollection : CollectionEvenBase
    {
        public Partition this[int index]
        {
            get{return (Partition)List[index];}	
        }

        /// <summary>
        /// Appends in call order with no null or duplicate check.
        /// </summary>
        public void Add(Partition obj)
        {
            List.Add(obj);
        }

        public PartitionCollection()
        {
        }
    }
}
