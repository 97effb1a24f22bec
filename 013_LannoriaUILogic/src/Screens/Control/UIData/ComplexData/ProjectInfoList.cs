using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ProjectInfo.
    /// </summary>
    [Serializable]
    public class ProjectInfoList : CollectionBase
    {
        public ProjectInfoList() : base() { }

        public ProjectInfo this[int index]
        {
            get { return (ProjectInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ProjectInfo projectInfo)
        {
            if (!List.Contains(projectInfo))
                List.Add(projectInfo);
        }
    }
}
