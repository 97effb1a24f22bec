using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ScheduleInfo.
    /// </summary>
    [Serializable]
    public class ScheduleInfoList : CollectionBase
    {
        public ScheduleInfoList() : base() { }

        public ScheduleInfo this[int index]
        {
            get { return (ScheduleInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ScheduleInfo scheduleInfo)
        {
            if (!List.Contains(scheduleInfo))
                List.Add(scheduleInfo);
        }
    }
}
