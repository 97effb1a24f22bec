using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of JobAssignInfo.
    /// </summary>
    [Serializable]
    public class JobAssignInfoList : CollectionBase
    {
        public JobAssignInfoList() : base() { }

        public JobAssignInfo this[int index]
        {
            get { return (JobAssignInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(JobAssignInfo jobAssignInfo)
        {
            if (!List.Contains(jobAssignInfo))
                List.Add(jobAssignInfo);
        }
    }
}
