using Lannoria.SolutionFeeder.Definition.Nodes.Schedules;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for ScheduleTypeCollection.
    /// </summary>
    public class ScheduleTypeCollection : CollectionEvenBase
    {
        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException. Items are kept in the
        /// order they were added.
        /// </summary>
        public ScheduleType this[int index]
        {
            get{return (ScheduleType)List[index];}	
        }

        public void Add(ScheduleType obj)
        {
            List.Add(obj);
        }

        public ScheduleTypeCollection()
        {
        }
    }
}
