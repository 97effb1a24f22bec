/*
 * NUnit smoke test building a SubSystem from each SubSystem element under the storage subsystem
 * list of the configured product XML. It then builds one from a lookup of a path expected to be
 * absent. It has no assertions, so it passes unless a build throws.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;


namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture()]
	public class T_BuilderSubSystem
	{
		public T_BuilderSubSystem()
		{
		}

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Storage/SubSystemList");
			// Without a subsystem list in the product XML, the test returns early and passes.
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList nodeDevices		=	node.SelectNodes("SubSystem");
				for(int ii=0;ii<count;ii++)
				{
					SubSystem subSystemDevice	=	new SubSystem();
					XmlNode nodeDevice				=	nodeDevices.Item(ii);
					BuilderSubSystem bStorage		=	new BuilderSubSystem(nodeDevice,subSystemDevice);
					bStorage.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			SubSystem subSystemDevice1			=	new SubSystem();
			XmlNode node1					=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderSubSystem bStorage1 		=	new BuilderSubSystem(node1,subSystemDevice1);
			bStorage1.buildObject();
		}
	}
}
