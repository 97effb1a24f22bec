/*
 * Fixture that reads OS_NODE from the configured product XML and runs BuilderCompositeOS on it
 * with a new ManagerOS. It makes no assertions.
 */
using System;
using Lannoria.Product.Builder.Xml.Composite.OperatingSystem;
using Lannoria.Product.Manager.OperatingSystem.OS;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.OperatingSystem
{
	[TestFixture]
	public class BuilderCompositeOSTest
	{
		public BuilderCompositeOSTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerOS	composite_mgr	=  new ManagerOS();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.OS_NODE);
			// A missing element makes the test a passing no-op.
			if (node != null)
			{
				BuilderCompositeOS	composite	= new BuilderCompositeOS(node, composite_mgr);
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
