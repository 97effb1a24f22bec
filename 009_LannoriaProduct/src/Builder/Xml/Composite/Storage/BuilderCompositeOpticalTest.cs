/*
 * Fixture that reads OPTICALLIST_NODE from the configured product XML and runs
 * BuilderCompositeOptical with a new ManagerOptical. Nothing is asserted.
 */
using Lannoria.Product.Builder.Xml.Composite.Storage;
using Lannoria.Product.Manager.Storage;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeOpticalTest
	{
		public BuilderCompositeOpticalTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerOptical	managerOptical	= new ManagerOptical();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.OPTICALLIST_NODE);
			// A null lookup result leaves the test as a passing no-op.
			if (node != null)
			{
				BuilderCompositeOptical	composite	= new BuilderCompositeOptical(node, managerOptical);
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
