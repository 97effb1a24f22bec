using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ProjectSummaryInfo.
    /// </summary>
    [Serializable]
    public class ProjectSummaryInfoList : CollectionBase
    {
        public ProjectSummaryInfoList() : base() { }

        public ProjectSummaryInfo this[int index]
        {
            get { return (ProjectSummaryInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ProjectSummaryInfo projectSummaryInfo)
        {
            if (!List.Contains(projectSummaryInfo))
                List.Add(projectSummaryInfo);
        }
    }
}
