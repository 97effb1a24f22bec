/*
 * Test fixture that fetches HOST_BUS_ADAPTER_NODE from the product XML named by ConfigManager and
 * runs BuilderCompositeHostBusAdapter with a new ManagerHostBusAdapter. There are no assertions.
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
	public class BuilderCompositeHostBusAdapterTest
	{
		public BuilderCompositeHostBusAdapterTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerHostBusAdapter	managerHostBus	= new ManagerHostBusAdapter();
            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.HOST_BUS_ADAPTER_NODE);
			// A missing section makes the test a no-op that passes.
			if (node != null)
			{
				BuilderCompositeHostBusAdapter	composite = new BuilderCompositeHostBusAdapter(node, managerHostBus);
				composite.buildObject();
			}
		}

		/// <summary>
		/// Contains no checks and always passes.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
