/*
 * Holds the VolumeType objects of a computer, exposed as ComputerType.Volumes; Add appends in call
 * order with no null or duplicate check, and the indexer reads by position.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for VolumeTypeCollection.
    /// </summary>
    public class VolumeTypeCollection : CollectionEvenBase
    {
        public VolumeType this[int index]
        {
            get{return (VolumeType)List[index];}	
        }

        public void Add(VolumeType obj)
        {
            List.Add(obj);
        }

        public VolumeTypeCollection()
        {
        }
    }
}
