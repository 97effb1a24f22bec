/*
 * NUnit smoke test that loads the configured product XML and builds a Switch for each entry under
 * the switch list. It then builds one more from a node path expected to be absent. It asserts
 * nothing, so it fails only if building throws.
 */
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.Network;

namespace Lannoria.Product.Builder.Xml.Specialization.Network.UTest
{
	[TestFixture()]
	public class T_BuilderSwitch
	{
		public T_BuilderSwitch()
		{
		}

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/Networking/SwitchList");
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				int count				=	node.ChildNodes.Count;				
				XmlNodeList list		=	node.SelectNodes("Switch");
				for(int ii=0;ii<count;ii++)
				{
					Switch netDevice	=	new Switch();
					XmlNode nodeDevice	=	list.Item(ii);
					BuilderSwitch bDevice			=	new BuilderSwitch(nodeDevice,netDevice);
					bDevice.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			Switch netDevice1	=	new Switch();
			// SelectSingleNode yields null when the path is missing, which exercises the null
			// guard in BuilderSwitch.buildObject.
			XmlNode node1		=	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderSwitch bDevice1 	=	 new BuilderSwitch(node1,netDevice1);
			bDevice1.buildObject();
		}
	}
}
