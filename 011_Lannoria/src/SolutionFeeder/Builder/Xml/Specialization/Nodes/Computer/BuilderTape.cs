/*
 * Fills a Tape from its element: the BuilderNode base step sets the shared device fields, and then
 * the version attribute and the connector IDs found under the same element are added.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Computer
{
    class BuilderTape : BuilderNode
    {
        XmlNode tapeNode;
        Tape tape;

        public BuilderTape(XmlNode tapeNode, Tape tape)
            : base(tapeNode,tape)
        {
            this.tapeNode = tapeNode;
            this.tape = tape;
        }

        /// <summary>
        /// Hides the base buildObject; it returns null if either input is null, otherwise the same
        /// Tape.
        /// </summary>
        public Tape buildObject()
        {
            if (tapeNode == null)
                return null;
            if (tape == null)
                return null;

            //Device information
            base.buildObject();

            //version
            tape.Version = Definitions.getAttributeValue(tapeNode, XmlDefinition.VERSION_ATTRIBUTE);

            //connector ids
            BuilderCompositeConnectorID connectorIds = new BuilderCompositeConnectorID(tapeNode , tape.ConnectorIds);
            // The composite builder receives the tape element itself and fills tape.ConnectorIds
            // in place, so its return value is not needed.
            if (connectorIds != null)
                connectorIds.buildObject();

            return tape;
        }
    }
}
