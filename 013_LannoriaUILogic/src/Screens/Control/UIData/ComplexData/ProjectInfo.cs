/*
 * Holds one design row for the project screen as plain get/set properties over private fields,
 * with no validation or conversion; ProjectInfoList gathers these rows and UIData carries them in
 * projectInfoList.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Design of a project as listed on the project screen.
    /// </summary>
    [Serializable]
    public class ProjectInfo : BaseInfo
    {
        private string designname;
        private string relevance;
        /// <summary>
        /// Real DateTime values, unlike the text dates in ProjectSummaryInfo; an unset date reads
        /// as DateTime.MinValue.
        /// </summary>
        private DateTime creationdate;
        private DateTime modifieddate;
        /// <summary>
        /// A count held as a number, 0 until set.
        /// </summary>
        private int solutions;

        public ProjectInfo()
            : base()
        {
        }

        public string DesignName
        {
            get { return designname; }
            set { designname = value; }
        }

        public string Relevance
        {
            get { return relevance; }
            set { relevance = value; }
        }

        public DateTime CreationDate
        {
            get { return creationdate; }
            set { creationdate = value; }
        }

        public DateTime ModifiedDate
        {
            get { return modifieddate; }
            set { modifieddate = value; }
        }

        public int Solutions
        {
            get { return solutions; }
            set { solutions = value; }
        }
    }
}
