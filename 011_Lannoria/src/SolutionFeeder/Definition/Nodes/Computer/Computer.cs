/*
 * Sorts the computers of a solution into three ComputerType collections by backup role: LAN
 * clients, backup servers and SAN clients.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Computer
{
    /// <summary>
    /// Provides all the computers collected from solution and configuration, by backup role
    /// </summary>
    public class Computer
    {
        #region Private Data members

        /// <summary>
        /// Each list is created with the Computer and has no setter, so loaders add computers to
        /// the existing collection and cannot swap it for another.
        /// </summary>
        private ComputerTypeCollection lanClients = new ComputerTypeCollection();
        private ComputerTypeCollection backupServers = new ComputerTypeCollection();
        private ComputerTypeCollection sanClients = new ComputerTypeCollection();

        #endregion

        public Computer()
        {
        }

        #region Version 2.0 Support

        public ComputerTypeCollection LanClients
        {
            get { return this.lanClients; }
        }

        public ComputerTypeCollection BackupServers
        {
            get { return this.backupServers; }
        }

        public ComputerTypeCollection SanClients
        {
            get { return this.sanClients; }
        }

        #endregion
    }
}
