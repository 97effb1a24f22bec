/*
 * Holds one solution row as get/set properties with no checks; SolutionInfoList gathers these rows
 * for UIData.solutionInfoList.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Solution of a design as listed on the solution summary screen.
    /// </summary>
    [Serializable]
    public class SolutionInfo : BaseInfo
    {
        private string description;
        /// <summary>
        /// Relevance is text, as in ProjectInfo, so ordering by it is string order; reference is
        /// also free text.
        /// </summary>
        private string relevance;
        private string reference;
        /// <summary>
        /// Tape and drive counts start at 0 and are independent of each other and of TapeDeviceInfo
        /// rows; nothing here checks them.
        /// </summary>
        private int numberoftapes;
        private int numberofdrives;
        /// <summary>
        /// Both flags start false, so an unset row reads as having neither OBDR support nor ISV
        /// qualification.
        /// </summary>
        private bool obdrsupport;
        private bool isvqualified;

        public SolutionInfo()
            : base()
        {
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Relevance
        {
            get { return relevance; }
            set { relevance = value; }
        }

        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public int NumberOfTapes
        {
            get { return numberoftapes; }
            set { numberoftapes = value; }
        }

        public int NumberOfDrives
        {
            get { return numberofdrives; }
            set { numberofdrives = value; }
        }

        public bool OBDRSupport
        {
            get { return obdrsupport; }
            set { obdrsupport = value; }
        }

        public bool ISVQualified
        {
            get { return isvqualified; }
            set { isvqualified = value; }
        }
    }
}
