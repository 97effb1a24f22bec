/*
 * Fixture that looks up AUTOMATIONLIST_NODE in the configured product XML and runs
 * BuilderCompositeAutomation over it with a new ManagerAutomation. Only an exception can make it
 * fail.
 */
using Lannoria.Product.Builder.Xml.Composite.Storage;
using Lannoria.Product.Manager.Storage.Automation;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeAutomationTest
	{
		public BuilderCompositeAutomationTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerAutomation	managerAutomation	= new ManagerAutomation();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.AUTOMATIONLIST_NODE);
			// If the element is missing, the test does nothing and passes.
			if (node != null)
			{
				BuilderCompositeAutomation	composite	= new BuilderCompositeAutomation(node, managerAutomation);
				composite.buildObject();
			}
		}

		/// <summary>
		/// Always passes, since it is empty.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
