/*
 * Fixture that fetches HARDDISKLIST_NODE from the product XML named by ConfigManager and calls
 * buildObject on a BuilderCompositeHardDisk with a new ManagerHardDisk. There are no assertions.
 */
using Lannoria.Product.Builder.Xml.Composite.Storage;
using Lannoria.Product.Manager.Storage.HardDisk;
using NUnit.Framework;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Composite.Storage
{
	[TestFixture]
	public class BuilderCompositeHardDiskTest
	{
		public BuilderCompositeHardDiskTest()
		{
		}

		#region FileTest

		[Test] public void buildObjectT()
		{
			ManagerHardDisk	managerHardDisk	= new ManagerHardDisk();

            XmlNode node = Definitions.GetNode(ConfigManager.Instance().ProductXML.FullName, XmlDefinition.HARDDISKLIST_NODE);
			// Skips the build, and passes, when the node is not found.
			if (node != null)
			{
				BuilderCompositeHardDisk	composite	= new BuilderCompositeHardDisk(node, managerHardDisk);
				composite.buildObject();
			}
		}

		/// <summary>
		/// Empty body that always passes.
		/// </summary>
		[Test] public void buildXmlT()
		{

		}
		#endregion
	}
}
