/*
 * NUnit smoke test running BuilderRAID over each RAID element in the configured product XML's RAID
 * list and over one missing node. It asserts nothing, so only an exception from buildObject fails
 * it.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;


namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture()]
	public class T_BuilderRAID
	{
		public T_BuilderRAID()
		{
		}

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Storage/RAIDList");
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList nodeDevices		=	node.SelectNodes("RAID");
				for(int ii=0;ii<count;ii++)
				{
					// A fresh RAID per element keeps values from one build out of the next.
					RAID raidDevice		=	new RAID();
					XmlNode nodeDevice			=	nodeDevices.Item(ii);
					BuilderRAID bStorage	=	new BuilderRAID(nodeDevice,raidDevice);
					bStorage.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			RAID raidDevice1	=	new RAID();
			// This is null when the path is absent.
			XmlNode node1			=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderRAID bStorage1 	=	 new BuilderRAID(node1,raidDevice1);
			bStorage1.buildObject();
		}
	}
}
