/*
 * Runs BuilderComposite.buildObject on the product-name node of the configured product XML file,
 * filling ManagerDevice.Instance(), and then prints it.
 */
using NUnit.Framework;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;
using Lannoria.Common.Configuration ;
using Lannoria.Product.Manager;

namespace Lannoria.Product.Builder.Xml.Composite
{
	/// <summary>
	/// Summary description for BuilderCompositeTest.
	/// </summary>
	[TestFixture]
	public class BuilderCompositeTest
	{
		public BuilderCompositeTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			ManagerDevice man = ManagerDevice.Instance() ;

			System.Xml.XmlNode nodeRoot = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.PRODUCT_NAME_NODE);
			// With no such node the test does nothing and passes. It has no asserts, so it fails
			// only if buildObject or Print throws.
			if(nodeRoot != null) 
			{
				BuilderComposite builder = new BuilderComposite(nodeRoot, man);
				builder.buildObject() ;

                ManagerDevice.Instance().Print();
			}
		}

		[Test]
		public void buildXmlT()
		{
		}

	}

}
