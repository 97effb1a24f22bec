/*
 * NUnit fixture that looks up HBA_NODE in the configured product XML file and runs
 * BuilderCompositeHBA over it with a fresh ManagerHBA. Nothing is asserted, so the test fails only
 * if a call throws.
 */
using Lannoria.Product.Builder.Xml.Composite.HostBusAdapter;
using Lannoria.Product.Manager.HostBusAdapter;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.HostBusAdapter
{
	[TestFixture]
	public class BuilderCompositeHBATest
	{
		public BuilderCompositeHBATest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerHBA	managerHBA	= new ManagerHBA();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.HBA_NODE);
			// When the element is absent, the test skips the build and still passes.
			if (node != null)
			{
				BuilderCompositeHBA	composite	= new BuilderCompositeHBA(node, managerHBA);
				composite.buildObject();
			}
		}

		/// <summary>
		/// Empty body, so it always passes.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
