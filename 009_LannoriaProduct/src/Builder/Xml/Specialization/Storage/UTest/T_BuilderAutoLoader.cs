/*
 * NUnit smoke test that builds an AutoLoader from each AutoLoader element under the storage auto
 * loader list of the configured product XML. It then builds once more from a node path expected to
 * be missing. It has no assertions, so it fails only if a build throws.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture]
	public class T_BuilderAutoLoader
	{
		public T_BuilderAutoLoader()
		{
		}

		[Test]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Storage/AutoLoaderList");
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList nodeDevices		=	node.SelectNodes("AutoLoader");
				for(int ii=0;ii<count;ii++)
				{
					AutoLoader autoLoaderDevice		=	new AutoLoader();
					XmlNode nodeDevice				=	nodeDevices.Item(ii);
					BuilderAutoLoader bStorage		=	new BuilderAutoLoader(nodeDevice,autoLoaderDevice);
					bStorage.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			AutoLoader autoLoaderDevice1	=	new AutoLoader();
			// A missing path gives a null node, so this checks that building from null does not
			// throw.
			XmlNode node1					=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderAutoLoader bStorage1 	=	 new BuilderAutoLoader(node1,autoLoaderDevice1);
			bStorage1.buildObject();
		}
	}
}
