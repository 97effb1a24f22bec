/*
 * NUnit smoke test that builds an Optical from each Optical element under the optical list of the
 * configured product XML. It then builds one from a lookup of a path expected to be absent.
 * Without assertions, it fails only when a build throws.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture()]
	public class T_BuilderOptical
	{
		public T_BuilderOptical()
		{
		}

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Storage/OpticalList");
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList nodeDevices		=	node.SelectNodes("Optical");
				for(int ii=0;ii<count;ii++)
				{
					Optical opticalDevice		=	new Optical();
					XmlNode nodeDevice			=	nodeDevices.Item(ii);
					BuilderOptical bStorage		=	new BuilderOptical(nodeDevice,opticalDevice);
					bStorage.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			Optical opticalDevice1		=	new Optical();
			// SelectSingleNode returns null for a missing path, so this builds from a null node.
			XmlNode node1				=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderOptical bStorage1 	=	 new BuilderOptical(node1,opticalDevice1);
			bStorage1.buildObject();
		}
	}
}
