/*
 * Collects ScheduleType objects by appending them to the inherited list; unlike the other list
 * collections here, it has no typed indexer to read them back.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.Schedules;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for ScheduleTypeCollection.
    /// </summary>
    public class ScheduleTypeCollection : CollectionEvenBase
    {
        public void Add(ScheduleType obj)
        {
            List.Add(obj);
        }

        public ScheduleTypeCollection()
        {
        }
    }
}
