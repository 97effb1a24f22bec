/*
 * Builds a new Connection from a connection XML element. It reads the type attribute and fills a
 * source LinkNode and a bound-to LinkNode from their child elements through BuilderLinkNode. It
 * passes all three to the Connection constructor, then sets the name, pre-existing flag, length
 * and part number from attributes. Unlike the other builders here, it creates its own result
 * object instead of filling one it was given.
 */
using Lannoria.SolutionFeeder.Definition.Links;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Links
{
    public class BuilderConnection
    {
        XmlNode connectionNode;
        Connection connection;

        public BuilderConnection(XmlNode connectionNode)
        {
            this.connectionNode = connectionNode;
        }

        public Connection buildObject()
        {
            if (connectionNode == null)
                return null;

            string type = Definitions.getAttributeValue(connectionNode, XmlDefinition.TYPE_ATTRIBUTE);

            // The LinkNode is created before its element is looked up, so a connection with no
            // source child still gets an empty endpoint rather than null.
            LinkNode source = new LinkNode();
            if (source != null)
            {
                XmlNode sourceNode = connectionNode.SelectSingleNode(XmlDefinition.SOURCE_NODE);
                if (sourceNode != null)
                {
                    BuilderLinkNode linkA = new BuilderLinkNode(sourceNode, source);
                    if (linkA != null)
                        linkA.buildObject();
                }
            }

            LinkNode boundTo = new LinkNode();
            if (boundTo != null)
            {
                XmlNode boundToNode = connectionNode.SelectSingleNode(XmlDefinition.BOUND_TO_NODE);
                if (boundToNode != null)
                {
                    BuilderLinkNode linkB = new BuilderLinkNode(boundToNode, boundTo);
                    if (linkB != null)
                        linkB.buildObject();
                }
            }
            // The Connection is stored in the field as well as returned; a second call builds a
            // fresh Connection and replaces it.
            connection = new Connection(type, source, boundTo);
            connection.Name = Definitions.getAttributeValue(connectionNode, XmlDefinition.NAME_ATTRIBUTE);
            connection.PreExisting = Definitions.ToBoolean(Definitions.getAttributeValue(connectionNode, XmlDefinition.PREEXISTING_ATTRIBUTE));
            // The length is parsed as a double and narrowed to float.
            connection.Length = (float)Definitions.ToDouble(Definitions.getAttributeValue(connectionNode, XmlDefinition.LENGTH_ATTRIBUTE));
            connection.PartNo = Definitions.getAttributeValue(connectionNode, XmlDefinition.PART_NO_ATTRIBUTE);
            return connection;
        }
    }
}
