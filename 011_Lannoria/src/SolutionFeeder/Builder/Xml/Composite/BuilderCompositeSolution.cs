/*
 * Turns a solution XML element into the given Solution object. It first copies the schema version,
 * type and version attributes. It then hands the info, nodes, links and schedules child elements
 * to their own builders, in that order. Each child builder gets the Solution's existing sub-object
 * and fills it in place, so no property of the Solution is reassigned. A missing child element
 * stops the walk with a null result, but whatever was written before that point stays on the
 * Solution.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using Lannoria.SolutionFeeder.Definition;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Links;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Schedules;


namespace Lannoria.SolutionFeeder.Builder.Xml.Composite
{
    class BuilderCompositeSolution
    {
        /// <summary>
        /// Both fields are set once by the constructor; buildObject returns null at once if either
        /// one is null.
        /// </summary>
        XmlNode solutionNode;
        Solution solution;

        public BuilderCompositeSolution(XmlNode solutionNode, Solution solution)
        {
            this.solutionNode = solutionNode;
            this.solution = solution;
        }

        public Solution buildObject()
        {
            if (solutionNode == null)
                return null;
            if (solution == null)
                return null;

            //Solution attributes
            solution.SchemaVersion = Definitions.getAttributeValue(solutionNode, XmlDefinition.SCHEMA_VERSION_ATTRIBUTE);
            solution.EnumLannoriaTypeString = Definitions.getAttributeValue(solutionNode, XmlDefinition.LANNORIA_TYPE_ATTRIBUTE);
            solution.LannoriaVersion = Definitions.getAttributeValue(solutionNode, XmlDefinition.LANNORIA_VERSION_ATTRIBUTE);

            //Solution node chlidren
            XmlNode infoNode = solutionNode.SelectSingleNode(XmlDefinition.INFO_NODE);
            // Returning null here does not undo the attribute values already copied onto the
            // solution, so the caller's object may be partly filled.
            if (infoNode == null)
                return null;
            BuilderInfo singleBuilderInfo = new BuilderInfo(infoNode, solution.Info);
            if (singleBuilderInfo != null)
                singleBuilderInfo.buildObject();

            XmlNode nodesNode = solutionNode.SelectSingleNode(XmlDefinition.NODES_NODE);
            if (nodesNode == null)
                return null;
            // Nodes are built only after info, and links only after nodes, because each step
            // returns early on its own missing element.
            BuilderCompositeNodesInfo singleBuilderNodesInfo = new BuilderCompositeNodesInfo(nodesNode, solution.Nodes);
            if (singleBuilderNodesInfo != null)
                singleBuilderNodesInfo.buildObject();

            XmlNode connectionsNode = solutionNode.SelectSingleNode(XmlDefinition.LINKS_NODE);
            if (connectionsNode == null)
                return null;
            BuilderCompsiteConnections singleBuilderConnections = new BuilderCompsiteConnections(connectionsNode, solution.Connections);
            if (singleBuilderConnections != null)
                singleBuilderConnections.buildObject();

            XmlNode schedulesNode = solutionNode.SelectSingleNode(XmlDefinition.SCHEDULES_NODE);
            if (schedulesNode == null)
                return null;
            BuilderSchedules singleBuilderSchedules = new BuilderSchedules(schedulesNode, solution.Schedules);
            if (singleBuilderInfo != null)
                singleBuilderSchedules.buildObject();

            // This is the same Solution instance passed to the constructor, now filled, not a
            // copy.
            return solution;
        }
    }
}
