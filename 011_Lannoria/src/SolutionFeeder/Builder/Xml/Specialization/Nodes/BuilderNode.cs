/*
 * Base builder for device elements: it copies the name, model and node ID attributes and the
 * pre-existing flag onto the given Node. Derived builders call base.buildObject() first and then
 * add their own fields. Their buildObject methods hide this one rather than override it, so a call
 * through a BuilderNode-typed reference fills only these four fields.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes
{
    public class BuilderNode
    {
        XmlNode node;
        Node nodeObject;

        public BuilderNode(XmlNode node, Node nodeObject)
        {
            this.node = node;
            this.nodeObject = nodeObject;
        }

        public Node buildObject()
        {
            if (node == null)
                return null;
            if (nodeObject == null)
                return null;

            nodeObject.Name = Definitions.getAttributeValue(node, XmlDefinition.NAME_ATTRIBUTE);
            nodeObject.Model = Definitions.getAttributeValue(node, XmlDefinition.MODEL_ATTRIBUTE);
            nodeObject.NodeID = Definitions.getAttributeValue(node, XmlDefinition.NODEID_ATTRIBUTE);

            // A null attribute value sets PreExisting to false; otherwise the value goes through
            // Definitions.ToBoolean.
            string strPreExist = Definitions.getAttributeValue(node, XmlDefinition.PREEXISTING_ATTRIBUTE);
            if (strPreExist != null)
                nodeObject.PreExisting = Definitions.ToBoolean(Definitions.getAttributeValue(node, XmlDefinition.PREEXISTING_ATTRIBUTE));
            else
                nodeObject.PreExisting = false;

            return nodeObject;
        }
    }
}
