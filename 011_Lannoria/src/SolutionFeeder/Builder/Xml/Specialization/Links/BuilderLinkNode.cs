/*
 * Copies the node ID and port ID attributes of a link endpoint element onto the LinkNode handed in
 * and returns that same object, or null if either the element or the LinkNode is null.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Links;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Links
{
    public class BuilderLinkNode
    {
        XmlNode node;
        LinkNode link;

        public BuilderLinkNode(XmlNode node, LinkNode link)
        {
            this.node = node;
            this.link = link;
        }

        public LinkNode buildObject()
        {
            if (node == null)
                return null;

            if (link == null)
                return null;

            link.NodeID = Definitions.getAttributeValue(node, XmlDefinition.NODE_ID_ATTRIBUTE);
            link.PortID = Definitions.getAttributeValue(node, XmlDefinition.PORT_ID_ATTRIBUTE);

            return link;
        }
    }
}
