/*
 * Fixture that runs BuilderCompositeModels over the MODEL_NODE element of the configured product
 * XML with a new ManagerModels. No assertion is made.
 */
using Lannoria.Product.Builder.Xml.Composite.Models;
using Lannoria.Product.Manager.Models;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Models
{
	[TestFixture]
	public class BuilderCompositeModelsTest
	{
		public BuilderCompositeModelsTest()
		{
		}
		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerModels	composite_mgr	= new ManagerModels();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.MODEL_NODE);
			// An absent element turns the test into a no-op that passes.
			if (node != null)
			{
				BuilderCompositeModels	composite	= new BuilderCompositeModels(node, composite_mgr);
				composite.buildObject();
			}
		}

		/// <summary>
		/// No body, so it always passes.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
