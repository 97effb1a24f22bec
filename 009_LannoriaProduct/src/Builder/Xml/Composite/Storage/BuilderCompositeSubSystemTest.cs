/*
 * Loads the subsystem list node of the configured product XML file into a new ManagerSubSystem via
 * BuilderCompositeSubSystem, checking nothing afterwards.
 */
using NUnit.Framework;

using Lannoria.Common.Exceptions ;
using Lannoria.Common.XmlUtils ;
using Lannoria.Common.Configuration ;

using Lannoria.Product.Manager.Storage.SubSystem ;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeSubSystemTest
	{
		public BuilderCompositeSubSystemTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			ManagerSubSystem man = new ManagerSubSystem();
			
			// The composite reads this node only if its Name equals SUBSYSTEMLIST_NODE; a null
			// node ends the test early.
			System.Xml.XmlNode nodeRoot = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.SUBSYSTEMLIST_NODE);
			if(nodeRoot != null) 
			{
				BuilderCompositeSubSystem builder = new BuilderCompositeSubSystem(nodeRoot, man);
				builder.buildObject() ;
			}
		}

		[Test]
		public void buildXmlT()
		{
		}

	}
}
