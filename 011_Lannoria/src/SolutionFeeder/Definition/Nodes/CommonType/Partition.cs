/*
 * Records one partition of a volume: its capacity and backup data size as Units, a yearly growth
 * figure, a workload name and a list of assignment strings.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// Provides one partition of a volume collected from solution and configuration
    /// </summary>
    public class Partition
    {
        public Partition()
        {
        }

        #region Private data members
        /// <summary>
        /// Both Units objects are created with the partition and have no setter, so readers set
        /// their values on these existing instances.
        /// </summary>
        private Units capacity = new Units();
        private Units backupDataSize = new Units();
        /// <summary>
        /// Stays 0 until set, and any float is stored as given, with no range check.
        /// </summary>
        private float annualGrowth;
        private string workLoad = string.Empty;
        private StringCollection assignments = new StringCollection();
        #endregion

        #region Version 2 Changes (Public properties)

        public Units Capacity
        {
            get { return this.capacity; }
        }

        public Units BackupDataSize
        {
            get { return this.backupDataSize; }
        }

        public float AnnualGrowth
        {
            get { return this.annualGrowth; }
            set { this.annualGrowth = value; }
        }

        public string WorkLoadString
        {
            get { return this.workLoad; }
            set { this.workLoad = value; }
        }

        public StringCollection Assignments
        {
            get { return this.assignments; }
        }

        #endregion
    }
}
