using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ScheduleViewInfo.
    /// </summary>
    [Serializable]
    public class ScheduleViewInfoList : CollectionBase
    {
        public ScheduleViewInfoList() : base() { }

        public ScheduleViewInfo this[int index]
        {
            get { return (ScheduleViewInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ScheduleViewInfo scheduleViewInfo)
        {
            if (!List.Contains(scheduleViewInfo))
                List.Add(scheduleViewInfo);
        }
    }
}
