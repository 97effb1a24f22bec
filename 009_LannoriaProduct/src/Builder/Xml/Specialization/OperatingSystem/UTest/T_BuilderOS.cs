/*
 * NUnit smoke test that loads the configured product XML and runs BuilderOS over every OS element
 * under the operating system node. It then runs it over a lookup of a path expected not to exist,
 * which reaches the builder's null guard. No assertion is made, so only exceptions fail it.
 */
using System;
using System.Xml;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition.OperatingSystem;

namespace Lannoria.Product.Builder.Xml.Specialization.OperatingSystem.UTest
{
	[TestFixture()]
	public class T_BuilderOS
	{
		public T_BuilderOS()
		{
		}	

		[Test()]
		public void buildObjectT()
		{
			XmlDocument productDoc = new XmlDocument();
			productDoc.Load(ConfigManager.Instance().ProductXML.FullName);	

			XmlNode node			=	productDoc.SelectSingleNode(@"/Root/Products/OperatingSystem");
			if(node == null)
				return;
			if(node.HasChildNodes)
			{
				XmlNodeList nodeOSs        =  node.SelectNodes("OS");
				// The loop bound comes from the filtered OS list itself, so every index maps to an
				// OS element.
				int count = nodeOSs.Count;				

				for(int ii=0;ii<count;ii++)
				{
					OS os                           =	new OS();
					XmlNode nodeOS                  =	nodeOSs.Item(ii);
					BuilderOS bOs			        =	new BuilderOS(nodeOS,os);
					bOs.buildObject();
				}
			}

			//Let us get XYZ node which has no childrent
			OS os1	        =	new OS();
			XmlNode node1   =	productDoc.SelectSingleNode(@"/Root/Products/XYZ");
			BuilderOS bOs1  =   new BuilderOS(node1,os1);
			bOs1.buildObject();
		}
	}
}
