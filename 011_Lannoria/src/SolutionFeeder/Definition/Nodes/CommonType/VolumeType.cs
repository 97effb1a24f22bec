/*
 * Describes one volume: its name, model and type as text, a capacity in Units and the list of its
 * partitions; ComputerType.Volumes collects these objects.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// Provides volume info collected from solution and configuration
    /// </summary>
    public class VolumeType
    {
        public VolumeType()
        {
        }

        #region Private data members
        /// <summary>
        /// The text fields start empty rather than null, so readers need no null check unless a
        /// setter has been given null.
        /// </summary>
        private string name = string.Empty;
        private string model = string.Empty;
        private string type = string.Empty;
        /// <summary>
        /// Capacity and Partitions are created with the volume and have no setter, so loaders fill
        /// them in place and every reader sees the same instances.
        /// </summary>
        private Units capacity = new Units();
        private PartitionCollection partitions = new PartitionCollection();
        #endregion

        #region Version 2 Changes (Public properties)

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public Units Capacity
        {
            get { return this.capacity; }
        }

        public PartitionCollection Partitions
        {
            get { return this.partitions; }
        }

        #endregion
    }
}
