/*
 * Holds one saved-project row as plain get/set properties with no checks; ProjectSummaryInfoList
 * gathers these rows and UIData carries them in projectSummaryInfoList.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Saved project as listed on the manage-projects screen; dates are kept as the text the project store holds.
    /// </summary>
    [Serializable]
    public class ProjectSummaryInfo : BaseInfo
    {
        private string name;
        private string description;
        /// <summary>
        /// Text as stored, so no parsing or date format is applied here; null until set.
        /// </summary>
        private string creation;
        private string modified;
        /// <summary>
        /// A plain count, 0 until set; nothing here ties it to any list of designs.
        /// </summary>
        private int designs;

        public ProjectSummaryInfo()
            : base()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Creation
        {
            get { return creation; }
            set { creation = value; }
        }

        public string Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public int Designs
        {
            get { return designs; }
            set { designs = value; }
        }
    }
}
