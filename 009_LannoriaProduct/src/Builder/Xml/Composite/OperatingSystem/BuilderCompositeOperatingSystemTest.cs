/*
 * Fixture that fetches OPERATING_SYSTEM_NODE from the configured product XML and runs
 * BuilderCompositeOperatingSystem with a new ManagerOperatingSystem. Nothing is asserted, so only
 * an exception can fail it.
 */
using System;
using Lannoria.Product.Builder.Xml.Composite.OperatingSystem;
using Lannoria.Product.Manager.OperatingSystem;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.OperatingSystem
{
	[TestFixture]
	public class BuilderCompositeOperatingSystemTest
	{
		public BuilderCompositeOperatingSystemTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerOperatingSystem	managerOperatingSystem	= new ManagerOperatingSystem();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.OPERATING_SYSTEM_NODE);
			// When the node is absent, no build occurs and the test passes.
			if (node != null)
			{
				BuilderCompositeOperatingSystem	composite	= new BuilderCompositeOperatingSystem(node, managerOperatingSystem);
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
