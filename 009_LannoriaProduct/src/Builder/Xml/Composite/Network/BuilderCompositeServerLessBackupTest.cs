/*
 * Fixture that looks up SERVERLESS_BKP_NODE in the configured product XML and runs
 * BuilderCompositeServerlessBackup with a new ManagerServerLessBackup. It passes unless an
 * exception escapes, since it asserts nothing.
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
    /// Summary description for BuilderCompositeServerLessBackupTest.
    /// </summary>
    [TestFixture]
    public class BuilderCompositeServerLessBackupTest
    {
        public BuilderCompositeServerLessBackupTest()
        {
        }

        #region FileTest

        [Test]
        public void buildObjectT()
        {
            // The local is named managerSwitch but holds a ManagerServerLessBackup.
            ManagerServerLessBackup managerSwitch = new ManagerServerLessBackup();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.SERVERLESS_BKP_NODE);
            // If the element is absent, no build happens and the test passes.
            if (node != null)
            {
                BuilderCompositeServerlessBackup composite = new BuilderCompositeServerlessBackup(node, managerSwitch);
                composite.buildObject();
            }
        }

        /// <summary>
        /// Empty placeholder that always passes.
        /// </summary>
        [Test]
        public void buildXmlT()
        {

        }

        #endregion
    }
}
