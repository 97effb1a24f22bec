/*
 * Two NUnit tests for BuilderAutomation. One builds every child of the automation list node in the
 * configured product XML, plus one node looked up by a name expected to be absent, without
 * assertions. The other checks performance parsing on an inline XML snippet and the robotics
 * interface count of a catalogue device fetched by name.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;
using Lannoria.Product.Manager.Storage.Automation;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture]
	public class T_BuilderAutomation
	{
		private ManagerAutomation automation = new ManagerAutomation();

		public T_BuilderAutomation()
		{
		}

		[Test]
		public void BuildObject()
		{
			XmlNode node = Definitions.GetNode( ConfigManager.Instance().ProductXML.FullName, XmlDefinition.AUTOMATIONLIST_NODE );
			if(node == null)
				return;

			// This iterates all ChildNodes, not only elements of one name.
			foreach( XmlNode nodeDetail in node.ChildNodes )
			{
				Automation automationDetail	= new Automation();
				BuilderAutomation bStorage	= new BuilderAutomation( nodeDetail, automationDetail );
				bStorage.buildObject();
			}

			//Let us get Noddy node which has no childrent
			Automation automationDetail2	= new Automation();
			XmlNode node1					= Definitions.GetNode( ConfigManager.Instance().ProductXML.FullName, "abc" );
			BuilderAutomation bStorage1		= new BuilderAutomation( node1, automationDetail2 );
			bStorage1.buildObject();
		}

		[Test]
		public void PerformanceTimesAndRoboticsInterfaces()
		{
			XmlDocument document = new XmlDocument();
			// The snippet gives InventoryTime 120 and PassthroughTime 30, which the assertions
			// below expect GetPerformanceInfo to copy into the Performance.
			document.LoadXml("<Performance><EfficiencyRatio>0.8</EfficiencyRatio><SwapTime>12</SwapTime><InventoryTime>120</InventoryTime><PassthroughTime>30</PassthroughTime></Performance>");
			Lannoria.Common.Quantity.Complex.Performance performance = new Lannoria.Common.Quantity.Complex.Performance();
			new BuilderAutomation(document.DocumentElement, new Automation()).GetPerformanceInfo(document.DocumentElement, performance);
			Assert.AreEqual(120, performance.InventoryTime);
			Assert.AreEqual(30, performance.PassthroughTime);

			// The catalogue's ESL robot has one Fibre Channel interface.
			Automation library = (Automation)Lannoria.Product.Manager.ManagerDevice.Instance().FindByName("Library_ESL");
			Assert.AreEqual(1, library.RoboticsType.arrInterface.Count);
		}
	}
}
