using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of SolutionInfo.
    /// </summary>
    [Serializable]
    public class SolutionInfoList : CollectionBase
    {
        public SolutionInfoList() : base() { }

        public SolutionInfo this[int index]
        {
            get { return (SolutionInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(SolutionInfo solutionInfo)
        {
            if (!List.Contains(solutionInfo))
                List.Add(solutionInfo);
        }
    }
}
