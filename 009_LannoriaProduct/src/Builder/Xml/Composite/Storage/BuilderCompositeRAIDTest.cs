/*
 * Reads the RAID list node of the configured product XML file into a new ManagerRAID through
 * BuilderCompositeRAID, without asserting anything on the result.
 */
using NUnit.Framework;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;
using Lannoria.Common.Configuration ;
using Lannoria.Product.Manager.Storage.RAID;


namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeRAIDTest
	{
		public BuilderCompositeRAIDTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			ManagerRAID man = new ManagerRAID();
			
			System.Xml.XmlNode nodeRoot = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.RAIDLIST_NODE);
			// If the file has no such node, the test passes without building anything.
			if(nodeRoot != null) 
			{
				BuilderCompositeRAID builder = new BuilderCompositeRAID(nodeRoot, man);
				builder.buildObject() ;
			}
		}

		[Test]
		public void buildXmlT()
		{
		}

	}
}
