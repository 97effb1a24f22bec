/*
 * Fills an HBA from its element. After the BuilderNode base step sets the shared device fields, it
 * copies the version, bus and slot attributes as strings and fills the HBA's connector IDs from
 * the same element.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
    public class BuilderHba : BuilderNode
    {
        XmlNode hbaNode;
        HBA hba;

        public BuilderHba(XmlNode hbaNode, HBA hba)
            : base(hbaNode, hba)
        {
            this.hbaNode = hbaNode;
            this.hba = hba;
        }

        /// <summary>
        /// Hides the base buildObject; it returns null when either input is null, otherwise the
        /// same HBA.
        /// </summary>
        public HBA buildObject()
        {
            if (hbaNode == null)
                return null;
            if (hba == null)
                return null;

            //hba common attributes
            base.buildObject();

            //hba unique attributes
            hba.Version = Definitions.getAttributeValue(hbaNode, XmlDefinition.VERSION_ATTRIBUTE);
            hba.Bus = Definitions.getAttributeValue(hbaNode, XmlDefinition.BUS_ATTRIBUTE);
            hba.Slot = Definitions.getAttributeValue(hbaNode, XmlDefinition.SLOT_ATTRIBUTE);

            //connectorids
            BuilderCompositeConnectorID connectorIds = new BuilderCompositeConnectorID(hbaNode, hba.ConnectorIds);
            // BuilderCompositeConnectorID fills hba.ConnectorIds in place, so its return value is
            // not needed.
            if (connectorIds != null)
                connectorIds.buildObject();

            return hba;
        }
    }
}
