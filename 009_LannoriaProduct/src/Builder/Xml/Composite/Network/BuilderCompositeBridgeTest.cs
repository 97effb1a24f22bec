/*
 * Fixture that looks up BRIDGE_LIST_NODE in the configured product XML and runs
 * BuilderCompositeBridge on it with a new ManagerBridge. It only exercises the code and asserts
 * nothing.
 */
using Lannoria.Product.Builder.Xml.Composite.Network;
using Lannoria.Product.Manager.Network;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Network
{
    [TestFixture]
    public class BuilderCompositeBridgeTest
    {
        public BuilderCompositeBridgeTest()
        {
        }

        #region FileTest

        [Test]
        public void buildObjectT()
        {
            ManagerBridge managerBridge = new ManagerBridge();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.BRIDGE_LIST_NODE);
            // Skips the build, and passes, when the lookup returns null.
            if (node != null)
            {
                BuilderCompositeBridge composite = new BuilderCompositeBridge(node, managerBridge);
                composite.buildObject();
            }
        }

        /// <summary>
        /// Empty, so it always passes.
        /// </summary>
        [Test]
        public void buildXmlT()
        {

        }

        #endregion
    }
}
