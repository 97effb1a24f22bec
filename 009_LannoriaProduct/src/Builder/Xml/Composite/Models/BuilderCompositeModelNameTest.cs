/*
 * Fixture that reads MODEL_NAME from the configured product XML and feeds it to
 * BuilderCompositeModelName with a new ManagerModelName. It has no assertions, so it passes unless
 * something throws.
 */
using Lannoria.Product.Builder.Xml.Composite.Models;
using Lannoria.Product.Manager.Models;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Models
{
	/// <summary>
	/// Summary description for BuilderCompositeModelNameTest.
	/// </summary>
	[TestFixture]
	public class BuilderCompositeModelNameTest
	{
		public BuilderCompositeModelNameTest()
		{
		}
		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerModelName	composite_mgr	= new ManagerModelName();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.MODEL_NAME);
			// When the node is not found, the build is skipped and the test passes.
			if (node != null)
			{
				BuilderCompositeModelName	composite	= new BuilderCompositeModelName(node, composite_mgr);
				composite.buildObject();
			}
		}

		/// <summary>
		/// Empty placeholder that always passes.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
