/*
 * Fills a Drive from a drive element. The BuilderNode base step sets the name, model, node ID and
 * pre-existing flag. The part number and type attributes and the connector IDs under the same
 * element are added next. A private helper reads a file system size and unit from an element.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Builder.Xml.Composite;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using static Lannoria.SolutionFeeder.Definition.Nodes.Storage.NAS;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
    public class BuilderDrive : BuilderNode
    {
        XmlNode driveNode;
        Drive drive;

        public BuilderDrive(XmlNode driveNode, Drive drive)
            : base(driveNode, drive)
        {
            this.driveNode = driveNode;
            this.drive = drive;
        }

        /// <summary>
        /// Hides the base buildObject; it returns null when either input is null, otherwise the
        /// same Drive.
        /// </summary>
        public Drive buildObject()
        {
            if (driveNode == null)
                return null;
            if (drive == null)
                return null;

            //drive device common attributes
            base.buildObject();

            //drive unique attributes
            drive.PartNo = Definitions.getAttributeValue(driveNode, XmlDefinition.PART_NO_ATTRIBUTE);
            drive.Type = Definitions.getAttributeValue(driveNode, XmlDefinition.TYPE_ATTRIBUTE);

            //connectorids
            BuilderCompositeConnectorID connectorIds = new BuilderCompositeConnectorID(driveNode, drive.ConnectorIds);
            if (connectorIds != null)
                connectorIds.buildObject();

            return drive;
        }

        /// <summary>
        /// Takes the element's own text as the size, parsed as a double and stored as float, and
        /// its unit attribute as the unit string; fileSystemSize and its Unit are dereferenced, so
        /// both must be non-null.
        /// </summary>
        void ReadFileSystemSize(XmlNode tempNode, FileSystemSize fileSystemSize)
        {
            fileSystemSize.SystemSize = (float)Definitions.ToDouble(Definitions.getNodeValue(tempNode));
            fileSystemSize.Unit.SizeToString = Definitions.getAttributeValue(tempNode, XmlDefinition.UNIT_ATTRIBUTE);
        }
    }
}
