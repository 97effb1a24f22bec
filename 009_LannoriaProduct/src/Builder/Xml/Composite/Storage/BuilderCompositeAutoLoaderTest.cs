/*
 * NUnit fixture that finds AUTOLOADERLIST_NODE in the configured product XML and calls buildObject
 * on a BuilderCompositeAutoLoader that fills a new ManagerAutoLoader. It asserts nothing.
 */
using Lannoria.Product.Builder.Xml.Composite.Storage;
using Lannoria.Product.Manager.Storage.AutoLoader;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeAutoLoaderTest
	{
		public BuilderCompositeAutoLoaderTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerAutoLoader	managerAutoLoader	= new ManagerAutoLoader();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.AUTOLOADERLIST_NODE);
			// A lookup that returns null skips the build and leaves the test passing.
			if (node != null)
			{
				BuilderCompositeAutoLoader	composite	= new BuilderCompositeAutoLoader(node, managerAutoLoader);
				composite.buildObject();
			}
		}

		/// <summary>
		/// Empty, so it always passes.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
