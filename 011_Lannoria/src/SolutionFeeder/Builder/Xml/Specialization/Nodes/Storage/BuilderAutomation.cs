/*
 * Builds an Automaton as a tape device. The constructor tags it with the automation element name
 * as its TapeDeviceType. buildObject runs the BuilderTapeDevice step for the common tape fields.
 * It then reads drive counts and the mailbox, mixed stacking, mixed media, pass-through, embedded
 * FC router and extender settings from child element text, plus connector IDs from the same
 * element.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;


namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
    public class BuilderAutomation : BuilderTapeDevice
    {
        XmlNode node;
        Automaton automation;

        public BuilderAutomation(XmlNode node, Automaton automation)
            : base(node, automation)
        {
            this.automation = automation;
            this.node = node;

            // automation is dereferenced here, so a null argument throws before buildObject's null
            // check is reached.
            automation.TapeDeviceType = XmlDefinition.AUTOMATION_NODE;
        }

        public Automaton buildObject()
        {
            if (node == null)
                return null;
            if (automation == null)
                return null;

            //tape device common attributes
            base.buildObject();

            //automation
            automation.MaxDrives = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.MAX_DRIVES_NODE));
            // Each flag here is converted with Definitions.ToBoolean, while its matching part
            // number below is stored as raw text whatever the flag's value.
            automation.MailBox = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.MAIL_BOX_NODE));
            automation.DrivesInstalled = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.DRIVES_INSTALLED_NODE));
            automation.MixedStacking = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.MIXED_STACKING_NODE));
            automation.MixedMedia = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.MIXED_MEDIA_NODE));
            automation.Passthrough = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.PASSTHROUGH_NODE));
            automation.PassthroughPartNo = Definitions.GetSubNodeValue(node, XmlDefinition.PASSTHROUGH_PARTNO_NODE);
            automation.EmbeddedFCRouter = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.EMBEDDED_FCROUTER_NODE));
            automation.EmbeddedFCRouterPartNo = Definitions.GetSubNodeValue(node, XmlDefinition.EMBEDDED_FC_ROUTERPARTNO_NODE);

            //connectorids
            BuilderCompositeConnectorID connectorIds = new BuilderCompositeConnectorID(node, automation.ConnectorIds);
            // Connector IDs are filled into automation.ConnectorIds in place; the shared
            // BuilderTapeDevice step does not read them.
            if (connectorIds != null)
                connectorIds.buildObject();

            // The extender flag and part number are read after the connector IDs but from the same
            // element.
            automation.Extender = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.EXTENDER_NODE));
            automation.ExtenderPartNo = Definitions.GetSubNodeValue(node, XmlDefinition.EXTENDER_PARTNO_NODE);

            return automation;
        }
    }
}
