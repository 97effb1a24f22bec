/*
 * Feeds the tape-drive list node of the configured product XML file to BuilderCompositeTapeDrive
 * with a new ManagerTapeDrive, asserting nothing.
 */
using NUnit.Framework;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;
using Lannoria.Common.Configuration ;

using Lannoria.Product.Manager.Storage.TapeDrive ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeTapeDriveTest
	{
		public BuilderCompositeTapeDriveTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			ManagerTapeDrive man = new ManagerTapeDrive();
			
			// If the node's name differs from TAPEDRIVELIST_NODE, the composite skips its loop and
			// adds nothing.
			System.Xml.XmlNode nodeRoot = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.TAPEDRIVELIST_NODE);
			if(nodeRoot != null) 
			{
				BuilderCompositeTapeDrive builder = new BuilderCompositeTapeDrive(nodeRoot, man);
				builder.buildObject() ;
			}
		}

		[Test]
		public void buildXmlT()
		{
		}

	}
}
