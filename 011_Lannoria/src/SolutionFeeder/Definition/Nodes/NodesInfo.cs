/*
 * Groups one Computer, one Storage and one Network object into a single holder. Each is created
 * when a NodesInfo is constructed and is reached only through a getter-only property. Callers
 * therefore fill the returned objects in place rather than replacing them, and every getter call
 * returns the same instance.
 */
#region Using Directives
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Definition.Nodes.Network;
#endregion NameSpaces

namespace Lannoria.SolutionFeeder.Definition.Nodes
{
    /// <summary>
    /// NodesInfo Class definition
    /// </summary>
    public class NodesInfo
    {
        #region Private data members

        /// <summary>
        /// Created together with the holder, so the getters below never return null.
        /// </summary>
        private Computer.Computer cmptr = new Computer.Computer();
        private Storage.Storage strge = new Storage.Storage();
        private Network.Network ntwrk = new Network.Network();

        #endregion Private data members

        #region Constructors
        /// <summary>
        /// This is a parameterless constructor.
        /// </summary>
        public NodesInfo() 
        {
        }

        #endregion Constructors

        #region Version 2 Changes (Public properties)

        public Computer.Computer computer
        {
            get { return  this.cmptr; }
        }

        public Storage.Storage storage
        {
            get { return this.strge; }
        }

        public Network.Network network
        {
            get { return this.ntwrk; }
        }

        #endregion
    }
    
}
