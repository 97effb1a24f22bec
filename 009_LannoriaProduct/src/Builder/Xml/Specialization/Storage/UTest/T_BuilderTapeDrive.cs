/*
 * NUnit smoke test building a TapeDrive from each TapeDrive element under the tape drive list of
 * the configured product XML, and from one missing node. It asserts nothing and fails only if
 * building throws.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture()]
	public class T_BuilderTapeDrive
	{
		public T_BuilderTapeDrive()
		{
		}

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Storage/TapeDriveList");
			// A missing list node ends the test early, which NUnit reports as a pass.
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList nodeDevices		=	node.SelectNodes("TapeDrive");
				for(int ii=0;ii<count;ii++)
				{
					TapeDrive tapeDriveDevice		=	new TapeDrive();
					XmlNode nodeDevice				=	nodeDevices.Item(ii);
					BuilderTapeDrive bStorage		=	new BuilderTapeDrive(nodeDevice,tapeDriveDevice);
					bStorage.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			TapeDrive tapeDriveDevice1			=	new TapeDrive();
			// A missing path yields null here, so the last build runs on a null node.
			XmlNode node1						=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderTapeDrive bStorage1 			=	 new BuilderTapeDrive(node1,tapeDriveDevice1);
			bStorage1.buildObject();
		}
	}
}
