/*
 * Checks that an XmlPersistence on the configured product XML loads without throwing; obtaining
 * the singleton already performs one load.
 */
using NUnit.Framework;

using Lannoria.Common.Configuration;

namespace Lannoria.Product.Persistence.UTest
{
    [TestFixture]
    public class _T_XmlPersistence
    {
        [Test]
        public void InitializeParser()
        {
            XmlPersistence parser = new XmlPersistence(ConfigManager.Instance().ProductXML.ToString(), Manager.ManagerDevice.Instance());
            parser.Load();
        }
    }
}
