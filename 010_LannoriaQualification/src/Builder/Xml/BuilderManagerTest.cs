/*
 * Test fixture whose buildObjectT loads the device manager's persistence and then the
 * qualification manager's. It has no assertions, so it fails only if a load throws; buildXmlT is
 * empty.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Common.XmlUtils;
using Lannoria.Qualification.Builder.Xml;
using Lannoria.Product.Manager;

namespace Lannoria.Qualification.Builder.Xml
{
	/// <summary>
	/// Summary description for BuilderManager.
	/// </summary>
	/// 

	[TestFixture]
	public class BuilderManagerTest
	{
		public BuilderManagerTest()
		{
		}

		[Test]
		public void buildObjectT()
		{
			ManagerDevice.Instance().Persistence.Load();

			ManagerQualification.Instance().Persistence.Load();
		}

		[Test]
		public void buildXmlT()
		{
		}
	}
}
