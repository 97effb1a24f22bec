/*
 * Fixture that fetches NETWORK_NODE from the configured product XML and runs
 * BuilderCompositeNetwork on it with a new ManagerNetwork. It has no assertions.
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
    public class BuilderCompositeNetworkTest
    {
        public BuilderCompositeNetworkTest()
        {
        }

        #region FileTest

        [Test]
        public void buildObjectT()
        {
            ManagerNetwork managerNetwork = new ManagerNetwork();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.NETWORK_NODE);
            // When the node is missing, nothing runs and the test passes.
            if (node != null)
            {
                BuilderCompositeNetwork composite = new BuilderCompositeNetwork(node, managerNetwork);
                composite.buildObject();
            }
        }

        /// <summary>
        /// Empty body that always passes.
        /// </summary>
        [Test]
        public void buildXmlT()
        {

        }

        #endregion
    }
}
