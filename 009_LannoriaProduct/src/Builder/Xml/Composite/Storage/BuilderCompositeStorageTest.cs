/*
 * Fills a new ManagerStorage from the storage node of the configured product XML file through
 * BuilderCompositeStorage, with no assertion on the outcome.
 */
using NUnit.Framework;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;
using Lannoria.Common.Configuration ;

using Lannoria.Product.Manager.Storage;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeStorageTest
	{
		public BuilderCompositeStorageTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			ManagerStorage man = new ManagerStorage();
			System.Xml.XmlNode nodeRoot = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.STORAGE_NODE);
			// A missing node makes the test pass without building anything.
			if(nodeRoot != null) 
			{
				BuilderCompositeStorage builder = new BuilderCompositeStorage(nodeRoot, man);
				builder.buildObject() ;
			}
		}

		[Test]
		public void buildXmlT()
		{
		}

	}
}
