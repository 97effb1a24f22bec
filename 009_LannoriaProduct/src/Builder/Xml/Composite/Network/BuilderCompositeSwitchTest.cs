/*
 * Fixture that looks up SWITCH_LIST_NODE in the configured product XML and runs
 * BuilderCompositeSwitch with a new ManagerSwitch. There is no assertion.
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
    /// Summary description for BuilderCompositeSwitchTest.
    /// </summary>
    [TestFixture]
    public class BuilderCompositeSwitchTest
    {
        public BuilderCompositeSwitchTest()
        {
        }

        #region FileTest

        [Test]
        public void buildObjectT()
        {
            ManagerSwitch managerSwitch = new ManagerSwitch();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.SWITCH_LIST_NODE);
            // If the element is not found, the test does nothing and passes.
            if (node != null)
            {
                BuilderCompositeSwitch composite = new BuilderCompositeSwitch(node, managerSwitch);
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
