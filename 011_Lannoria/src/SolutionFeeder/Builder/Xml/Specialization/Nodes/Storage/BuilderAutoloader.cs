/*
 * Builds an Autoloader as a tape device. The constructor tags it with the autoloader element name
 * as its TapeDeviceType, and buildObject runs the shared BuilderTapeDevice step before reading the
 * maximum drive count.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage
{
    public class BuilderAutoloader : BuilderTapeDevice
    {
        XmlNode node;
        Autoloader autoloader;

        public BuilderAutoloader(XmlNode node, Autoloader autoloader)
            : base(node, autoloader)
        {
            this.autoloader = autoloader;
            this.node = node;

            // autoloader must be non-null, since this line dereferences it before buildObject's
            // null check can run.
            autoloader.TapeDeviceType = XmlDefinition.AUTOLOADER_NODE;
        }

        public Autoloader buildObject()
        {
            if (node == null)
                return null;
            if (autoloader == null)
                return null;

            //tape device common attributes
            base.buildObject();

            // MaxDrives is read after the base step, so the common tape fields are already set
            // when this runs.
            autoloader.MaxDrives = Definitions.ToInt(Definitions.GetSubNodeValue(node, XmlDefinition.MAX_DRIVES_NODE));
            return autoloader;
        }
    }
}
