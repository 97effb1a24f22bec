/*
 * NUnit smoke test that builds a HardDisk from each HardDisk element in the configured product
 * XML's hard disk list, then from a missing path, with no assertions. searchNode is a depth-first
 * lookup helper.
 */
using System;
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Builder.Xml.Specialization.Storage.UTest
{
	[TestFixture()]
	public class T_BuilderHardDisk
	{
		public T_BuilderHardDisk()
		{
		}

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Storage/HardDiskList");
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList nodeDevices		=	node.SelectNodes("HardDisk");
				for(int ii=0;ii<count;ii++)
				{
					HardDisk hardDiskDevice			=	new HardDisk();
					XmlNode nodeDevice				=	nodeDevices.Item(ii);
					BuilderHardDisk bStorage		=	new BuilderHardDisk(nodeDevice,hardDiskDevice);
					bStorage.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			HardDisk hardDiskDevice1				=	new HardDisk();
			XmlNode node1							=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderHardDisk bStorage1 				=	 new BuilderHardDisk(node1,hardDiskDevice1);
			bStorage1.buildObject();
		}

		/// <summary>
		/// Tries rootNode's direct child of that name first, then recurses into the children in
		/// order. For example, searching Root/A/B from Root for B finds no direct child, so A is
		/// searched and its B is returned. Returns null if none is found.
		/// </summary>
		public static XmlNode searchNode(XmlNode rootNode,String name)
		{
			XmlNode retNode = null;
			retNode = rootNode[name];
			if(retNode == null)
			{
				foreach(XmlNode node in rootNode.ChildNodes)
				{
					retNode = searchNode(node,name);
					if(retNode != null)
						break;
				}
			}

			return retNode;

		}
	}
}
