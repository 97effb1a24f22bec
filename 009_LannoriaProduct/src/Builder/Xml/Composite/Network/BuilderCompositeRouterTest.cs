/*
 * Fixture that fetches ROUTER_LIST_NODE from the configured product XML and runs
 * BuilderCompositeRouter with a new ManagerRouter. Because nothing is asserted, it passes whenever
 * no call throws.
 */
using Lannoria.Product.Builder.Xml.Composite.Network;
using Lannoria.Product.Manager.Network;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Network
{
    /// <summary>
    /// Summary description for BuilderCompositeRouterTest.
    /// </summary>
    [TestFixture]
    public class BuilderCompositeRouterTest
    {
        public BuilderCompositeRouterTest()
        {
        }

        #region FileTest

        [Test]
        public void buildObjectT()
        {
            ManagerRouter ManagerRouter = new ManagerRouter();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.ROUTER_LIST_NODE);
            // A null lookup result means the build is skipped and the test passes.
            if (node != null)
            {
                BuilderCompositeRouter composite = new BuilderCompositeRouter(node, ManagerRouter);
                composite.buildObject();
            }
        }

        /// <summary>
        /// No checks, so it always passes.
        /// </summary>
        [Test]
        public void buildXmlT()
        {

        }

        #endregion
    }
}
