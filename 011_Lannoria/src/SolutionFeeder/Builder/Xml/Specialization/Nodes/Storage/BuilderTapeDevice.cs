/*
 * Common step for tape devices, used as the base of BuilderAutoloader and BuilderAutomation. After
 * the BuilderNode base step, it reads the part number, rack mount flag and tapes assigned. It
 * fills drivemap from a drives child through BuilderCompositeDrives and reads the price child into
 * the device's price object. Last it reads bin, OBDR, mail slot and cleaning tape values, and
 * derived builders add their own fields afterwards.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;


namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
    public class BuilderTapeDevice : BuilderNode
    {
        XmlNode node;
        TapeDevice tapeDevice;

        public BuilderTapeDevice(XmlNode node, TapeDevice tapeDevice)
            : base(node, tapeDevice)
        {
            this.node = node;
            this.tapeDevice = tapeDevice;
        }

        /// <summary>
        /// Hides BuilderNode.buildObject and is in turn hidden by derived builders, which reach it
        /// through base.buildObject(); it returns null when either input is null.
        /// </summary>
        public TapeDevice buildObject()
        {
            if (node == null)
                return null;
            if (tapeDevice == null)
                return null;

            //tape device common attributes
            base.buildObject();

            //tape device unique attributes
            tapeDevice.PartNo = Definitions.getAttributeValue(node, XmlDefinition.PART_NO_ATTRIBUTE);

            tapeDevice.RackMount = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.RACKMOUNT_NODE));
            tapeDevice.TapesAssigned = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.TAPES_ASSIGNED_NODE));

            XmlNode drivesNode = node.SelectSingleNode(XmlDefinition.DRIVES_NODE);
            // Without a drives child, drivemap is left untouched.
            if (drivesNode != null)
            {
                BuilderCompositeDrives builderDrives = new BuilderCompositeDrives(drivesNode, tapeDevice.drivemap);
                if (builderDrives != null)
                    builderDrives.buildObject();
            }

            XmlNode priceNode = node.SelectSingleNode(XmlDefinition.PRICE_NODE);
            if (priceNode != null)
            {
                BuilderPrice builderPrice = new BuilderPrice(priceNode, tapeDevice.price);
                // The return value is ignored because BuilderPrice fills tapeDevice.price in
                // place.
                builderPrice.buildObject();
            }

            tapeDevice.MaxBins = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.MAXBINS_NODE));
            tapeDevice.OBDRSupport = Definitions.ToBoolean(Definitions.GetSubNodeValue(node, XmlDefinition.OBDR_SUPPORT_NODE));
            tapeDevice.MailSlots = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.MAIL_SLOTS_NODE));
            // CleaningTape is read as an integer through Definitions.ToInt, like the counts above
            // it.
            tapeDevice.CleaningTape = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.CLEANINGTAPE_NODE));

            return tapeDevice;
        }
    }
}
